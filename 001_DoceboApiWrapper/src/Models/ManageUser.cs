/*
 * Response shape for listing the users in an org chart branch; each item is read by its own
 * positional converter.
 */
namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartGetUsersInBranchResponse
    {
        public ManageOrgchartGetUsersInBranchData data { get; set; }
    }

    public class ManageOrgchartGetUsersInBranchData
    {
        public ManageOrgchartGetUsersInBranchItem[] items { get; set; }
    }
}
