/*
 * A modal change-password window. The caller sets ProductName, ProductVersion and a
 * ChangePasswordViewModel as DataContext, then opens it through ShowChangePasswordDialog, which
 * stores the settings that the button handler needs. Clicking the button validates the view model,
 * sends the change to the login service at the configured endpoint, confirms success and closes
 * the window with a true result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xaml;
using DevExpress.Xpf.Core;
using Pelnelix.Authentication.DX.WPF.Localization;
using Pelnelix.Authentication.ServiceWrapper;
using Pelnelix.Authentication.ServiceWrapper.Interfaces;
using Pelnelix.Authentication.ServiceWrapper.ViewModel;
using Pelnelix.Lib.PortalApi;
using Pelnelix.Lib.UI.WPF.Windows;

namespace Pelnelix.Authentication.DX.WPF.Forms
{
	/// <summary>
	/// Logica di interazione per ChangePassword.xaml
	/// </summary>
	public partial class ChangePassword : DXWindow, IChangePasswordDialog
	{
		/// <summary>
		/// Registered with a null default, so Errors is null until something assigns it.
		/// </summary>
		public static readonly DependencyProperty ErrorsProperty =
			DependencyProperty.Register("Errors", typeof(List<string>), typeof(ChangePassword), new PropertyMetadata(null));

		public string ProductName
		{
			get;
			set;
		}

		public Version ProductVersion
		{
			get;
			set;
		}

		public List<string> Errors
		{
			get
			{
				return (List<string>)GetValue(ErrorsProperty);
			}
			set
			{
				SetValue(ErrorsProperty, value);
			}
		}

		/// <summary>
		/// Assigned only in ShowChangePasswordDialog, and the click handler reads its
		/// ServiceEndPoint, so the window must be opened through that method.
		/// </summary>
		private AuthenticateUtilitySettings CurrentSettings
		{
			get;
			set;
		}

		public ChangePassword()
		{
			InitializeComponent();
		}

		private void ChangePassword_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				LoginServiceClient lclient = LoginServiceClient.GetInstance(CurrentSettings.ServiceEndPoint);

				var vm = (ChangePasswordViewModel)DataContext;
				vm.Validate();

				if (!vm.HasErrors)
				{
					// On validation errors or a false result, the window stays open and shows no
					// message.
					if (lclient.ChangePassword(vm.UserId, vm.OldPassword, vm.NewPassword))
					{
						DXMessageBox.Show(this, Locale.PasswordChangedDescr, Locale.PasswordChanged, MessageBoxButton.OK, MessageBoxImage.Information);
						this.DialogResult = true;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, from getting the client to the service call, is reported here, and
				// the dialog stays open.
				DisplayExceptionWindow.ShowDialog(this, ex, ProductName, ProductVersion);
			}
		}

		private void Grid_Error(object sender, ValidationErrorEventArgs e)
		{
			// Keeps the button enabled only while the view model's ErrorList is empty.
			changePassword_Button.IsEnabled = ((ChangePasswordViewModel)DataContext).ErrorList.Count == 0;
		}

		public bool? ShowChangePasswordDialog(AuthenticateUtilitySettings currentSettings)
		{
			CurrentSettings = currentSettings;
			// Returns true only after a successful change sets DialogResult.
			return ShowDialog();
		}
	}
}
