// Stand-in for DevExpress.Xpf.Bars.BarButtonItem: a command item that shows as a menu item or a button.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Xpf.Bars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>
    /// ItemClickEventArgs carries nothing in this stub, whereas DevExpress's gives the clicked Item
    /// and its Link.
    /// </summary>
    public class ItemClickEventArgs : RoutedEventArgs
    {
    }

    public class BarButtonItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty ShowKeyGestureProperty =
            DependencyProperty.Register("ShowKeyGesture", typeof(bool), typeof(BarButtonItem), new PropertyMetadata(false));

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public ImageSource Glyph
        {
            get { return (ImageSource)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        public bool ShowKeyGesture
        {
            get { return (bool)GetValue(ShowKeyGestureProperty); }
            set { SetValue(ShowKeyGestureProperty, value); }
        }

        public event ItemClickEventHandler ItemClick;

        private void OnItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        internal MenuItem CreateMenuItem()
        {
            MenuItem item = new MenuItem { Header = Content, Command = Command, ToolTip = ToolTip };
            if (!ShowKeyGesture)
            {
                item.InputGestureText = string.Empty;
            }
            if (Glyph != null)
            {
                item.Icon = new Image { Source = Glyph, Width = 16, Height = 16 };
            }
            item.Click += (s, e) => OnItemClick();
            return item;
        }

        internal Button CreateButton()
        {
            Button button = new Button { Content = Content, Command = Command, ToolTip = ToolTip, Margin = new Thickness(2) };
            button.Click += (s, e) => OnItemClick();
            return button;
        }
    }
}
