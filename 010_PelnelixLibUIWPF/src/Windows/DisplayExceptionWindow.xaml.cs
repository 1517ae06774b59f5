using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.UI.WPF.Interop;
using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Windows;
using System.Windows.Forms;

namespace Pelnelix.Lib.UI.WPF.Windows
{
    /// <summary>
    /// Interaction logic for DisplayExceptionWindow.xaml
    /// </summary>
    public partial class DisplayExceptionWindow : Window
    {
        /// <summary>
        /// Display a colorful normal Window with Exception
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public DisplayExceptionWindow(Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            // InitializeComponent must run first, because exceptionControl is created by the XAML.
            // Any property assignment above this line would hit a null field.
            InitializeComponent();
            exceptionControl.ViewException = ex;
            // The same customTitle goes to the control and to the window caption, so the two
            // always match. When the shorter constructors are used, both get the localized
            // DialogTitle.
            exceptionControl.Title = customTitle;
            Title = customTitle;
            exceptionControl.ProductName = productName;
            // A null version stays null and is never formatted. Any other version is turned into a
            // string by ToPelnelixVersion with true as its flag before it is handed to the
            // control.
            exceptionControl.ProductVersion = productVersion != null ? productVersion.ToPelnelixVersion(true) : null;
            exceptionControl.CustomMessage = customMessage;
            // The window closes only through this handler. The hosted control decides when to
            // close, and the window turns that event into DialogResult and Close().
            exceptionControl.Close += exceptionControl_Close;
        }

        /// <summary>
        /// Leaves out the title and falls back to the localized DialogTitle. The customMessage
        /// passed here, null included, is used as given and is not replaced by ex.Message.
        /// </summary>
        public DisplayExceptionWindow(Exception ex, string productName, Version productVersion, string customMessage)
            : this(ex, productName, productVersion, customMessage, Localization.ExceptionControl.DialogTitle) 
            { }

        /// <summary>
        /// Uses ex.Message as the custom message, so ex must not be null: a null ex throws a
        /// NullReferenceException here, before the window is built.
        /// </summary>
        public DisplayExceptionWindow(Exception ex, string productName, Version productVersion)
            : this(ex, productName, productVersion, ex.Message, Localization.ExceptionControl.DialogTitle) 
            { }

        /// <summary>
        /// Product name and version are passed as null, and the message falls back to ex.Message. A
        /// null ex throws before InitializeComponent runs.
        /// </summary>
        public DisplayExceptionWindow(Exception ex)
            : this(ex, null, null, ex.Message, Localization.ExceptionControl.DialogTitle) 
            { }

        private void exceptionControl_Close(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult before Close() is what makes a modal ShowDialog return true
            // when the control's Close event fires. Setting DialogResult on a window shown
            // modeless with Show() throws an InvalidOperationException in WPF, so that case is
            // caught and the window is simply closed.
            try
            {
                DialogResult = true; // This is needed to be set so that the ShowDialog returns the proper bool? values
            }
            catch (InvalidOperationException)
            {
            }
            Close();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(IntPtr ownerHandle, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // The WPF window is handed to FormInterop together with a raw Win32 handle, so the
            // owner can be a non-WPF window. The bool? returned by the dialog is passed back to
            // the caller unchanged.
            return FormInterop.WPFWinShowDialog(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(Window owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // Owner has to be set before ShowDialog. WPF does not allow Owner to be changed once
            // the window is shown modally.
            window.Owner = owner;
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(Form owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // A Form is reduced to its Handle, so the call goes through the same IntPtr path as
            // the handle overload. A null owner throws here, before the dialog is shown.
            return FormInterop.WPFWinShowDialog(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(Control owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // Both WinForms and WPF controls are passed to FormInterop as the control itself, not
            // as a handle. Finding the owner window from the control is done inside FormInterop.
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(System.Windows.Controls.Control owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(IntPtr ownerHandle, Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            return FormInterop.WPFWinShowDialog(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(Window owner, Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            window.Owner = owner;
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(System.Windows.Controls.Control owner, Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(Form owner, Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            return FormInterop.WPFWinShowDialog(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(IWin32Window owner, Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            // IWin32Window also takes the handle route, so any object that exposes a Win32 handle
            // can own the dialog.
            return FormInterop.WPFWinShowDialog(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(IWin32Window owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            return FormInterop.WPFWinShowDialog(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(Control owner, Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static bool? ShowDialog(IntPtr ownerHandle, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            return FormInterop.WPFWinShowDialog(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static bool? ShowDialog(Window owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            window.Owner = owner;
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static bool? ShowDialog(Form owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            return FormInterop.WPFWinShowDialog(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param> 
        public static bool? ShowDialog(System.Windows.Controls.Control owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static bool? ShowDialog(Control owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static bool? ShowDialog(IntPtr ownerHandle, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            // The handle variant of the full overload. The title and message given here are used
            // as-is, so null values reach the control unchanged.
            return FormInterop.WPFWinShowDialog(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static bool? ShowDialog(Window owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            window.Owner = owner;
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static bool? ShowDialog(Form owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            return FormInterop.WPFWinShowDialog(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static bool? ShowDialog(System.Windows.Controls.Control owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static bool? ShowDialog(Control owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            return FormInterop.WPFWinShowDialog(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        public static void Show(IntPtr ownerHandle, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // This is the modeless counterpart of WPFWinShowDialog. exceptionControl_Close skips
            // DialogResult for a window shown this way and just closes it.
            FormInterop.WPFWinShow(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static void Show(Window owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // Owner is set before Show(). The call does not block: it returns right away, so the
            // caller gets no result.
            window.Owner = owner;
            window.Show();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static void Show(Form owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            FormInterop.WPFWinShow(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static void Show(System.Windows.Controls.Control owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            FormInterop.WPFWinShow(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        public static void Show(Control owner, Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            FormInterop.WPFWinShow(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static void Show(IntPtr ownerHandle, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            FormInterop.WPFWinShow(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static void Show(Window owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            window.Owner = owner;
            window.Show();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static void Show(Form owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            FormInterop.WPFWinShow(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static void Show(System.Windows.Controls.Control owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            FormInterop.WPFWinShow(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static void Show(Control owner, Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            FormInterop.WPFWinShow(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ownerHandle">Owner handle IntPtr</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static void Show(IntPtr ownerHandle, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            FormInterop.WPFWinShow(ownerHandle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static void Show(Window owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            window.Owner = owner;
            window.Show();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static void Show(Form owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            FormInterop.WPFWinShow(owner.Handle, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static void Show(System.Windows.Controls.Control owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            FormInterop.WPFWinShow(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="owner">Owner window</param>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static void Show(Control owner, Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            FormInterop.WPFWinShow(owner, window);
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        public static bool? ShowDialog(Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            // With no owner given, WPF opens the window without any owning window. It may
            // therefore not stay on top of the window that raised the error.
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static bool? ShowDialog(Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static bool? ShowDialog(Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (ShowDialog form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static bool? ShowDialog(Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            // This is the full form with no owner: every optional value is passed straight through
            // to the five-argument constructor.
            return window.ShowDialog();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        public static void Show(Exception ex, string productName, Version productVersion)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion);
            // This is modeless and has no owner. The window stays open on its own after this
            // method returns.
            window.Show();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        public static void Show(Exception ex)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex);
            window.Show();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        public static void Show(Exception ex, string productName, Version productVersion, string customMessage)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage);
            window.Show();
        }

        /// <summary>
        /// Display a colorful normal Window with Exception (Show form)
        /// </summary>
        /// <param name="ex">Exception to display</param>
        /// <param name="productName">Product name (optional)</param>
        /// <param name="productVersion">Product version (optional)</param>
        /// <param name="customMessage">Custom message to display instead of the Exception.Message (optional)</param>
        /// <param name="customTitle">Custom title, enable the window to set with a custom title and not depending on the WPF` Application name (optional)</param>
        public static void Show(Exception ex, string productName, Version productVersion, string customMessage, string customTitle)
        {
            DisplayExceptionWindow window = new DisplayExceptionWindow(ex, productName, productVersion, customMessage, customTitle);
            // This is the only parameterless-owner Show overload that passes a caller-supplied
            // title.
            window.Show();
        }
    }
}
