/*
 * JSON body for AddNewProspect: the company's name, VAT and address fields, plus an optional
 * ReferralVar sent as null when absent.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
	public class AddNewProspectRequest
	{
		public string CompanyName { get; set; }
		public string Vat { get; set; }
		public string Zip { get; set; }
		public string CountryCode { get; set; }
		public string City { get; set; }
		public string Address { get; set; }
		public int? ReferralVar { get; set; }
	}
}
