/*
 * Model for the reply to deleting an org chart branch. Newtonsoft can convert a numeric string
 * such as "6391" into the int field.
 */
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using Newtonsoft.Json;


namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartDeleteResponse
    {
        public string version { get; set; }
        public ManageOrgchartDeleteData data { get; set; }
    }

    public class ManageOrgchartDeleteData
    {
       // "data": {
       //     "error": [],
       //     "deleted_branch_id": "6391"
       // }
        public int deleted_branch_id { get; set; }
    }

}
