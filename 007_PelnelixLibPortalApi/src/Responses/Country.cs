/*
 * One entry of the GetCountryList reply: two codes and a description.
 */
namespace Pelnelix.Lib.PortalApi.Responses
{
	public class Country
	{
		public string Code2 { get; set; }
		public string Code3 { get; set; }
		public string Descr { get; set; }
	}
}
