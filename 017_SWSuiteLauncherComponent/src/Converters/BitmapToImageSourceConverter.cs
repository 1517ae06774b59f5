/*
 * Converts a System.Drawing bitmap to a frozen WPF BitmapImage and returns null for any other
 * value.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace SWSuite.LauncherComponent.Converters
{
    /// <summary>
    /// Shows a System.Drawing bitmap (a preview) in a WPF Image: the bitmap is copied through a PNG
    /// stream. One-way only.
    /// </summary>
    public class BitmapToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Bitmap bmp = value as Bitmap;
            if (bmp == null)
                return null;

            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream at its end, so it is rewound before WPF reads it.
                ms.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad reads all the data during EndInit, before the using block disposes the
                // stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                // A frozen image cannot be changed and can be used from any thread.
                image.Freeze();
                return image;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
