/*
 * JSON body for IsValidUser. UseTrustedAuthentication defaults to true, but IsValidUser always
 * sets it from its argument.
 */
namespace Pelnelix.Lib.PortalApi.Requests
{
	public class IsValidUserRequestData
	{
		public string UserName { get; set; }
		public string Psw { get; set; }
		public string ProductName { get; set; }
		public string ProductVersion { get; set; }
		public bool UseTrustedAuthentication { get; set; } = true;
	}
}
