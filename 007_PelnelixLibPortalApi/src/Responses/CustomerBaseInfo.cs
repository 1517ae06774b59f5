/*
 * A company as returned by the VAT, name and domain matches and by AddNewProspect: its id, name,
 * VAT number, location and display name.
 */
namespace Pelnelix.Lib.PortalApi.Responses
{
    public class CustomerBaseInfo
    {
		public string VatNumber { get; set; }
		public string CompanyName { get; set; }
		public long CompanyId { get; set; }
        public string CountryCode { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string DisplayName { get; set; }
    }
}
