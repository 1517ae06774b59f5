/*
 * Lets callers show message boxes and create login or change-password dialogs bound to their view
 * models, using the enums defined alongside.
 */
using Pelnelix.Authentication.ServiceWrapper.ViewModel;

namespace Pelnelix.Authentication.ServiceWrapper.Interfaces
{
	public interface IDialogManager
	{
		IMessageBoxResult ShowMessageBox(string caption, string message, IMessageBoxButton button, IMessageBoxImage image);

		ILoginDialog GetLoginDialogInstance(LoginViewModel loginInfo);
		IChangePasswordDialog GetChangePasswordDialogInstance(ChangePasswordViewModel changePasswordInfo);
	}
}
