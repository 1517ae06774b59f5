// Stand-in for DevExpress.Xpf.Editors.ButtonEdit and ButtonInfo: a text box for EditValue with a
// default "..." button and extra buttons beside it.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace DevExpress.Xpf.Editors
{
    public enum GlyphKind
    {
        Edit
    }

    public class ButtonInfo
    {
        public GlyphKind GlyphKind { get; set; }

        public event RoutedEventHandler Click;

        internal Button CreateButton()
        {
            // The button shows the GlyphKind name as text, where DevExpress draws a glyph.
            Button button = new Button { Content = GlyphKind.ToString(), MinWidth = 24 };
            button.Click += (s, e) => Click?.Invoke(this, e);
            return button;
        }
    }

    [ContentProperty("Buttons")]
    public class ButtonEdit : ContentControl
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register("EditValue", typeof(object), typeof(ButtonEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty AllowDefaultButtonProperty =
            DependencyProperty.Register("AllowDefaultButton", typeof(bool), typeof(ButtonEdit), new PropertyMetadata(true));

        private readonly Collection<ButtonInfo> buttons = new Collection<ButtonInfo>();

        public ButtonEdit()
        {
            Loaded += (s, e) => Build();
        }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        public bool AllowDefaultButton
        {
            get { return (bool)GetValue(AllowDefaultButtonProperty); }
            set { SetValue(AllowDefaultButtonProperty, value); }
        }

        public Collection<ButtonInfo> Buttons
        {
            get { return buttons; }
        }

        public event RoutedEventHandler DefaultButtonClick;

        private void Build()
        {
            // Buttons and AllowDefaultButton are read once, at the first load, so later changes to
            // them are not shown here, unlike DevExpress, which updates its buttons.
            if (Content != null)
            {
                return;
            }
            DockPanel panel = new DockPanel();
            if (AllowDefaultButton)
            {
                Button button = new Button { Content = "...", MinWidth = 24 };
                button.Click += (s, e) => DefaultButtonClick?.Invoke(this, e);
                DockPanel.SetDock(button, Dock.Right);
                panel.Children.Add(button);
            }
            foreach (ButtonInfo info in buttons)
            {
                Button button = info.CreateButton();
                DockPanel.SetDock(button, Dock.Right);
                panel.Children.Add(button);
            }
            TextBox text = new TextBox();
            text.SetBinding(TextBox.TextProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            panel.Children.Add(text);
            Content = panel;
        }
    }
}
