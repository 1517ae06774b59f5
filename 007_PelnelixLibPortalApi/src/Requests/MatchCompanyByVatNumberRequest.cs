/*
 * JSON body for MatchCompanyByVatNumber, carrying only the VAT number to look up.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
    public class MatchCompanyByVatNumberRequest
    {
        public string VatNumber { get; set; }
    }
}
