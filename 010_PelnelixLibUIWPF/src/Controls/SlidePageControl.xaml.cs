/*
 * Hosts any object as InnerControl together with a Title string; both are plain dependency
 * properties so XAML can bind them, and Title falls back to "Slider page" when unset.
 */
using System.Windows;
using System.Windows.Controls;

namespace Pelnelix.Lib.UI.WPF.Controls
{
    public partial class SlidePageControl : UserControl
    {
        /// <summary>
        /// Typed as object so it accepts any content, from a control to a view model; the default
        /// is null.
        /// </summary>
        public static readonly DependencyProperty InnerControlProperty = DependencyProperty.Register("InnerControl", typeof(object), typeof(SlidePageControl),
                                new UIPropertyMetadata(null));

        public object InnerControl
        {
            get { return GetValue(InnerControlProperty); }
            set { SetValue(InnerControlProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(SlidePageControl),
                                new PropertyMetadata("Slider page"));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public SlidePageControl()
        {
            InitializeComponent();
        }
    }
}
