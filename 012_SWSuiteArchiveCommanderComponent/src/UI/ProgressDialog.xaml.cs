/*
 * Modal download window that fetches the newest installer for a fixed product code from a remote
 * update service. On Loaded it builds an UpdatableSoftwareUtility from the suite's credentials and
 * starts an asynchronous update check. The check's completion handler picks the highest version
 * and either starts an asynchronous download or, when the file is already on disk, finishes at
 * once. Progress, completion, abort and error events are marshalled through Dispatcher.Invoke and
 * either update the DownloadProgress dependency property or close the window. After the dialog
 * returns, callers read DownloadComplete and DownloadedFileName, which are set only on success.
 */
using DevExpress.Xpf.Core;
using Pelnelix.Lib.SoftwareUpdate;
using Pelnelix.Lib.SoftwareUpdate.EArgs;
using Pelnelix.Lib.SoftwareUpdate.NetworkService5;
using SWSuite.ArchiveCommanderComponent.Localization;
using SWSuite.ArchiveCommanderComponent.Properties;
using SWSuite.Interfaces;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;

namespace SWSuite.ArchiveCommanderComponent.UI
{
    /// <summary>
    /// Logica di interazione per ProgressDialog.xaml
    /// </summary>
    public partial class ProgressDialog : DXWindow
    {
        #region Private Fields

        /// <summary>
        /// Product code sent to the update check on load; it goes through Guid.Parse, so it must
        /// remain a valid Guid string.
        /// </summary>
        private const string ARCHIVE_COMMANDER_UPDATE_CODE = "6e257d54-edf6-4dc5-9a72-f62c8a1be4f8";

        /// <summary>
        /// Created in DXWindow_Loaded and null until the window has loaded.
        /// </summary>
        private UpdatableSoftwareUtility _UpdateUtil;
        /// <summary>
        /// Set only after the update check finds a version; Cancel_Click does nothing while it is
        /// null.
        /// </summary>
        private DownloadUpdateInfo _DownloadUpdateInfo;
        private ISWSuite _Suite;

        #endregion Private Fields

        #region Public Fields

        /// <summary>
        /// Bindable progress value starting at 0; progress events feed it e.Percentage, and both
        /// success paths set it to 100.
        /// </summary>
        public static readonly DependencyProperty DownloadProgressProperty =
            DependencyProperty.Register("DownloadProgress", typeof(double),
                typeof(ProgressDialog),
                new PropertyMetadata((double)0));

        #endregion Public Fields

        #region Public Constructors

        public ProgressDialog(ISWSuite suite)
        {
            InitializeComponent();
            _Suite = suite;
        }

        #endregion Public Constructors

        #region Public Properties

        public double DownloadProgress
        {
            get { return (double)GetValue(DownloadProgressProperty); }
            set { SetValue(DownloadProgressProperty, value); }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Binding for streamed MTOM transfers; 2147483647 equals Int32.MaxValue, so the message
        /// size and reader quotas are effectively unbounded, apart from a nesting depth of 128.
        /// </summary>
        public static Binding GetStreamingServiceBinding()
        {
            return new BasicHttpBinding
            {
                MessageEncoding = WSMessageEncoding.Mtom,
                TransferMode = TransferMode.Streamed,
                MaxBufferPoolSize = 2147483647,
                MaxReceivedMessageSize = 2147483647,
                ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas() { MaxDepth = 128, MaxStringContentLength = Int32.MaxValue, MaxArrayLength = Int32.MaxValue, MaxBytesPerRead = Int32.MaxValue, MaxNameTableCharCount = Int32.MaxValue }
            };
        }

        public static EndpointAddress GetStreamingServiceEndPoint()
        {
            // The stored address is concatenated, not path-combined, so it must end with a slash:
            // a base of B/ yields B/Network.WCF.Streaming/.
            return new EndpointAddress(Settings.Default.UpdateServiceAddress + "Network.WCF.Streaming/");
        }

        /// <summary>
        /// Endpoint handed to UpdatableSoftwareUtility on load, built from the same base address as
        /// the streaming endpoint.
        /// </summary>
        public static EndpointAddress GetServiceEndPoint()
        {
            return new EndpointAddress(Settings.Default.UpdateServiceAddress + "Network.WCF7/");
        }

        /// <summary>
        /// Buffered counterpart of the streaming binding with the same quotas; this binding is the
        /// one passed to the update check.
        /// </summary>
        public static System.ServiceModel.Channels.Binding GetServiceBinding()
        {
            return new BasicHttpBinding()
            {
                MaxBufferPoolSize = 2147483647,
                MaxReceivedMessageSize = 2147483647,
                ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas() { MaxDepth = 128, MaxStringContentLength = Int32.MaxValue, MaxArrayLength = Int32.MaxValue, MaxBytesPerRead = Int32.MaxValue, MaxNameTableCharCount = Int32.MaxValue }
            };
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// A failed check shows the error and closes, so the dialog returns with DownloadComplete
        /// still false.
        /// </summary>
        private void UpdatableSoftwareUtility_CheckForUpdatesError(object sender, UpdateInfoErrorArgs e)
        {
            try
            {
                // Handlers marshal onto the window's dispatcher before touching the UI, and any
                // exception from that call, such as one raised after the window is gone, is
                // swallowed.
                Dispatcher.Invoke(() =>
                {
                    DXMessageBox.Show(this, Strings.ErrorDownloadInfo, Strings.ErrorDownload, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                });
            }
            catch { }
        }

        private void UpdatableSoftwareUtility_CheckForUpdatesComplete(object sender, UpdateInfoArgs e)
        {
            // An empty result and a null pick both end in the same error-and-close path as a
            // failed check.
            if (e.UpdateInfo.Count > 0)
            {
                // Picks the entry with the highest Version.
                NMProductUpdateInfo updateInfo = e.UpdateInfo.OrderByDescending(x => x.Version).FirstOrDefault();
                if (updateInfo != null)
                {
                    // The download object reports whether the file is already present locally.
                    _DownloadUpdateInfo = _UpdateUtil.GetDownloadObject(updateInfo);
                    if (!_DownloadUpdateInfo.AlreadyDownloaded)
                    {
                        // Handlers are attached before StartDownloadAsync so that events raised as
                        // soon as the download starts are received.
                        _DownloadUpdateInfo.DownloadProgress += DownloadUpdateInfo_DownloadProgress;
                        _DownloadUpdateInfo.DownloadAborted += DownloadUpdateInfo_DownloadAborted;
                        _DownloadUpdateInfo.DownloadComplete += DownloadUpdateInfo_DownloadComplete;
                        _DownloadUpdateInfo.DownloadError += DownloadUpdateInfo_DownloadError;
                        _DownloadUpdateInfo.StartDownloadAsync(true);
                    }
                    else
                    {
                        try
                        {
                            Dispatcher.Invoke(() =>
                            {
                                // When the file is already downloaded, the window finishes as if a
                                // download had just completed and uses the stored path.
                                DownloadProgress = 100;
                                DownloadComplete = true;
                                DownloadedFileName = _DownloadUpdateInfo.AlreadyDownloadedPath;    
                                this.Close();
                            });
                        }
                        catch { }
                    }
                }
                else
                {
                    try
                    {
                        Dispatcher.Invoke(() =>
                        {
                            DXMessageBox.Show(this, Strings.ErrorDownloadInfo, Strings.ErrorDownload, MessageBoxButton.OK, MessageBoxImage.Error);
                            this.Close();
                        });
                    }
                    catch { }
                }
            }
            else
            {
                try
                {
                    Dispatcher.Invoke(() =>
                    {
                        DXMessageBox.Show(this, Strings.ErrorDownloadInfo, Strings.ErrorDownload, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.Close();
                    });
                }
                catch { }
            }
        }

        /// <summary>
        /// A download failure follows the same path as a failed check, and no file name is set.
        /// </summary>
        private void DownloadUpdateInfo_DownloadError(object sender, DownloadErrorArgs e)
        {
            try
            {
                Dispatcher.Invoke(() =>
                {
                    DXMessageBox.Show(this, Strings.ErrorDownloadInfo, Strings.ErrorDownload, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                });
            }
            catch { }
        }

        private void DownloadUpdateInfo_DownloadComplete(object sender, DownloadCompleteArgs e)
        {
            try
            {
                Dispatcher.Invoke(() =>
                {
                    DownloadProgress = 100;
                    DownloadComplete = true;
                    // The file name comes from the completion arguments; callers start this path
                    // as the installer.
                    DownloadedFileName = e.NewFileName;
                    this.Close();
                });
            }
            catch { }
        }

        /// <summary>
        /// An abort, normally requested through Cancel_Click, only closes the window and leaves
        /// DownloadComplete false.
        /// </summary>
        private void DownloadUpdateInfo_DownloadAborted(object sender, DownloadAbortedArgs e)
        {
            try
            {
                Dispatcher.Invoke(() =>
                {
                    this.Close();
                });
            }
            catch { }
        }

        private void DownloadUpdateInfo_DownloadProgress(object sender, DownloadProgressArgs e)
        {
            try
            {
                Dispatcher.Invoke(() =>
                {
                    // Each progress event copies e.Percentage into the bound property on the UI
                    // thread.
                    DownloadProgress = e.Percentage;
                });
            }
            catch { }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation, then requests cancellation; the window closes only when the
            // DownloadAborted event arrives, and before a download object exists the click has no
            // effect.
            if (_DownloadUpdateInfo != null && DXMessageBox.Show(this, Strings.AbortQuestion, Strings.Abort, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                _DownloadUpdateInfo.Cancel();
        }

        #endregion Private Methods

        /// <summary>
        /// Set to true only by the two success paths; it stays false after any error or abort.
        /// </summary>
        public bool DownloadComplete { get; private set; }

        public string DownloadedFileName { get; private set; }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var autenticationData = _Suite.GetAuthData();
            // Missing auth data passes a null user name and password instead of throwing.
            _UpdateUtil = new UpdatableSoftwareUtility(autenticationData?.UserName, autenticationData?.Password, GetServiceBinding(), GetServiceEndPoint());
            _UpdateUtil.CheckForUpdatesComplete += UpdatableSoftwareUtility_CheckForUpdatesComplete;
            _UpdateUtil.CheckForUpdatesError += UpdatableSoftwareUtility_CheckForUpdatesError;
            // Starts the asynchronous check; its results arrive in the two handlers attached just
            // above, which are hooked up before the call.
            _UpdateUtil.StartCheckForUpdatesAsync(Guid.Parse(ARCHIVE_COMMANDER_UPDATE_CODE), "20000101", UpdateType.FullOnly);
        }
    }
}
