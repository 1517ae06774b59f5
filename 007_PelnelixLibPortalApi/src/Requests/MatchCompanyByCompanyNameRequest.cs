/*
 * JSON body for MatchCompanyByCompanyName, carrying only the company name to match.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
    public class MatchCompanyByCompanyNameRequest
    {
        public string CompanyName { get; set; }
    }
}
