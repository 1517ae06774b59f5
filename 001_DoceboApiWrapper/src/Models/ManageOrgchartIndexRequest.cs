using System;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using Newtonsoft.Json;

namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartIndexRequest :  IRequestModel
    {
        
        public int?            node_id { get; set; }
        /// <summary>
        ///Returns data by language.
        ///The language can contain one or more available languages in ISO format 639-1 (e.g.: "en", "it", "en,it" )
        /// </summary>
        public string  lang { get; set;  }
        public string  search_text { get; set; }
        public bool?  get_actions   {  get; set; }
        public string sort_attr { get; set; }
        public sort_dir_e?   sort_dir { get; set; }

        /// <summary>
        /// Builds the query string; each clause gets a leading "&amp;", and the first one is then
        /// stripped. Only search_text is URL-encoded.
        /// </summary>
        public string GetPostData()
        {
            string clauses = string.Empty;
            if (this.node_id.HasValue)
            {
                clauses += "&node_id=" + this.node_id;
            }
            if (!string.IsNullOrWhiteSpace(this.lang))
            {
                clauses += "&lang=" + this.lang;
            }
            if (!string.IsNullOrWhiteSpace(this.search_text))
            {
                clauses += "&search_text=" + System.Uri.EscapeDataString(this.search_text);
            }
            if (!string.IsNullOrWhiteSpace(this.sort_attr))
            {
                clauses += "&sort_attr=" + this.sort_attr;
            }
            if (this.sort_dir.HasValue)
            {
                clauses += sort_dir.Value == sort_dir_e.Asc ? "&sort_dir=asc" : "&sort_dir=desc";
            }
            if (this.get_actions.HasValue)
            {
                // Booleans are sent in lower case, e.g. true becomes "get_actions=true".
                clauses += "&get_actions=" + this.get_actions.Value.ToString().ToLower();
            }
            if (!string.IsNullOrWhiteSpace(clauses))
            {
                // For example, node_id 5 with lang en gives "node_id=5&lang=en". No filters give
                // an empty string.
                clauses = clauses.Substring(1);
            }
            return clauses;
        }
    }
}
