/*
 * Request and response shapes for listing the learning objects of one course, plus a helper that
 * builds a play link for an object. The request holds the course id and sends no body.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class CourseObjectListIndexRequest : IRequestModel
    {
        public int CourseId { get; set; }

        public string GetPostData()
        {
            return string.Empty;
        }
    }

    public class CourseObjectListIndexResponse
    {
        public CourseObjectData data { get; set; }
    }


    public class CourseObjectData
    {
        public List<CourseObjectItem> items { get; set; }
    }


    public class CourseObjectItem
    {
        public int id_org { get; set; }
        /// <summary>
        /// Nullable, so a JSON null binds without error.
        /// </summary>
        public int? item_id { get; set; }
        public int id_parent { get; set; }
        public string title { get; set; }
        public string object_type { get; set; }
        public int id_resource { get; set; }
        public string status { get; set; }

        /// <summary>
        /// The link joins a fixed base, the course id passed in and this object's id_resource. For
        /// course 12 and resource 34, the path ends in /12/play/34/param.
        /// </summary>
        public string GetDeeplink(int courseId)
        {
            return "https://learn.pelnelix.it/learn/course/" + courseId + "/play/" + id_resource + "/param";
        }
    }
}
