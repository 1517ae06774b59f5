/*
 * JSON body for GetCompanyHint: the search term together with a domain.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
    public class GetCompanyHintRequest
    {
        public string Term { get; set; }
        public string Domain { get; set; }
    }
}
