/*
 * Describes a paged user list as plain settable properties with no logic: a root wraps a data
 * object, which holds the item list and optional paging counts. Nullable numbers stay null until
 * assigned, so callers can tell an unset count from zero.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class ManageUserIndexResponse
    {
        public ManageUserIndexData data { get; set; }
    }
    public class ManageUserIndexData
    {
        /// <summary>
        /// Starts null rather than empty until assigned, so iterate only after a null check.
        /// </summary>
        public List<ManageUserIndexItems> items { get; set; }
        public int? total_count { get; set; }
        public int? total_page_count { get; set; }
        public int? count { get; set; }
        public int? current_page { get; set; }
        public int? current_page_size { get; set; }
    }
    public class ManageUserIndexLinks
    {
        public int self { get; set; }
        /// <summary>
        /// The @ prefix lets the property use the C# keyword goto as its name; the property itself
        /// is called goto.
        /// </summary>
        public string @goto{ get; set; }
        public string first { get; set; }
        public string last { get; set; }
        public string next { get; set; }
    }
    public class ManageUserIndexItems
    {
        public int user_id  { get; set; }
        public string  username  { get; set; }
        public string  first_name  { get; set; }
        public string  last_name  { get; set; }
        public string  email  { get; set; }
        public string  uuid  { get; set; }
        public string  avatar  { get; set; }
        public string  last_access_date  { get; set; }
        public string  creation_date  { get; set; }
        public int? status { get; set; }
        public string  language  { get; set; }
        public string  expiration_date  { get; set; }
        public string  level  { get; set; }
        /// <summary>
        /// Plain int unlike status, so it holds 0 when not assigned rather than null.
        /// </summary>
        public int email_validation_status { get; set; }
        public string  manager_first_name  { get; set; }
        public string  manager_last_name  { get; set; }
        public int? role_id { get; set; }
        public string  role_title  { get; set; }
        public int send_notification  { get; set; }
        public string confirmed { get; set; }
        public string request_on { get; set; }
        public string  create_by_admin  { get; set; }
        public List<string> actions { get; set; }
    }
    public enum userLevel { PowerUser=4, GodAdmin=3, Admin =4, User=6 }
    
}
