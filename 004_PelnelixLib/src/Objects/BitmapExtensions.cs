using System.Drawing;
using Pelnelix.Lib.Imaging;

namespace Pelnelix.Lib.Objects
{
    /// <summary>
    /// Extension form of the <see cref="ImageManager"/> helpers.
    /// </summary>
    public static class BitmapExtensions
    {
        public static void CompressToPngAndSave(this Bitmap img, string fileName)
        {
            ImageManager.CompressToPngAndSave(img, fileName);
        }
    }
}
