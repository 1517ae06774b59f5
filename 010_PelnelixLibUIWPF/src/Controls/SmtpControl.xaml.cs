/*
 * Holds the settings of an SMTP account (server, port, sender, credentials) in bindable dependency
 * properties and lets the user check them by sending a test message. The test handler builds the
 * client and message from the current property values plus an address typed into the _TestEMail
 * box, sends it synchronously, and reports either success or the exception text in a message box.
 * Credentials are attached only when anonymous access is off.
 */
namespace Pelnelix.Lib.UI.WPF.Controls
{
    using System;
    using System.Net;
    using System.Net.Mail;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    public partial class SmtpControl : UserControl
    {
        public static readonly DependencyProperty SenderNameProperty = DependencyProperty.Register("SenderName", typeof(String), typeof(SmtpControl), new PropertyMetadata(default(String)));

        /// <summary>
        /// Gets or sets the sender name.
        /// </summary>
        /// <value>The sender name.</value>
        public string SenderName
        {
            get { return (String)GetValue(SenderNameProperty); }
            set { SetValue(SenderNameProperty, value); }
        }

        public static readonly DependencyProperty SenderEMailProperty = DependencyProperty.Register("SenderEMail", typeof(String), typeof(SmtpControl), new PropertyMetadata(default(String)));

        public string SenderEMail
        {
            get { return (String)GetValue(SenderEMailProperty); }
            set { SetValue(SenderEMailProperty, value); }
        }

        /// <summary>
        /// Defaults to true; the code in this class does not read it.
        /// </summary>
        public static readonly DependencyProperty RequestSenderAddressAndDysplayNameProperty = DependencyProperty.Register("RequestSenderAddressAndDysplayName", typeof(Boolean), typeof(SmtpControl), new PropertyMetadata(true));

        public Boolean RequestSenderAddressAndDysplayName
        {
            get { return (Boolean)GetValue(RequestSenderAddressAndDysplayNameProperty); }
            set { SetValue(RequestSenderAddressAndDysplayNameProperty, value); }
        }

        public static readonly DependencyProperty ServerNameProperty = DependencyProperty.Register("ServerName", typeof(String), typeof(SmtpControl), new PropertyMetadata(default(String)));

        public string ServerName
        {
            get { return (String)GetValue(ServerNameProperty); }
            set { SetValue(ServerNameProperty, value); }
        }

        /// <summary>
        /// Defaults to 25, the standard SMTP port.
        /// </summary>
        public static readonly DependencyProperty TcpPortProperty = DependencyProperty.Register("TcpPort", typeof(Int32), typeof(SmtpControl), new PropertyMetadata(25));

        public int TcpPort
        {
            get { return (Int32)GetValue(TcpPortProperty); }
            set { SetValue(TcpPortProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so the test send logs in with UserName and Password unless this is
        /// set to true.
        /// </summary>
        public static readonly DependencyProperty AllowAnonymousAccessProperty = DependencyProperty.Register("AllowAnonymousAccess", typeof(Boolean), typeof(SmtpControl), new PropertyMetadata(false));

        public Boolean AllowAnonymousAccess
        {
            get { return (Boolean)GetValue(AllowAnonymousAccessProperty); }
            set { SetValue(AllowAnonymousAccessProperty, value); }
        }

        public static readonly DependencyProperty UserNameProperty = DependencyProperty.Register("UserName", typeof(String), typeof(SmtpControl), new PropertyMetadata(default(String)));

        public string UserName
        {
            get { return (String)GetValue(UserNameProperty); }
            set { SetValue(UserNameProperty, value); }
        }

        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(String), typeof(SmtpControl), new PropertyMetadata(default(String)));

        public string Password
        {
            get { return (String)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public SmtpControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Send blocks the UI thread until the server answers or the client times out. Any failure,
        /// whether a null or badly formed address, a refused connection or a rejected login, lands
        /// in the catch and is shown as the exception message.
        /// </summary>
        private void _TestServer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both the client and the message are disposed when the block ends, before the
                // success box is shown.
                using (var client = new SmtpClient(ServerName, TcpPort))
                using (var message = new MailMessage(new MailAddress(SenderEMail, SenderName), new MailAddress(_TestEMail.Text)))
                {
                    // With anonymous access the client keeps its default of no credentials.
                    if (!AllowAnonymousAccess)
                        client.Credentials = new NetworkCredential(UserName, Password);
                    // Subject and body carry the same localized test text.
                    message.Subject = WPF.Localization.SmtpControl.EMailTestText;
                    message.Body = WPF.Localization.SmtpControl.EMailTestText;
                    client.Send(message);
                }
                MessageBox.Show("OK", "Test", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Test", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
