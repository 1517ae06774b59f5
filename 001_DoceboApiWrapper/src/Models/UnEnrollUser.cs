/*
 * Unenrollment request and response. The request holds user and course ids but sends no body; the
 * response returns an int under deleted_enrollment.
 */
namespace DoceboApiWrapper.Models
{

    public class UnEnrollUserRequest : IRequestModel
    {
        public int UserId { get; set; }
        public int CourseId { get; set; }

        public string GetPostData()
        {
            return string.Empty;
        }
    }

    public class UnEnrollUserResponse
    {
        public UnEnrollUserData data { get; set; }
    }
    
    public class UnEnrollUserData
    {
        public int deleted_enrollment { get; set; }
    }
}
