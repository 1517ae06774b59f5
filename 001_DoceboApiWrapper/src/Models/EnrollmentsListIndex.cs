/*
 * Request and response shapes for listing enrollments, with optional status and type filters and
 * paged results.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class EnrollmentsListIndexRequest : IRequestModel
    {
        public string status { get; set; }
        public string type { get; set; }

        /// <summary>
        /// Builds a query string from the filters that are not blank. Each one adds
        /// "&amp;key=value", then the leading ampersand is cut. With status "completed" and type
        /// "x", "&amp;status=completed&amp;type=x" becomes "status=completed&amp;type=x". With only
        /// type set, the result is "type=x"; with neither set, it is an empty string.
        /// </summary>
        public string GetPostData()
        {
            string tmpString = string.Empty;
            if (!string.IsNullOrWhiteSpace(status))
                tmpString += "&status=" + status;

            if (!string.IsNullOrWhiteSpace(type))
                tmpString += "&type=" + type;

            if (!string.IsNullOrWhiteSpace(tmpString))
                tmpString = tmpString.Substring(1);

            return tmpString;
        }
    }

    public class EnrollmentsListIndexResponse
    {
        public EnrollmentsListData data { get; set; }
    }

    public class EnrollmentsListData
    {
        public int count { get; set; }
        public bool has_more_data { get; set; }
        public string cursor { get; set; }
        public int current_page { get; set; }
        public int current_page_size { get; set; }
        public int total_page_count { get; set; }
        public int total_count { get; set; }
        public List<EnrollmentsListItem> items { get; set; }
    }

    public class EnrollmentsListItem
    {
        public int id_user { get; set; }
        public string username { get; set; }
        public int id_course { get; set; }
        public string course_code { get; set; }
        public string course_name { get; set; }
        public string course_type { get; set; }
        public string status { get; set; }
        public string enrollment_date { get; set; }
    }
}
