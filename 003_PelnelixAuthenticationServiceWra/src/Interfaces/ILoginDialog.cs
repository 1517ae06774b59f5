/*
 * Abstracts showing a login dialog for given settings; returns nullable bool.
 */
namespace Pelnelix.Authentication.ServiceWrapper.Interfaces
{
	public interface ILoginDialog
	{
		bool? ShowLoginDialog(AuthenticateUtilitySettings settings);
	}
}
