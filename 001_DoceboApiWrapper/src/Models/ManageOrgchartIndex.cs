/*
 * Shapes for org chart branch listings: paging links, branch entries with their tree position, and
 * sort settings.
 */
using Newtonsoft.Json;

namespace DoceboApiWrapper.Models
{
    public class ManageOrgchartIndexLinks
    {
        public int self { get; set; }
        /// <summary>
        /// The @ prefix escapes the keyword, so this maps to the JSON key goto.
        /// </summary>
        public string @goto { get; set; }
        public string first { get; set; }
        public string last { get; set; }
        public string next { get; set; }
    }

    public class ManageOrgchartIndexItems
    {
        public int id { get; set; }
        public string code { get; set; }
        /// <summary>
        /// can_manage and has_children are nullable, so JSON nulls bind to null instead of
        /// throwing.
        /// </summary>
        public bool? can_manage { get; set; }
        public string icon { get; set; }
        public bool? has_children { get; set; }
        public string title { get; set; }
        public int lev { get; set; }
        public int iLeft { get; set; }
        public int iRight { get; set; }
        public int selected { get; set; }
        public int selectable { get; set; }
    }

    public class ManageOrgchartIndexSort
    {
        public string sort_attr { get; set; }
        public string sort_dir { get; set; }
    }
}
