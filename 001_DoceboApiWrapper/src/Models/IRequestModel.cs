/*
 * Request models implement this to render set fields as post data.
 */
namespace DoceboApiWrapper.Models
{
    public interface IRequestModel
    {
        string GetPostData();
    }
}
