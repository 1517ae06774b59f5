using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SWSuite.ExportNeutralComponent.Converters
{
    /// <summary>
    /// Turns a System.Drawing bitmap into a WPF ImageSource, scaled to the square size given as the
    /// converter parameter (no parameter keeps the bitmap's own size). One-way only.
    /// </summary>
    public class IconResizerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Bitmap bmp = value as Bitmap;
            if (bmp == null)
                return null;

            if (parameter == null)
                return ImageSourceForBitmap(bmp);

            int size = System.Convert.ToInt32(parameter, CultureInfo.InvariantCulture);
            using (Bitmap resized = new Bitmap(size, size))
            {
                using (Graphics g = Graphics.FromImage(resized))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(bmp, 0, 0, size, size);
                }
                return ImageSourceForBitmap(resized);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// Copies the bitmap through a PNG stream, so the result holds no GDI handle and can be
        /// used from any thread once frozen.
        /// </summary>
        public ImageSource ImageSourceForBitmap(Bitmap bmp)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;

                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }
    }
}
