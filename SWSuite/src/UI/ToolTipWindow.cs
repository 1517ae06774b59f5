/*
 * Builds a non-resizable WPF help window that stacks a bold wrapped title, an optional thumbnail,
 * the wrapped description and an optional hyperlink. The window sizes itself to that content, up
 * to 420 pixels wide. ToImageSource turns the GDI+ Bitmap thumbnail into a WPF BitmapImage by
 * writing it to memory as PNG and decoding it again. Clicking the link passes its address to
 * Process.Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;

namespace SWSuite.UI
{
    /// <summary>
    /// A small window like the "Help tooltip": title, picture (at most 100x100), description and link.
    /// </summary>
    public class ToolTipWindow : Window
    {
        public ToolTipWindow(string title, string description, string linkText, string linkUri, Bitmap thumb)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            MaxWidth = 420;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            // CenterOwner centres the window over its Owner, so the caller has to set Owner before
            // showing it.
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var panel = new StackPanel() { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock() { Text = title, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
            if (thumb != null)
            {
                // MaxWidth and MaxHeight cap the picture at 100 by 100 device-independent pixels,
                // and UniformToFill keeps the aspect ratio, cropping instead of stretching.
                panel.Children.Add(new System.Windows.Controls.Image() { Source = ToImageSource(thumb), MaxWidth = 100, MaxHeight = 100, Stretch = System.Windows.Media.Stretch.UniformToFill, Margin = new Thickness(0, 8, 0, 0) });
            }
            panel.Children.Add(new TextBlock() { Text = description, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 0) });
            if (!string.IsNullOrEmpty(linkUri))
            {
                // With no link text the address itself is shown; new Uri throws for a relative or
                // malformed linkUri, so the constructor fails on such input.
                var link = new Hyperlink(new Run(string.IsNullOrEmpty(linkText) ? linkUri : linkText)) { NavigateUri = new Uri(linkUri) };
                link.RequestNavigate += (sender, args) => Process.Start(args.Uri.ToString());
                panel.Children.Add(new TextBlock(link) { Margin = new Thickness(0, 8, 0, 0) });
            }
            Content = panel;
        }

        internal static BitmapImage ToImageSource(Bitmap bitmap)
        {
            var stream = new MemoryStream();
            bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            // Rewinding is needed because Save leaves the position at the end, where decoding
            // would find no data.
            stream.Position = 0;
            var ret = new BitmapImage();
            ret.BeginInit();
            ret.StreamSource = stream;
            // OnLoad decodes the whole image during EndInit, so the returned image does not read
            // the stream later.
            ret.CacheOption = BitmapCacheOption.OnLoad;
            ret.EndInit();
            return ret;
        }
    }
}
