/*
 * Base response shape carrying only the success flag the API returns.
 */
namespace DoceboApiWrapper.Models
{
    public class DoceboResponseBase
    {
        public bool success { get; set; }
    }
}
