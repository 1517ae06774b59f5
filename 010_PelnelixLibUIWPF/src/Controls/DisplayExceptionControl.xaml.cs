/*
 * Shows an exception as a selectable tree, lets the user copy or mail its message and stack trace,
 * and sends a report to a remote exception service. Setting ViewException rebuilds Ex from it and
 * selects and expands the first item. Sending runs through routed commands: switch to SendMode,
 * then send, which sets UIBusy and starts an asynchronous call. Its completion handler, marshalled
 * to the UI thread, reports the outcome, sets AlreadySent on success and clears UIBusy and
 * SendMode. Closing is signalled to the host through the bubbling Close event.
 */
using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.PortalApi;
using Pelnelix.Lib.PortalApi.EArgs;
using Pelnelix.Lib.UI.WPF.Extensions;
using Pelnelix.Lib.UI.WPF.Localization;
using Pelnelix.Lib.UI.WPF.Models;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Xml;

namespace Pelnelix.Lib.UI.WPF.Controls
{
    public partial class DisplayExceptionControl
    {
        #region Properties
        /// <summary>
        /// Raised by the close command so that the hosting element decides how to close; the
        /// control itself only raises this event.
        /// </summary>
        public static readonly RoutedEvent CloseEvent = EventManager.RegisterRoutedEvent("Close", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DisplayExceptionControl));

        public static readonly DependencyProperty ProductVersionProperty = DependencyProperty.Register("ProductVersion", typeof(string), typeof(DisplayExceptionControl), new PropertyMetadata(null));
        /// <summary>
        /// Set only after a successful send and never cleared here, so both send commands stay
        /// disabled for this control afterwards.
        /// </summary>
        public static readonly DependencyProperty AlreadySentProperty = DependencyProperty.Register("AlreadySent", typeof(bool), typeof(DisplayExceptionControl), new PropertyMetadata(false));
        /// <summary>
        /// True between starting a send and its completion; every CanExecute handler below checks
        /// it.
        /// </summary>
        public static readonly DependencyProperty UIBusyProperty = DependencyProperty.Register("UIBusy", typeof(bool), typeof(DisplayExceptionControl), new PropertyMetadata(false));
        public static readonly DependencyProperty UserNotesProperty = DependencyProperty.Register("UserNotes", typeof(string), typeof(DisplayExceptionControl), new PropertyMetadata(null));
        public static readonly DependencyProperty SendModeProperty = DependencyProperty.Register("SendMode", typeof(bool), typeof(DisplayExceptionControl), new PropertyMetadata(false));
        public static readonly DependencyProperty ExProperty = DependencyProperty.Register("Ex", typeof(ObservableCollection<UIException>), typeof(DisplayExceptionControl),
                                new PropertyMetadata(new ObservableCollection<UIException>()));

        public static readonly DependencyProperty ViewExceptionProperty = DependencyProperty.Register("ViewException", typeof(Exception), typeof(DisplayExceptionControl),
                                new UIPropertyMetadata(null, new PropertyChangedCallback(ExChangedCallBack)));

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(DisplayExceptionControl),
                                new UIPropertyMetadata(null));

        public static readonly DependencyProperty CustomMessageProperty = DependencyProperty.Register("CustomMessage", typeof(string), typeof(DisplayExceptionControl),
                                new UIPropertyMetadata(null));

        public static readonly DependencyProperty ProductNameProperty = DependencyProperty.Register("ProductName", typeof(string), typeof(DisplayExceptionControl),
                                new UIPropertyMetadata(null));

        public string UserNotes
        {
            get { return (string)GetValue(UserNotesProperty); }
            set { SetValue(UserNotesProperty, value); }
        }

        public bool UIBusy
        {
            get { return (bool)GetValue(UIBusyProperty); }
            set { SetValue(UIBusyProperty, value); }
        }

        public bool AlreadySent
        {
            get { return (bool)GetValue(AlreadySentProperty); }
            set { SetValue(AlreadySentProperty, value); }
        }

        public bool SendMode
        {
            get { return (bool)GetValue(SendModeProperty); }
            set { SetValue(SendModeProperty, value); }
        }

        public string ProductVersion
        {
            get { return (string)GetValue(ProductVersionProperty); }
            set { SetValue(ProductVersionProperty, value); }
        }

        public string ProductName
        {
            get { return (string)GetValue(ProductNameProperty); }
            set { SetValue(ProductNameProperty, value); }
        }

        public String Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public String CustomMessage
        {
            get { return (string)GetValue(CustomMessageProperty); }
            set { SetValue(CustomMessageProperty, value); }
        }

        public ObservableCollection<UIException> Ex
        {
            get { return (ObservableCollection<UIException>)GetValue(ExProperty); }
            set { SetValue(ExProperty, value); }
        }

        public Exception ViewException
        {
            get { return (Exception)GetValue(ViewExceptionProperty); }
            set { SetValue(ViewExceptionProperty, value); }
        }

        public event RoutedEventHandler Close
        {
            add { AddHandler(CloseEvent, value); }
            remove { RemoveHandler(CloseEvent, value); }
        }

        private void RaiseCloseEvent()
        {
            RoutedEventArgs args = new RoutedEventArgs(CloseEvent);
            RaiseEvent(args);
        }
        #endregion

        private static EndpointAddress GetServiceEndPoint()
        {
            return new EndpointAddress("http://portal.example:8735/ExceptionService2/");
        }

        /// <summary>
        /// Lifts the WCF message and reader quotas to int.MaxValue (depth 128) so that large
        /// reports, such as long stack traces or deeply nested data, are not rejected by the
        /// default limits.
        /// </summary>
        private static Binding GetServiceBinding()
        {
            var binding = new BasicHttpBinding();
            binding.MaxBufferPoolSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas = new XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxDepth = 128;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            return binding;
        }


        /// <summary>
        /// First() requires UIException.From to return at least one item; that item is shown
        /// selected and expanded so the tree opens on it.
        /// </summary>
        private static void ExChangedCallBack(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var wnd = (DisplayExceptionControl)obj;
            wnd.Ex = UIException.From(wnd.ViewException);
            UIException ex = wnd.Ex.First();
            ex.IsSelected = true;
            ex.IsExpanded = true;

        }

        private Pelnelix.Lib.PortalApi.ExceptionServiceClient _Service;

        public DisplayExceptionControl()
        {
            InitializeComponent();
        }

        private void linkSupportEMail_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Subject example: with ProductName "Foo" it becomes the localized EMailSubject
            // followed by ", prodotto Foo". The body is the message, a blank line and the stack
            // trace; both parts are URI-escaped and appended as query parameters to the link's
            // address.
            string subject = ExceptionControl.EMailSubject;
            if (!string.IsNullOrEmpty(this.ProductName)) subject += ", prodotto " + ProductName;
            // Process.Start hands the built URI to the shell's default handler; ViewException must
            // be set, since its Message and StackTrace are read.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri + "?subject=" + Uri.EscapeUriString(subject) + "&body=" + Uri.EscapeUriString(this.ViewException.Message + Environment.NewLine + Environment.NewLine + this.ViewException.StackTrace)));
            // Marks the navigation handled, since the link has already been opened through the
            // shell.
            e.Handled = true;
        }

        private void linkPelnelixSite_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        #region Commands behaviors

        /// <summary>
        /// Both send commands are blocked while a send is pending or after a successful one.
        /// </summary>
        private void switchToSendModeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !this.UIBusy && !this.AlreadySent;
        }

        private void switchToSendModeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.SendMode = true;
        }

        private void sendToPelnelixCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !this.UIBusy && !this.AlreadySent;
        }

        private void sendToPelnelixCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Subscribes before starting the call, so the completion cannot be raised before
                // the handler is attached.
                _Service = Pelnelix.Lib.PortalApi.ExceptionServiceClient.GetInstance(null);
                _Service.RegisterExceptionCompleted += new EventHandler<RegisterExceptionCompletedEventArgs>(_Service_RegisterExceptionCompleted);
                var model = UIException.ToExceptionModel(this.Ex, this.CustomMessage, this.ProductName, this.ProductVersion, this.Title, this.UserNotes);
                // UIBusy is set before the async call; the completion handler clears it, or the
                // catch below does if starting the call throws.
                UIBusy = true;
                // A blank ProductVersion is sent as null; otherwise it is first converted by
                // FromPelnelixVersionToDotNetVersion.
                if (!string.IsNullOrWhiteSpace(this.ProductVersion))
                {
                    var vers = this.ProductVersion.FromPelnelixVersionToDotNetVersion();
                    _Service.RegisterExceptionAsync(ProductName, vers, Title, CustomMessage, this.UserNotes, ViewException);
                }
                else
                {
                    _Service.RegisterExceptionAsync(ProductName, null, Title, CustomMessage, this.UserNotes, ViewException);
                }
            }
            catch
            {
                // Any synchronous failure, including a failed version conversion, shows the error
                // box and clears UIBusy here; otherwise every command would stay disabled.
                MessageBox.Show(ExceptionControl.ErrorDetail, ExceptionControl.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                UIBusy = false;
            }
        }

        private void _Service_RegisterExceptionCompleted(object sender, RegisterExceptionCompletedEventArgs e)
        {
            try
            {
                // The completion may arrive off the UI thread, so all dependency property writes
                // and message boxes go through Dispatcher.Invoke. The outer catch swallows
                // failures of the marshalling itself.
                this.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        try
                        {
                            if (e != null)
                                if (e.Error == null && e.Result)
                                {
                                    this.AlreadySent = true;
                                    MessageBox.Show(ExceptionControl.SentDetail, ExceptionControl.Sent, MessageBoxButton.OK, MessageBoxImage.Information);
                                }
                                else
                                    MessageBox.Show(ExceptionControl.ErrorDetail, ExceptionControl.Error, MessageBoxButton.OK, MessageBoxImage.Error);

                            // Detaching before dropping the client keeps a later send, which
                            // attaches the handler again, from running this handler twice if the
                            // same instance is returned.
                            _Service.RegisterExceptionCompleted -= new EventHandler<RegisterExceptionCompletedEventArgs>(_Service_RegisterExceptionCompleted);
                            _Service = null;
                        }
                        catch
                        { }
                    }
                    finally
                    {
                        // Placed in finally so the control leaves busy and send mode even if a
                        // message box or the detach throws.
                        UIBusy = false;
                        this.SendMode = false;
                    }
                });
            }
            catch
            { }
        }

        private void backCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Back, close and clipboard are blocked only while a send is pending, so the host
            // cannot close the control mid-send.
            e.CanExecute = !this.UIBusy;
        }

        private void backCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.SendMode = false;
        }

        private void closeCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !this.UIBusy;
        }

        private void closeCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.RaiseCloseEvent();
        }

        private void clipBoardCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !this.UIBusy;
        }

        private void clipBoardCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Copies the same text that the support mail uses as its body: the message, a blank
            // line, then the stack trace.
            Clipboard.SetText(this.ViewException.Message + Environment.NewLine + Environment.NewLine + this.ViewException.StackTrace);
        }


        #endregion
    }
}
