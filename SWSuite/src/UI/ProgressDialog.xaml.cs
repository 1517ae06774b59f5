/*
 * The job starts when the window has loaded: a background thread calls the callback with this
 * dialog, and the job drives the display through the Set and Add methods. Each of these queues its
 * change on the window's dispatcher with BeginInvoke, so they can be called from the worker and
 * return without waiting. Cancelling only sets StopPending for the job to read; the thread is
 * never stopped. When the job returns or throws, JobCompleted runs on the UI thread to enable
 * Close and, with AutoClose, close on success; until then the window refuses to close.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using SWSuite.Interfaces;

namespace SWSuite.UI
{
    /// <summary>
    /// Runs a job on a worker thread while showing its titles, percentage, log and custom UI, with a
    /// cancel command when the job allows it.
    /// </summary>
    public partial class ProgressDialog : Window, ISWSuiteProgressDialog
    {
        private readonly ISWSuiteProgressDialogCallBack _CallBack;
        /// <summary>
        /// True from Loaded until JobCompleted; OnClosing reads it to refuse closing.
        /// </summary>
        private bool _Running;
        /// <summary>
        /// Written on the worker before JobCompleted is queued, and read after the window closes.
        /// </summary>
        private bool? _Result;

        public ProgressDialog(object state, bool indeterminate, bool autoClose, bool canCancel,
            ISWSuiteProgressDialogCallBack callBack, string primaryTitle, string secondaryTitle,
            FrameworkElement customUI, string customUITitle)
        {
            InitializeComponent();
            State = state;
            IsInderminate = indeterminate;
            AutoClose = autoClose;
            CanCancel = canCancel;
            CustomUI = customUI;
            _CallBack = callBack;
            PrimaryTitleText.Text = primaryTitle;
            SecondaryTitleText.Text = secondaryTitle;
            Progress.IsIndeterminate = indeterminate;
            CancelButton.Visibility = canCancel ? Visibility.Visible : Visibility.Collapsed;
            if (customUI != null)
            {
                CustomUIBox.Header = customUITitle;
                CustomUIContent.Content = customUI;
                CustomUIBox.Visibility = Visibility.Visible;
            }
            Loaded += ProgressDialog_Loaded;
        }

        public Dispatcher DispatcherObj { get { return Dispatcher; } }

        public FrameworkElement CustomUI { get; private set; }

        public bool StopPending { get; private set; }

        public bool AutoClose { get; private set; }

        public bool CanCancel { get; private set; }

        public bool IsInderminate { get; private set; }

        public object State { get; private set; }

        /// <summary>
        /// Null when the job completed, true when it was cancelled, false when it failed.
        /// </summary>
        public new bool? ShowDialog()
        {
            // Blocks until the window closes, which cannot happen while the job runs, so the
            // result is set by then.
            base.ShowDialog();
            return _Result;
        }

        public void SetPercentage(double percentage)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                Progress.Value = percentage;
                // The value is rounded to whole numbers, e.g. 42.6 shows "43 %"; an indeterminate
                // job shows no text.
                PercentageText.Text = IsInderminate ? "" : $"{percentage:0} %";
            }));
        }

        public void SetPrimaryTitle(string title)
        {
            Dispatcher.BeginInvoke(new Action(() => PrimaryTitleText.Text = title));
        }

        public void SetSecondaryTitle(string title)
        {
            Dispatcher.BeginInvoke(new Action(() => SecondaryTitleText.Text = title));
        }

        public void AddLogEntry(string log, ISWSuiteProgressDialogLogEntryType type)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var item = new ListBoxItem() { Content = log };
                if (type == ISWSuiteProgressDialogLogEntryType.Warning)
                    item.Foreground = Brushes.DarkOrange;
                else if (type == ISWSuiteProgressDialogLogEntryType.Error)
                    item.Foreground = Brushes.Red;
                LogList.Items.Add(item);
                // Keeps the newest entry visible.
                LogList.ScrollIntoView(item);
            }));
        }

        private void ProgressDialog_Loaded(object sender, RoutedEventArgs e)
        {
            _Running = true;
            var worker = new Thread(() =>
            {
                try
                {
                    _CallBack(this);
                    // A job that returns normally after a cancel request counts as cancelled
                    // (true); otherwise as completed (null).
                    _Result = StopPending ? (bool?)true : null;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                    _Result = false;
                    // The message is queued before JobCompleted, so it is already in the log when
                    // Close is enabled.
                    AddLogEntry(ex.Message, ISWSuiteProgressDialogLogEntryType.Error);
                }
                Dispatcher.BeginInvoke(new Action(JobCompleted));
            });
            // The job runs in a single-threaded apartment, which WPF objects need, and as a
            // background thread so it does not keep the process alive.
            worker.SetApartmentState(ApartmentState.STA);
            worker.IsBackground = true;
            worker.Start();
        }

        private void JobCompleted()
        {
            _Running = false;
            CancelButton.IsEnabled = false;
            CloseButton.IsEnabled = true;
            // A completed job with a percentage is shown at 100; a cancelled or failed one keeps
            // its last value.
            if (!IsInderminate && _Result == null)
                SetPercentage(100);
            Progress.IsIndeterminate = false;
            // A cancelled or failed job leaves the window open so its log can be read.
            if (AutoClose && _Result == null)
                Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // The button is disabled so only one request is made; the job goes on until it checks
            // StopPending.
            StopPending = true;
            CancelButton.IsEnabled = false;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // While the job runs, closing the window asks it to stop instead.
            if (_Running)
            {
                // Without CanCancel, closing does nothing until the job ends.
                e.Cancel = true;
                if (CanCancel)
                    StopPending = true;
            }
            base.OnClosing(e);
        }
    }
}
