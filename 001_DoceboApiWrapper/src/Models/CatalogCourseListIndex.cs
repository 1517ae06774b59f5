/*
 * Request and response shapes for listing the courses in one catalog. The request carries the
 * catalog id and sends no body, because GetPostData returns an empty string. The response is bound
 * by property name into a data wrapper holding a list of course items. Each item mixes course
 * fields with the fields of one session and one dated occurrence of that session.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class CatalogCourseListIndexRequest : IRequestModel
    {
        /// <summary>
        /// GetPostData leaves this id out, so it is not sent in the body.
        /// </summary>
        public int catalogId { get; set; }

        public string GetPostData()
        {
            return string.Empty;
        }
    }
    public class CatalogCourseListIndexResponse
    {
        public CatalogCourseData data { get; set; }
        public string version { get; set; }
    }

    public class LinksObj
    {
        public LinkObj self { get; set; }
        /// <summary>
        /// The @ prefix escapes the C# keyword, so this property maps to a JSON key named goto.
        /// </summary>
        public LinkObj @goto { get; set; }
        public LinkObj first { get; set; }
        public LinkObj last { get; set; }
    }

    public class LinkObj
    {
        public string href { get; set; }
    }

    public class CatalogCourseData
    {
        public List<CatalogCourseItem> items { get; set; }
    }

    public class CatalogCourseItem
    {
        public int course_id { get; set; }
        public string course_type { get; set; }
        public string course_code { get; set; }
        public string course_name { get; set; }
        public string course_description { get; set; }
        public int course_category_id { get; set; }
        public string course_language { get; set; }
        public int session_id { get; set; }
        public string session_name { get; set; }
        public string start { get; set; }
        public string end { get; set; }
        public int all_day { get; set; }
        public bool can_enroll { get; set; }
        public string location { get; set; }
        public string session_information { get; set; }
        public string slug_name { get; set; }
        public string date_session_name { get; set; }
        public string date_session_day { get; set; }
        public string date_session_time_begin { get; set; }
        public string date_session_time_end { get; set; }
        public string date_session_duration_minutes { get; set; }
        public string date_session_timezone { get; set; }
        public string date_session_date_time_begin { get; set; }
        public string date_session_date_time_end { get; set; }
        public int price_status { get; set; }
    }
}
