/*
 * JSON body for MatchCompanyByDomain, carrying only the domain to match companies against.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
    public class MatchCompanyByDomainRequest
    {
        public string Domain { get; set; }
    }
}
