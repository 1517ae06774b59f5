/*
 * Abstracts a change-password dialog shown with settings, returning a nullable bool.
 */
using Pelnelix.Authentication.ServiceWrapper.ViewModel;

namespace Pelnelix.Authentication.ServiceWrapper.Interfaces
{
    public interface IChangePasswordDialog
    {
        bool? ShowChangePasswordDialog(AuthenticateUtilitySettings currentSettings);
    }
}
