/*
 * Body for moving an org chart branch under a new parent, and the response carrying the outcome
 * flag and the API version.
 */
namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartMoveSchema
    {
        public int id_new_parent { get; set; }
    }

    public class ManageOrgchartMoveResponse
    {
        public ManageOrgchartMoveData data { get; set; }
        public string version { get; set; }
    }

    public class ManageOrgchartMoveData
    {
        public bool success { get; set; }
    }
}
