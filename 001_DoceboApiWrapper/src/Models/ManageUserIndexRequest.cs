namespace DoceboApiWrapper.Models
{
    /// <summary>
    /// WithChildren is sent as 2 and WithOutChildren as 1, not by the enum's ordinal values.
    /// </summary>
    public enum selection_status_e { WithChildren, WithOutChildren };
    public enum sort_dir_e { Asc, Desc };
    /// <summary>
    /// Builds form post data from whichever optional fields are set; unset fields are left out so
    /// the server applies its defaults.
    /// </summary>
    public class ManageUserIndexRequest:IRequestModel
    {
        /// <summary>
        /// (optional) 0 = only actived users, 1 = only not actived users
        /// </summary>
        public bool? pending { get; set; }
        /// <summary>
        /// (optional) id of user branch
        /// </summary>
        public int? branch_id { get; set; }
        /// <summary>
        /// (optional)  1 : branch and their direct descendants; 2 : only leafs
        /// </summary>
        public selection_status_e? selection_status { get; set; }
        /// <summary>
        /// (optional) attributes to sort. It must be one of this: “lastname”, “level”, “firstname”, “username”
        /// </summary>
        public string sort_attr { get; set; }
        /// <summary>
        /// (optional) direction in wich to do the sorting it must be one of this: “asc”, ”desc”
        /// Default value is asc
        /// </summary>
        public sort_dir_e? sort_dir { get; set; }
        /// <summary>
        /// (optional) current page selected, default value is 1, 
        /// </summary>
        public int? page { get; set; }
        /// <summary>
        /// (optional) numer of results for each page 
        /// </summary>
        public int? page_size { get; set; }
        /// <summary>
        /// (optional) 0 = no count, 1 = return in response the count the total count
        /// </summary>
        public bool? get_total_count { get; set; }
        /// <summary>
        /// (optional) Search for a specific string; can be part of: user_id, username, firstname, lastname, email 
        /// </summary>
        public string search_text { get; set; }

        /// <summary>
        /// Returns pairs like "pending=1&amp;page=2", or an empty string when nothing is set.
        /// Values other than search_text are concatenated without URL encoding, so text containing
        /// "&amp;" or "=" in them goes out as is; search_text is URL-encoded.
        /// </summary>
        public string GetPostData()
        {
            string items = string.Empty;
            if (pending.HasValue)
            {
                // The flag is sent as 1 or 0 rather than as "True" or "False".
                items += "&pending=" + (pending.Value ? "1" : "0");
            }
            if (branch_id.HasValue)
            {
                items += "&branch_id=" + branch_id.Value;
            }
            if(selection_status.HasValue)
            {
                // WithChildren maps to 2 and everything else to 1.
                items += "&selection_status=" + ((selection_status.Value == selection_status_e.WithChildren) ? "2" : "1");
            }
            if(!string.IsNullOrWhiteSpace(sort_attr))
            {
                items += "&sort_attr=" + sort_attr;
            }
            if (sort_dir.HasValue)
            {
                items += "&sort_dir=" + ((sort_dir.Value == sort_dir_e.Asc) ? "asc" : "desc");
            }
            if(page.HasValue)
            {
                items += "&page=" + page.Value;
            }
            if(page_size.HasValue)
            {
                items += "&page_size=" + page_size.Value;
            }
            if(get_total_count.HasValue)
            {
                items += "&get_total_count=" + (get_total_count.Value ? "1" : "0");
            }
            if(!string.IsNullOrWhiteSpace(search_text))
            {
                // A value that is only whitespace is skipped, just like null.
                items += "&search_text=" + System.Uri.EscapeDataString(search_text);
            }
            // Every pair is prefixed with "&", so this strips the leading one; for example
            // "&page=2&page_size=10" becomes "page=2&page_size=10".
            if (!string.IsNullOrWhiteSpace(items))
            {
                items = items.Substring(1);
            }
            return items;
        }
    }
}
