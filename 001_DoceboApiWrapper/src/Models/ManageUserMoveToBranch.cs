/*
 * Body and response for moving users to org chart branches.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class ManageUserMoveToBranchSchema
    {
        /// <summary>
        /// The lists start empty, so ids can be added directly and unused lists serialize as [].
        /// </summary>
        public ManageUserMoveToBranchSchema()
        {
            user_ids = new List<int>();
            branch_ids = new List<int>();
        }
        public List<int> user_ids { get; set; }

        public List<int> branch_ids { get; set; }
    }

    public class ManageUserMoveToBranchResponse
    {
        /// <summary>
        /// The result is nested under a property named success. Its object holds another success
        /// flag next to the valid and invalid id lists and the error details.
        /// </summary>
        public ManageUserMoveToBranchResponseSuccess success { get; set; }
    }
    public class ManageUserMoveToBranchResponseSuccess
    {
        public bool success { get; set; }

        // Set on succces
        public List<int> valid_branch_ids { get; set; }
        public List<int> valid_user_ids { get; set; }

        // Set on errors
        public List<int> invalid_branch_ids { get; set; }
        public List<int> invalid_user_ids { get; set; }
        public int errorCode { get; set; }
        public string errorMessage { get; set; }
    }
}
