/*
 * Model for one page of the org chart listing reply. The items sit under data alongside the paging
 * fields: count, has_more_data, cursor, current_page and page size.
 */
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartIndexResponse {
        public ManageOrgchartIndexData   data { get; set; }

    }

    public class ManageOrgchartIndexData
    {

        public List<ManageOrgchartIndexItems> items { get;  set; }
        public int count { get;  set; }
        public bool has_more_data { get;  set; }
        public string cursor { get;  set; }
        public int current_page { get;  set; }
        public int current_page_size { get;  set; }
        /// <summary>
        /// Nullable, so it stays null when the reply omits this value or sends null; the same holds
        /// for total_count.
        /// </summary>
        public int? total_page_count { get;  set; }
        public int? total_count { get;  set; }
        public List<ManageOrgchartIndexSort> sort { get;  set; }
    }
}
