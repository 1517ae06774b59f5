/*
 * Request and response shapes for listing courses. The request sends no body. The response wraps a
 * list of course entries bound by name from the JSON. The fields keep the API's own mix of types:
 * price, is_new and is_opened are strings, while selling is a boolean.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class CoursesListIndexRequest : IRequestModel
    {
        public string GetPostData()
        {
            return string.Empty;
        }
    }

    public class CoursesListIndexResponse
    {
        public CourseListData data { get; set; }
    }

    public class CourseListData
    {
        public List<CourseListItem> items { get; set; }
    }

    public class CourseListItem
    {
        public int id_course { get; set; }
        public string name { get; set; }
        public string uidCourse { get; set; }
        public string description { get; set; }
        public string date_last_updated { get; set; }
        public string course_type { get; set; }
        public bool selling { get; set; }
        public string code { get; set; }
        public string slug_name { get; set; }
        public string image { get; set; }
        public int duration { get; set; }
        public string language { get; set; }
        public string language_label { get; set; }
        public string price { get; set; }
        public string is_new { get; set; }
        public string is_opened { get; set; }
        public string rating_option { get; set; }
        public int current_rating { get; set; }
        public int credits { get; set; }
        public string img_url { get; set; }
        public bool can_rate { get; set; }
        public bool can_self_unenroll { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public int enrollment_policy { get; set; }
        /// <summary>
        /// Nullable, so a JSON null leaves it null; a null on the other int fields would make
        /// deserialization throw.
        /// </summary>
        public int? max_attempts { get; set; }
    }
}
