/*
 * Body and response for adding users to org chart branches.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class ManageUserAddToBranchSchema 
    {
        /// <summary>
        /// Both lists start empty, so ids can be added without creating the lists first, and an
        /// unfilled list serializes as [] rather than null.
        /// </summary>
        public ManageUserAddToBranchSchema()
        {
            user_ids = new List<int>();
            branch_ids = new List<int>();
        }

        public List<int> user_ids { get; set; }

        public List<int> branch_ids { get; set; }
    }

    public class ManageUserAddToBranchResponse
    {
        public ManageUserAddToBranchData data { get; set; }
    }

    /// <summary>
    /// Reports each user and branch pair in already_added_to_branch or
    /// successfully_added_to_branch. It also sorts the submitted ids into valid and invalid lists;
    /// errorCode and errorMessage are taken as sent.
    /// </summary>
    public class ManageUserAddToBranchData
    {
        public bool success { get; set; }

        public int errorCode { get; set; }

        public string errorMessage { get; set; }

        public List<ManageUserAddToBranchUsersAndBranches> already_added_to_branch { get; set; }

        public List<ManageUserAddToBranchUsersAndBranches> successfully_added_to_branch { get; set; }

        public List<int> invalid_user_ids { get; set; }
        public List<int> valid_user_ids { get; set; }

        public List<int> valid_branch_ids { get; set; }

        public List<int> invalid_branch_ids { get; set; }
    }

    public class ManageUserAddToBranchUsersAndBranches
    {
        public int branch_id { get; set; }
        public int user_id { get; set; }
    }
}
