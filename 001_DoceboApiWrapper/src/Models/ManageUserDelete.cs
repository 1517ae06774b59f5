using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    /// <summary>
    /// Users can be named by id, by user name, or both.
    /// </summary>
    public class ManageUserDeleteRequest
    {
        //Lista degli id degli utenti che devono essere soppressi
        public List<int> user_ids { get; set; }
        //Lista degli username degli utenti che devono essere soppressi
        public List<string> user_names { get; set; }    
    }

    public class ManageUserDeleteResponse
    {
        public ManageUserDeleteData data { get; set; }
    }

    /// <summary>
    /// deleted_user_ids lists only the users that were actually removed.
    /// </summary>
    public class ManageUserDeleteData
    {
        public bool success { get; set; }
        public List<int> deleted_user_ids { get; set; }
    }
}
