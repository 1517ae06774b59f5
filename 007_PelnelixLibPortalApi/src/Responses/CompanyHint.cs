/*
 * One suggestion returned by GetCompanyHint: the company's id and name, its location and a display
 * name.
 */
namespace Pelnelix.Lib.PortalApi.Responses
{
    public class CompanyHint
    {
        public long CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string DisplayName { get; set; }

    }
}
