/*
 * Shows a bindable Password as a masked text field (_Txt) and swaps in the real password box
 * (_Pdw) only while the user edits. Focusing _Txt hides it and focuses _Pdw. When _Pdw loses
 * focus, its content is copied into Password, the bubbling PasswordChanged event is raised if the
 * value differs, and the control switches back. Any change to Password, whether from a binding or
 * from these handlers, runs RestoreVisibility, which redraws the mask or the placeholder and
 * empties _Pdw. The flags _SuspendFocus and _PasswordChanged carry state between the focus, key
 * and change handlers.
 */
using BindablePasswordControlLoc = Pelnelix.Lib.UI.WPF.Localization.BindablePasswordControl;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Pelnelix.Lib.UI.WPF.Controls
{
    public partial class BindablePasswordControl : UserControl
    {
        /// <summary>
        /// RestoreVisibility hides the reset area only while this is true, and _Txt_GotFocus shows
        /// it only while this is true.
        /// </summary>
        public static readonly DependencyProperty DisplayPasswordResetButtonProperty = DependencyProperty.Register("DisplayPasswordResetButton", typeof(bool), typeof(BindablePasswordControl), new PropertyMetadata(true));

        public bool DisplayPasswordResetButton
        {
            get { return (bool)GetValue(DisplayPasswordResetButtonProperty); }
            set { SetValue(DisplayPasswordResetButtonProperty, value); }
        }

        public static readonly DependencyProperty ResetPasswordToolTipProperty = DependencyProperty.Register("ResetPasswordToolTip", typeof(string), typeof(BindablePasswordControl), new PropertyMetadata(BindablePasswordControlLoc.ResetPassword));

        public string ResetPasswordToolTip
        {
            get { return (string)GetValue(ResetPasswordToolTipProperty); }
            set { SetValue(ResetPasswordToolTipProperty, value); }
        }

        public static readonly DependencyProperty NotSetPlaceHolderProperty = DependencyProperty.Register("NotSetPlaceHolder", typeof(string), typeof(BindablePasswordControl), new PropertyMetadata(BindablePasswordControlLoc.NotSet, new PropertyChangedCallback(NotSetPlaceHolderChanged)));

        public string NotSetPlaceHolder
        {
            get { return (string)GetValue(NotSetPlaceHolderProperty); }
            set { SetValue(NotSetPlaceHolderProperty, value); }
        }

        /// <summary>
        /// Writes the new placeholder straight into _Txt. The default value raises no change
        /// callback, so the constructor sets the initial text itself.
        /// </summary>
        private static void NotSetPlaceHolderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as BindablePasswordControl;
            ctrl._Txt.Text = (string)e.NewValue;
        }

        public static readonly RoutedEvent PasswordChangedEvent = EventManager.RegisterRoutedEvent("PasswordChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BindablePasswordControl));

        /// <summary>
        /// The default null counts as not set, because RestoreVisibility treats null and empty
        /// alike and shows the placeholder.
        /// </summary>
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(BindablePasswordControl),
                                                    new PropertyMetadata(null, new PropertyChangedCallback(PasswordPropertyChangedCallBack)));

        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public event RoutedEventHandler PasswordChanged
        {
            add { AddHandler(PasswordChangedEvent, value); }
            remove { RemoveHandler(PasswordChangedEvent, value); }
        }

        /// <summary>
        /// Skips exactly one _Txt GotFocus: the one caused by _Txt.Focus() at the end of
        /// _Pdw_LostFocus. Without it, returning focus to the mask would reopen the password box at
        /// once.
        /// </summary>
        private bool _SuspendFocus { get; set; }



        /// <summary>
        /// True once the user edits _Pdw since the last commit; both commit paths read it so that
        /// an untouched box does not overwrite Password.
        /// </summary>
        private bool _PasswordChanged { get; set; }

        private static void PasswordPropertyChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as BindablePasswordControl;
            ctrl.RestoreVisibility();
        }

        public BindablePasswordControl()
        {
            InitializeComponent();
            _SuspendFocus = false;
            _PasswordChanged = false;
            _Txt.Text = this.NotSetPlaceHolder;
        }

        private void _Txt_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!_SuspendFocus)
            {
                _SuspendFocus = true;
                _Txt.Visibility = Visibility.Hidden;
                _Pdw.Visibility = Visibility.Visible;
                _Pdw.Focus();
                // The reset area appears only when a password already exists (null means not set).
                if (this.Password != null && this.DisplayPasswordResetButton)
                {
                    _resetGrid.Visibility = Visibility.Visible;
                }
            }
            else
                _SuspendFocus = false;
        }

        private void _Pdw_LostFocus(object sender, RoutedEventArgs e)
        {
            _SuspendFocus = true;
            if (_PasswordChanged)
            {
                // Commits and raises PasswordChanged only when the text really differs, so editing
                // back to the old value raises nothing.
                if (this.Password != _Pdw.Password)
                {
                    this.Password = _Pdw.Password;
                    this.RaiseEvent(new RoutedEventArgs(PasswordChangedEvent, this));
                }

            }

            _PasswordChanged = false;
            RestoreVisibility();
            _Txt.Focus();
        }

        private void RestoreVisibility()
        {
            // Example: Password "abc" yields three copies of the localized Hidden string, so the
            // mask length matches the password length; null or "" shows the placeholder dimmed and
            // oblique instead.
            if (!(string.IsNullOrEmpty(this.Password)))
            {
                string pwdPlaceHolder = "";
                for (int i = 0; i < Password.Length; i++)
                {
                    pwdPlaceHolder += BindablePasswordControlLoc.Hidden;
                }
                _Txt.Text = pwdPlaceHolder;
                _Txt.FontStyle = System.Windows.FontStyles.Normal;
                _Txt.Opacity = 1.0;
            }
            else
            {
                _Txt.Text = this.NotSetPlaceHolder;
                _Txt.FontStyle = System.Windows.FontStyles.Oblique;
                _Txt.Opacity = 0.5;
            }

            // Emptying _Pdw means the real text is held only in Password between edits.
            _Pdw.Password = string.Empty;
            _Pdw.Visibility = Visibility.Hidden;

            if (this.DisplayPasswordResetButton)
                _resetGrid.Visibility = Visibility.Hidden;

            _Txt.Visibility = Visibility.Visible;

        }

        private void _Pdw_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _PasswordChanged = true;
        }

        private void _resetGrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Marks a pending change so that the next commit from _Pdw writes the cleared box into
            // Password.
            _Pdw.Password = null;
            _PasswordChanged = true;
            RestoreVisibility();
        }


        private void _Pdw_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits without raising PasswordChanged; setting Password still runs
            // RestoreVisibility through the property callback, which hides and empties _Pdw.
            if (e.Key == Key.Return)
            {
                if (_PasswordChanged)
                {
                    if (this.Password != _Pdw.Password)
                        this.Password = _Pdw.Password;
                    _PasswordChanged = false;
                }
            }
        }


    }
}
