using System;
using System.Windows;
using DevExpress.Xpf.Core;
using Pelnelix.Authentication.DX.WPF.Localization;
using Pelnelix.Authentication.ServiceWrapper;
using Pelnelix.Authentication.ServiceWrapper.Interfaces;
using Pelnelix.Authentication.ServiceWrapper.ViewModel;

namespace Pelnelix.Authentication.DX.WPF.Forms
{
	/// <summary>
	/// Asks for the user name (an e-mail address, offered from the user history) and the password,
	/// and writes both into the LoginViewModel given as DataContext. The check of the credentials is
	/// left to the caller.
	/// </summary>
	public partial class LoginForm : DXWindow, ILoginDialog
	{
		public LoginForm(string productName, Version productVersion)
		{
			InitializeComponent();
			ProductName = productName;
			ProductVersion = productVersion;
			Title = Locale.LoginTitle + " - " + productName + (productVersion != null ? " " + productVersion : string.Empty);
		}

		public string ProductName
		{
			get;
			private set;
		}

		public Version ProductVersion
		{
			get;
			private set;
		}

		private void LoginForm_Loaded(object sender, RoutedEventArgs e)
		{
			// A PasswordBox cannot be bound, so the password given in the view model is copied in.
			var vm = DataContext as LoginViewModel;
			if (vm != null && vm.Password != null)
			{
				password.Password = vm.Password;
			}
			userName.Focus();
		}

		private void Password_PasswordChanged(object sender, RoutedEventArgs e)
		{
			((LoginViewModel)DataContext).Password = password.Password;
		}

		/// <summary>
		/// Closes with true only when the user name is a valid e-mail address.
		/// </summary>
		private void Login_Click(object sender, RoutedEventArgs e)
		{
			var vm = (LoginViewModel)DataContext;
			vm.Validate();
			if (!vm.HasErrors)
			{
				DialogResult = true;
			}
		}

		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		public bool? ShowLoginDialog(AuthenticateUtilitySettings settings)
		{
			return ShowDialog();
		}
	}
}
