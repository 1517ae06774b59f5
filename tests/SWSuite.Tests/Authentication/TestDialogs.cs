using Pelnelix.Authentication.ServiceWrapper;
using Pelnelix.Authentication.ServiceWrapper.Interfaces;
using Pelnelix.Authentication.ServiceWrapper.ViewModel;
using System;
using System.Collections.Generic;

namespace SWSuite.Tests.Authentication
{
    /// <summary>
    /// The test's IDialogManager: records message boxes and answers the login dialog through OnLogin.
    /// </summary>
    public class TestDialogs : IDialogManager, ILoginDialog
    {
        public List<Tuple<string, string>> Messages { get; } = new List<Tuple<string, string>>();
        public Func<LoginViewModel, bool?> OnLogin { get; set; } = vm => false;
        public LoginViewModel Login { get; private set; }
        public int LoginCount { get; private set; }

        public IMessageBoxResult ShowMessageBox(string caption, string message, IMessageBoxButton button, IMessageBoxImage image)
        {
            Messages.Add(Tuple.Create(caption, message));
            return IMessageBoxResult.OK;
        }

        public ILoginDialog GetLoginDialogInstance(LoginViewModel loginInfo)
        {
            Login = loginInfo;
            return this;
        }

        public bool? ShowLoginDialog(AuthenticateUtilitySettings settings)
        {
            LoginCount++;
            return OnLogin(Login);
        }

        public IChangePasswordDialog GetChangePasswordDialogInstance(ChangePasswordViewModel changePasswordInfo)
        {
            throw new InvalidOperationException("The sign-in stand-in never asks for a password change.");
        }
    }
}
