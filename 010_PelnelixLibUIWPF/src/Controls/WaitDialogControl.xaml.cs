/*
 * Shows a wait dialog with titles, progress and an abort button while caller-supplied work runs on
 * a separate STA thread. Start stores the action and its arguments and launches the thread.
 * ThreadProc runs the action, reports any exception through Error, and then raises Finish, both on
 * the UI thread through the dispatcher. The action receives this control, so it can call
 * SetProgressValue and MessageBox, which block the worker until the UI thread has run them. It can
 * also poll AbortSignal.
 */
using System.Windows;
using System.Windows.Threading;
using Pelnelix.Lib.UI.WPF.Exceptions;
using Pelnelix.Lib.UI.WPF.Localization;

namespace Pelnelix.Lib.UI.WPF.Controls
{
    using System;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for WaitDialogControl.xaml
    /// </summary>
    public partial class WaitDialogControl
    {
        /// <summary>
        /// These fields hold the work and its arguments between Start and ThreadProc.
        /// </summary>
        private Action<WaitDialogControl, object,  EventArgs> _Action;
        private object _Sender;
        private EventArgs _E;

        /// <summary>
        /// Error and Finish are raised through Dispatcher.Invoke and Abort from the button click,
        /// so all three run on the UI thread.
        /// </summary>
        public event EventHandler<WaitDialogErrorEventArgs> Error;
        public event EventHandler<EventArgs> Finish;
        public event EventHandler<EventArgs> Abort;

        public static readonly DependencyProperty CanAbortProperty = DependencyProperty.Register("CanAbort", typeof(bool), typeof(WaitDialogControl), new PropertyMetadata(false));
        public static readonly DependencyProperty DisplayProgressProperty = DependencyProperty.Register("DisplayProgress", typeof(bool), typeof(WaitDialogControl), new PropertyMetadata(false));
        public static readonly DependencyProperty CancelLabelProperty = DependencyProperty.Register("CancelLabel", typeof(string), typeof(WaitDialogControl), new PropertyMetadata(Localization.WaitDialogControl.Cancel));
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(int), typeof(WaitDialogControl), new PropertyMetadata(0));
        /// <summary>
        /// By default, progress runs from 0 to 100.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int), typeof(WaitDialogControl), new PropertyMetadata(100));
        public static readonly DependencyProperty CurrentValueProperty = DependencyProperty.Register("CurrentValue", typeof(int), typeof(WaitDialogControl), new PropertyMetadata(0));
        public static readonly DependencyProperty MainTitleProperty = DependencyProperty.Register("MainTitle", typeof(string), typeof(WaitDialogControl), new PropertyMetadata("Titolo principale"));
        public static readonly DependencyProperty SecondaryTitleProperty = DependencyProperty.Register("SecondaryTitle", typeof(string), typeof(WaitDialogControl), new PropertyMetadata("Titolo secondario"));
        /// <summary>
        /// Start resets this to false and only SetAbortSignal sets it to true. Clicking abort just
        /// raises Abort, so a handler must call SetAbortSignal, and the action must check it to
        /// stop early.
        /// </summary>
        public bool AbortSignal { get; private set; }

        public bool CanAbort
        {
            get { return (bool)GetValue(CanAbortProperty); }
            set { SetValue(CanAbortProperty, value); }
        }

        public bool DisplayProgress
        {
            get { return (bool)GetValue(DisplayProgressProperty); }
            set { SetValue(DisplayProgressProperty, value); }
        }

        public string CancelLabel
        {
            get { return (string)GetValue(CancelLabelProperty); }
            set { SetValue(CancelLabelProperty, value); }
        }

        public int MinValue
        {
            get { return (int)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public int CurrentValue
        {
            get { return (int)GetValue(CurrentValueProperty); }
            set { SetValue(CurrentValueProperty, value); }
        }

        public string MainTitle
        {
            get { return (string)GetValue(MainTitleProperty); }
            set { SetValue(MainTitleProperty, value); }
        }

        public string SecondaryTitle
        {
            get { return (string)GetValue(SecondaryTitleProperty); }
            set { SetValue(SecondaryTitleProperty, value); }
        }

        public WaitDialogControl()
        {
            InitializeComponent();
        }

        private void btnAbort_Click(object sender, RoutedEventArgs e)
        {
            // The click already arrives on the UI thread, so Invoke runs RaiseAbort right away.
            Dispatcher.Invoke(new Action(RaiseAbort));
        }

        private void RaiseAbort()
        {
            if (Abort != null)
                Abort(this, new EventArgs());
        }

        public void Start(Action<WaitDialogControl, object, EventArgs> action, object sender, EventArgs e)
        {
            InitializeComponent();
            _Action = action;
            _E = e;
            _Sender = sender;
            AbortSignal = false;
            // The worker is a foreground thread, so an action still running keeps the process
            // alive.
            var t = new System.Threading.Thread(ThreadProc);
            // STA lets the action use components that need a single-threaded apartment.
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
        }

        public void SetAbortSignal()
        {
            AbortSignal = true;
        }

        /// <summary>
        /// Shows the box on the UI thread and blocks the calling worker until the user answers,
        /// then returns the choice.
        /// </summary>
        public MessageBoxResult MessageBox(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return (MessageBoxResult)Dispatcher.Invoke(new Func<string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult>(MsgBox), text, caption, button, image);
        }

        private MessageBoxResult MsgBox(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return System.Windows.MessageBox.Show(text, caption, button, image);
        }

        /// <summary>
        /// The inner catch turns an exception from the action into an Error event. The finally
        /// raises Finish after that, and also when no action was set.
        /// </summary>
        private void ThreadProc()
        {
            try
            {
                if (_Action != null)
                {
                    try
                    {
                        _Action(this, _Sender, _E);
                    }
                    catch (Exception ex)
                    {
                        Dispatcher.Invoke(new Action<Exception>(RaiseErrorEvent), ex);
                    }
                }
            }
            finally
            {
                Dispatcher.Invoke(new Action(RaiseFinishedEvent));
            }
        }

        private void RaiseErrorEvent(Exception ex)
        {
            if (Error != null)
                Error(this, new WaitDialogErrorEventArgs { Ex = ex });
        }

        private void RaiseFinishedEvent()
        {
            if (Finish != null)
                Finish(this, new EventArgs());
        }

        /// <summary>
        /// The arguments are passed to SetProgressValueDel in that method's parameter order:
        /// percentage, description, main title, secondary title.
        /// </summary>
        public void SetProgressValue(int percentage, string mainTitle, string secondaryTitle, string progressChangeDescr)
        {
            Dispatcher.Invoke(new Action<int, string, string, string>(this.SetProgressValueDel), percentage, progressChangeDescr, mainTitle, secondaryTitle);
        }

        private void SetProgressValueDel(int percentage, string progressChangeDescr, string mainTitle, string secTitle)
        {
            // The percentage is stored without clamping to MinValue or MaxValue.
            this.CurrentValue = percentage;
            this.labelStatus.Text = progressChangeDescr;
            this.MainTitle = mainTitle;
            this.SecondaryTitle = secTitle;
        }
    }
}
