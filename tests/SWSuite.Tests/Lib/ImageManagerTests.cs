/*
 * Exercises the image helpers on a solid blue 100x50 bitmap: resizing to fit, cropping at the
 * center, cropping or padding to a new aspect ratio, and saving as PNG. The expected sizes follow
 * from the source's 2:1 ratio. The pixel checks show where the fill colour and the source pixels
 * land after padding.
 */
using System;
using System.Drawing;
using System.IO;
using Pelnelix.Lib.Imaging;
using Pelnelix.Lib.Objects;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class ImageManagerTests
    {
        private static Bitmap Blue(int w, int h)
        {
            var bmp = new Bitmap(w, h);
            using (var g = Graphics.FromImage(bmp))
                g.Clear(Color.Blue);
            return bmp;
        }

        [Fact]
        public void ResizesCropsPadsAndSaves()
        {
            using (Bitmap src = Blue(100, 50))
            {
                // Fitting 100x50 into 40x40 scales by the limiting width factor 0.4, which gives
                // 40x20 with the ratio kept.
                Assert.Equal(new Size(40, 20), ImageManager.ResizeTo(new Size(40, 40), src, true).Size);
                Assert.Equal(new Size(20, 10), ImageManager.CropCenter(src, new Size(20, 10)).Size);
                // For ratio 1.0 the longer side is cut to the shorter one: 100x50 becomes 50x50.
                Assert.Equal(new Size(50, 50), ImageManager.CropNewRatio(src, 1.0).Size);

                // Padding grows the shorter side instead, so the height goes from 50 to 100. The
                // source covers (50,50) and the added area at (1,1) takes the fill colour.
                Bitmap padded = ImageManager.FillNewRatio(src, 1.0, Color.Red);
                Assert.Equal(new Size(100, 100), padded.Size);
                Assert.Equal(Color.Red.ToArgb(), padded.GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), padded.GetPixel(50, 50).ToArgb());

                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
                try
                {
                    src.CompressToPngAndSave(path);
                    // The saved PNG reloads with the original 100x50 size.
                    using (var loaded = new Bitmap(path))
                        Assert.Equal(new Size(100, 50), loaded.Size);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void ImagesThatAlreadyFitAreNotEnlargedAndCropsMustFit()
        {
            using (Bitmap src = Blue(100, 50))
            {
                // With the flag set, an image already inside the bounds comes back as the same
                // instance. With it cleared, the image is stretched to exactly 200x200.
                Assert.Same(src, ImageManager.ResizeTo(new Size(200, 200), src, true));
                Assert.Equal(new Size(200, 200), ImageManager.ResizeTo(new Size(200, 200), src, false).Size);
                // A crop wider than the source (120 against 100) throws. Assert.Throws needs the
                // exact type Exception, not a subclass.
                Assert.Throws<Exception>(() => ImageManager.CropCenter(src, new Size(120, 10)));
            }
        }
    }
}
