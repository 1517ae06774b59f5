/*
 * Model for the JSON reply to creating an org chart branch. Newtonsoft fills data and version by
 * property name and skips the other fields of the reply.
 */
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using Newtonsoft.Json;

namespace DoceboApiWrapper.Models
{
   public class ManageOrgchartCreateResponse {
       public ManageOrgchartCreateResponseData   data { get; set; }
       public string   version { get; set; }

    }
        // {"data":{"error":[],"passed":{"reached":null,"filter":null,"store_status":null,"store_attr":null,"set":null,"code":null,"translations":["Testen"],"id_parent":null,"1":null,"search_text":null,"sort_attr":null,"sort_dir":null,"child_status_attr":null,"child_status_dir":null,"child_sort_attr":null,"child_sort_dir":null,"lang":null},"branch_id":682},"version":"1"}
   public class ManageOrgchartCreateResponseData
   {
           /// <summary>
           /// The only field kept from data: the id of the newly created branch.
           /// </summary>
           public int   branch_id { get; set; }
   }

}
