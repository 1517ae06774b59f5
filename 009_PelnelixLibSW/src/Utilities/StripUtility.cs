using Pelnelix.Lib.Imaging;
using Pelnelix.Lib.Objects;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace Pelnelix.Lib.SW.Utilities
{
    /// <summary>
    /// Joins square images side by side into one horizontal strip with a transparent background.
    /// </summary>
    public class StripUtility
    {
        /// <summary>
        /// Compone degli png e gli compone in un'unica immagine png
        /// </summary>
        /// <param name="sizeInPixel">La Size di una singola immagine</param>
        /// <param name="destinationPath">Output</param>
        /// <param name="stripImages">Lista di png</param>
        public static void ComposeStrip(int sizeInPixel, string destinationPath, params string[] stripImages)
        {
            using (var bmp = ComposeStrip(sizeInPixel, stripImages))
            {
                bmp.CompressToPngAndSave(destinationPath);
            }
        }

        /// <summary>
        /// Compone degli png e gli compone in un'unica immagine png
        /// </summary>
        /// <param name="sizeInPixel">La Size di una singola immagine</param>
        /// <param name="destinationPath">Output</param>
        /// <param name="stripImages">Lista di png</param>
        public static void ComposeStrip(int sizeInPixel, string destinationPath, params Bitmap[] stripImages)
        {
            using (var bmp = ComposeStrip(sizeInPixel, stripImages))
            {
                bmp.CompressToPngAndSave(destinationPath);
            }
        }

        /// <summary>
        /// Compone degli png e gli compone in un'unica immagine png
        /// </summary>
        /// <param name="sizeInPixel">La Size di una singola immagine</param>
        /// <param name="stripImages">Lista di png</param>
        public static Bitmap ComposeStrip(int sizeInPixel, params string[] stripImages)
        {
            // Loaded files are disposed after composing, so the result does not keep them locked.
            List<Bitmap> bmpStripImages = new List<Bitmap>();
            foreach (var currenStrip in stripImages)
                bmpStripImages.Add((Bitmap)Image.FromFile(currenStrip));

            Bitmap bmpResp = ComposeStrip(sizeInPixel, bmpStripImages.ToArray());

            //Rilascio la memoria di codici non gestiti
            foreach (var delImg in bmpStripImages)
                delImg.Dispose();

            return bmpResp;
        }

        /// <summary>
        /// Compone degli png e gli compone in un'unica immagine png
        /// </summary>
        /// <param name="sizeInPixel">La Size di una singola immagine</param>
        /// <param name="stripImages">Lista di png</param>
        public static Bitmap ComposeStrip(int sizeInPixel, params Bitmap[] stripImages)
        {
            // The strip is sizeInPixel times the image count wide and one image tall, e.g. 3
            // images at 16 px give 48x16.
            Bitmap bmpStrip = new Bitmap(sizeInPixel * stripImages.Length, sizeInPixel, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmpStrip))
            {
                // An empty array gives zero width, and the Bitmap constructor throws.
                g.FillRectangle(Brushes.Transparent, new RectangleF(0, 0, sizeInPixel * stripImages.Length, sizeInPixel));
                for (int i = 0; i < stripImages.Length; i++)
                {
                    // Each image is resized to a square cell before drawing at x = i *
                    // sizeInPixel.
                    using (Bitmap toAdd = ImageManager.ResizeTo(new Size(sizeInPixel, sizeInPixel), stripImages[i], true))
                        g.DrawImage(toAdd, new PointF(i * sizeInPixel, 0));
                }
            }

            return bmpStrip;
        }
    }
}
