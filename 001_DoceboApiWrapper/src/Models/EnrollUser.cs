/*
 * Enrollment request and response shapes. The request holds user and course ids but sends no body;
 * the response lists the enrolled ids.
 */
namespace DoceboApiWrapper.Models
{
    public class EnrollUserRequest : IRequestModel
    {
        public int UserId { get; set; }
        public int CourseId { get; set; }

        public string GetPostData()
        {
            return string.Empty;
        }
    }


    public class EnrollUserResponse
    {
        public EnrollUserData data { get; set; }
    }
    public class EnrollUserData
    {
        public int[] enrolled { get; set; }
    }
}
