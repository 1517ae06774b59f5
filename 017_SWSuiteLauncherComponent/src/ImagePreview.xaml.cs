/*
 * A DevExpress window holding the bitmap to show in its Preview dependency property, reached
 * through the CLR wrapper below.
 */
using DevExpress.Xpf.Core;
using System.Windows;

namespace SWSuite.LauncherComponent
{
    /// <summary>
    /// Shows a file's preview image at its own size.
    /// </summary>
    public partial class ImagePreview : DXWindow
    {
        /// <summary>
        /// Registered with a null default, so Preview stays null until set; bindings write through
        /// SetValue and skip the wrapper's setter.
        /// </summary>
        public static readonly DependencyProperty PreviewProperty =
             DependencyProperty.Register("Preview", typeof(System.Drawing.Bitmap), typeof(ImagePreview),
                new PropertyMetadata(null)
                );

        public ImagePreview()
        {
            InitializeComponent();
        }

        public System.Drawing.Bitmap Preview
        {
            get { return (System.Drawing.Bitmap)GetValue(PreviewProperty); }
            set { SetValue(PreviewProperty, value); }
        }
    }
}
