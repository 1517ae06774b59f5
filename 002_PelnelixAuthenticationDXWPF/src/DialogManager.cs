/*
 * Creates the login and change-password windows and shows message boxes for an authentication
 * client, attached to a host that is either a WPF Window or a raw native window handle. The
 * constructor used decides the path: with a WPF Owner, dialogs get that Owner and message boxes go
 * through DXMessageBox; otherwise the native handle becomes the owner through interop, and the
 * Windows Forms MessageBox is used. The neutral IMessageBoxButton, IMessageBoxImage and
 * IMessageBoxResult values are translated to and from the chosen toolkit's enums.
 */
using Pelnelix.Authentication.DX.WPF.Forms;
using Pelnelix.Authentication.ServiceWrapper.Interfaces;
using Pelnelix.Authentication.ServiceWrapper.ViewModel;
using System;
using System.Windows.Interop;

namespace Pelnelix.Authentication.DX.WPF
{
	/// <summary>
	/// Owner and OwnerPointer are set once, in the constructors, and every method branches on
	/// whether Owner is null.
	/// </summary>
	public class DialogManager : IDialogManager
	{
		/// <summary>
		/// OwnerPointer stays IntPtr.Zero here, so a non-null owner sends every call down the
		/// WPF-owner branches.
		/// </summary>
		public DialogManager(string productName, Version productVersion,System.Windows.Window owner)
		{
			Owner = owner;
			ProductName = productName;
			ProductVersion = productVersion;
		}

		/// <summary>
		/// Owner stays null here, so every call takes the native-handle branch.
		/// </summary>
		public DialogManager(string productName, Version productVersion, IntPtr owner)
		{
			OwnerPointer = owner;
			ProductName = productName;
			ProductVersion = productVersion;
		}

		public System.Windows.Window Owner { get; private set; }

		public IntPtr OwnerPointer { get; private set; }

		public string ProductName { get; private set; }

		public Version ProductVersion { get; private set; }

		public IChangePasswordDialog GetChangePasswordDialogInstance(ChangePasswordViewModel changePasswordInfo)
		{
			ChangePassword changePassword = null;
			if (Owner != null)
			{
				changePassword = new ChangePassword() { ProductVersion = ProductVersion, ProductName = ProductName, Owner = Owner, DataContext = changePasswordInfo };
			}
			else
			{
				changePassword = new ChangePassword() { ProductVersion = ProductVersion, ProductName = ProductName, DataContext = changePasswordInfo };
				// EnsureHandle creates the Win32 handle without showing the window, so the native
				// owner can be attached before the caller shows the dialog.
				var helper = new WindowInteropHelper(changePassword);
				helper.EnsureHandle();
				helper.Owner = OwnerPointer;
			}
			return changePassword;
		}

		public ILoginDialog GetLoginDialogInstance(LoginViewModel loginInfo)
		{
			LoginForm login = null;
			if (Owner != null)
			{
				login = new LoginForm(ProductName,ProductVersion) { DataContext = loginInfo, Owner = Owner };
			}
			else
			{
				login = new LoginForm(ProductName,ProductVersion) { DataContext = loginInfo };
				// Same interop owner setup as for the change-password dialog, so the login window
				// is tied to the host handle.
				var helper = new WindowInteropHelper(login);
				helper.EnsureHandle();
				helper.Owner = OwnerPointer;
			}

			return login;
		}

		public IMessageBoxResult ShowMessageBox(string caption, string message, IMessageBoxButton button, IMessageBoxImage image)
		{
			// Stays None if the toolkit returns a value that no case below matches.
			IMessageBoxResult result = IMessageBoxResult.None;

			if (Owner != null)
			{
				// The OK and None defaults apply when the neutral enum value matches no case.
				var bt = System.Windows.MessageBoxButton.OK;
				var img = System.Windows.MessageBoxImage.None;

				switch (button)
				{
					case IMessageBoxButton.OK:
						bt = System.Windows.MessageBoxButton.OK;
						break;

					case IMessageBoxButton.OKCancel:
						bt = System.Windows.MessageBoxButton.OKCancel;
						break;

					case IMessageBoxButton.YesNoCancel:
						bt = System.Windows.MessageBoxButton.YesNoCancel;
						break;

					case IMessageBoxButton.YesNo:
						bt = System.Windows.MessageBoxButton.YesNo;
						break;

				}

				switch (image)
				{

					case IMessageBoxImage.None:
						img = System.Windows.MessageBoxImage.None;
						break;

					case IMessageBoxImage.Hand:
						img = System.Windows.MessageBoxImage.Hand;
						break;

					case IMessageBoxImage.Question:
						img = System.Windows.MessageBoxImage.Question;
						break;

					case IMessageBoxImage.Exclamation:
						img = System.Windows.MessageBoxImage.Exclamation;
						break;

					case IMessageBoxImage.Asterisk:
						img = System.Windows.MessageBoxImage.Asterisk;
						break;

				}

				// Modal and owned by the WPF window, so it blocks until the user answers; e.g.
				// YesNo with a Yes click yields MessageBoxResult.Yes and then
				// IMessageBoxResult.Yes.
				var res = DevExpress.Xpf.Core.DXMessageBox.Show(Owner, message, caption, bt, img);

				switch (res)
				{
					case System.Windows.MessageBoxResult.None:
						result = IMessageBoxResult.None;
						break;

					case System.Windows.MessageBoxResult.OK:
						result = IMessageBoxResult.OK;
						break;

					case System.Windows.MessageBoxResult.Cancel:
						result = IMessageBoxResult.Cancel;
						break;

					case System.Windows.MessageBoxResult.Yes:
						result = IMessageBoxResult.Yes;
						break;

					case System.Windows.MessageBoxResult.No:
						result = IMessageBoxResult.No;
						break;
				}

			}
			else
			{
				// Wraps the raw handle in an IWin32Window so the Windows Forms MessageBox can take
				// it as its owner.
				var ow = new System.Windows.Forms.NativeWindow();
				ow.AssignHandle(OwnerPointer);

				var bt = System.Windows.Forms.MessageBoxButtons.OK;
				var img = System.Windows.Forms.MessageBoxIcon.None;

				switch (button)
				{
					case IMessageBoxButton.OK:
						bt = System.Windows.Forms.MessageBoxButtons.OK;
						break;

					case IMessageBoxButton.OKCancel:
						bt = System.Windows.Forms.MessageBoxButtons.OKCancel;
						break;

					case IMessageBoxButton.YesNoCancel:
						bt = System.Windows.Forms.MessageBoxButtons.YesNoCancel;
						break;

					case IMessageBoxButton.YesNo:
						bt = System.Windows.Forms.MessageBoxButtons.YesNo;
						break;

				}

				switch (image)
				{

					case IMessageBoxImage.None:
						img = System.Windows.Forms.MessageBoxIcon.None;
						break;

					case IMessageBoxImage.Hand:
						img = System.Windows.Forms.MessageBoxIcon.Hand;
						break;

					case IMessageBoxImage.Question:
						img = System.Windows.Forms.MessageBoxIcon.Question;
						break;

					case IMessageBoxImage.Exclamation:
						img = System.Windows.Forms.MessageBoxIcon.Exclamation;
						break;

					case IMessageBoxImage.Asterisk:
						img = System.Windows.Forms.MessageBoxIcon.Asterisk;
						break;

				}

				var res = System.Windows.Forms.MessageBox.Show(ow, message, caption, bt, img);

				switch (res)
				{
					case System.Windows.Forms.DialogResult.None:
						result = IMessageBoxResult.None;
						break;

					case System.Windows.Forms.DialogResult.OK:
						result = IMessageBoxResult.OK;
						break;

					case System.Windows.Forms.DialogResult.Cancel:
						result = IMessageBoxResult.Cancel;
						break;

					// The neutral enum has no Abort, Retry or Ignore, so these are reported as
					// Cancel.
					case System.Windows.Forms.DialogResult.Abort:
						result = IMessageBoxResult.Cancel;
						break;
					case System.Windows.Forms.DialogResult.Retry:
						result = IMessageBoxResult.Cancel;
						break;
					case System.Windows.Forms.DialogResult.Ignore:
						result = IMessageBoxResult.Cancel;
						break;

					case System.Windows.Forms.DialogResult.Yes:
						result = IMessageBoxResult.Yes;
						break;

					case System.Windows.Forms.DialogResult.No:
						result = IMessageBoxResult.No;
						break;
				}
			}
			return result;
		}

	}
}
