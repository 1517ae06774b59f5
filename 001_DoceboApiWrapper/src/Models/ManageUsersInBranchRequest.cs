namespace DoceboApiWrapper.Models
{
    /// <summary>
    /// Same scheme as ManageUserIndexRequest, except several flags are plain ints passed through as
    /// given.
    /// </summary>
    public class ManageUsersInBranchRequest:IRequestModel
    {
        public int? branch_id { get; set; }
        public string sort_attr { get; set; }
        public sort_dir_e? sort_dir { get; set; }
        /// <summary>
        /// current page selected, it must be >1
        /// </summary>
        public int? page { get; set; }
        /// <summary>
        /// maximum number of records to print for each page. (default is 10)
        /// </summary>
        public int? page_size { get; set; }
        /// <summary>
        /// 1 = the count will arrive in the response, default is 0
        /// </summary>
        public int get_total_count { get; set; }
        /// <summary>
        /// 1 = on selected branch and all of it’s descendants, 2=only on selected branch
        /// </summary>
        public int selection_status { get; set; }
        /// <summary>
        /// 0 = only activated users, 1 = only deactivated users, if is missing search on all users
        /// </summary>
        public int? pending { get; set; }
        /// <summary>
        /// 1 = the procedure will give you only users ones levell down
        /// </summary>
        public int? only_first_level { get; set; }

        /// <summary>
        /// Fields are appended in a fixed order; the result is a form string without a leading
        /// "&amp;", or empty when nothing is set.
        /// </summary>
        public string GetPostData()
        {
            string data = string.Empty;
            if (branch_id.HasValue)
            {
                data += "&branch_id=" + branch_id.Value;
            }
            // Because selection_status is a non-nullable int, 0 means "not set" and any negative
            // value is dropped as well.
            if (selection_status > 0)
            {
                data += "&selection_status=" + selection_status;
            }
            // Only positive values are sent, so 0 cannot be sent explicitly; it relies on the
            // server default.
            if (get_total_count > 0)
            {
                data += "&get_total_count=" + get_total_count;
            }
            if (page_size.HasValue)
            {
                data += "&page_size=" + page_size.Value;
            }
            if (only_first_level.HasValue)
            {
                data += "&only_first_level=" + only_first_level.Value;
            }
            if (page.HasValue)
            {
                data += "&page=" + page.Value;
            }
            if (!string.IsNullOrWhiteSpace(sort_attr))
            {
                data += "&sort_attr=" + sort_attr;
            }
            if(sort_dir.HasValue)
            {
                data += "&sort_dir=" + ((sort_dir.Value == sort_dir_e.Asc) ? "asc" : "desc");
            }
            if (pending.HasValue)
            {
                // Sent as the raw int, so 0 and 1 pass through unchanged and any other value is
                // sent too.
                data += "&pending=" + pending.Value;
            }
            // Removes the leading "&" from the first appended pair.
            if (!string.IsNullOrWhiteSpace(data))
            {
                data = data.Substring(1);
            }
            return data;
        }
    }
}
