using System;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Text;

namespace Pelnelix.Lib.Imaging
{
    /// <summary>
    /// Static helpers over System.Drawing bitmaps. Methods that return a Bitmap may return a new
    /// image, a clone, or the very instance passed in, so callers must check identity before
    /// disposing the source.
    /// </summary>
    public class ImageManager
    {
        #region Size & Ratio

        /// <summary>
        /// Return ratio of image
        /// </summary>
        /// <param name="img">Image for check ratio</param>
        /// <returns></returns>
        public static double GetRatio(System.Drawing.Image img)
        {
            // Width divided by height; a 1920x1080 image gives about 1.778. A zero height yields
            // infinity or NaN rather than an exception, because the division is in double.
            return Convert.ToDouble(img.Width) / Convert.ToDouble(img.Height);
        }

        /// <summary>
        /// Return ratio of size
        /// </summary>
        /// <param name="s">Size for check ratio</param>
        /// <returns></returns>
        public static double GetRatio(System.Drawing.Size s)
        {
            // Same rule as the image overload, so a Size and an Image with equal dimensions
            // compare equal in ResizeTo.
            return Convert.ToDouble(s.Width) / Convert.ToDouble(s.Height);
        }

        #endregion

        #region Border

        /// <summary>
        /// Draw Border with height = borderSize and color border
        /// </summary>
        /// <param name="originalImage">Image origin</param>
        /// <param name="borderSize">Height of border</param>
        /// <param name="color">Color border</param>
        /// <returns></returns>
        /// <remarks>Function is very slow, use Graphicss for large images</remarks>
        public static void DrawBorder(Bitmap originalImage, int borderSize, Color color)
        {
            //Top and bottom
            for (int iy = 0; iy <= borderSize - 1; ++iy)
            {
                // Each pass paints one row at the top and its mirror row at the bottom.
                for (int ix = 0; ix <= originalImage.Width - 1; ++ix)
                {
                    // SetPixel throws on indexed pixel formats and when borderSize exceeds the
                    // image height, since the row index then leaves the bitmap.
                    originalImage.SetPixel(ix, iy, color);
                    originalImage.SetPixel(ix, (originalImage.Height - 1) - iy, color);
                }
            }
            //Left and right
            for (int ix = 0; ix <= borderSize - 1; ++ix)
            {
                for (int iy = 0; iy <= originalImage.Height - 1; ++iy)
                {
                    // The corners are painted twice, once by each loop. The result is the same,
                    // only slower.
                    originalImage.SetPixel(ix, iy, color);
                    originalImage.SetPixel((originalImage.Width - 1) - ix, iy, color);
                }
            }
        }

        #endregion

        #region Compress Image
        /// <summary>
        /// Returns null when no installed encoder matches the MIME type exactly. The comparison is
        /// case-sensitive.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo foundCodec = null;
            ImageCodecInfo[] _imageCodecs = ImageCodecInfo.GetImageEncoders();
            for (int ix = 0; ix <= _imageCodecs.Length - 1; ++ix)
            {
                if (_imageCodecs[ix].MimeType == mimeType)
                {
                    foundCodec = _imageCodecs[ix];
                    break;
                }
            }
            return foundCodec;
        }

        /// <summary>
        /// Ccompress image in quality is from 0to 100, and save 
        /// </summary>
        /// <param name="img">Original image</param>
        /// <param name="q">Quality (0-100) 0 (max compress), 100 (less compress)</param>
        /// <param name="fileName">File name to save</param>
        public static void CompressToJpgAndSave(Bitmap img, long q, string fileName)
        {
            long _quality = q;
            EncoderParameters _codecParams = new EncoderParameters(1);
            // The quality value must be a long. The EncoderParameter overload chosen by the
            // argument type decides how GDI+ reads it, and the JPEG codec expects 0 to 100.
            _codecParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, _quality);
            // The JPEG codec is looked up on every call. A null result reaches Save unchecked.
            ImageCodecInfo _imageCodec = GetEncoderInfo("image/jpeg");
            img.Save(fileName, _imageCodec, _codecParams);
        }

        /// <summary>
        /// Ccompress image in quality is from 0to 100, and save 
        /// </summary>
        /// <param name="img">Original image</param>
        /// <param name="q">Quality (0-100) 0 (max compress), 100 (less compress)</param>
        /// <param name="stream">File name to save</param>
        public static void CompressToJpgAndSave(Bitmap img, long q, Stream stream)
        {
            long _quality = q;
            EncoderParameters _codecParams = new EncoderParameters(1);
            // Same encoding as the file overload; the stream is left open and at its end position
            // for the caller.
            _codecParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, _quality);
            ImageCodecInfo _imageCodec = GetEncoderInfo("image/jpeg");
            img.Save(stream, _imageCodec, _codecParams);
        }

        /// <summary>
        /// Compress to a PNG file format
        /// </summary>
        /// <param name="img">Source image</param>
        /// <param name="fileName">Destination file</param>
        public static void CompressToPngAndSave(Bitmap img, string fileName)
        {
            // PNG is lossless, so no quality parameter applies.
            img.Save(fileName, ImageFormat.Png);
        }

        /// <summary>
        /// Compress to a PNG file format
        /// </summary>
        /// <param name="img">Source image</param>
        /// <param name="stream">Destination stream</param>
        public static void CompressToPngAndSave(Bitmap img, Stream stream)
        {
            img.Save(stream, ImageFormat.Png);
        }

        /// <summary>
        /// Compress to image format into destination file <remarks>Compression is default for format</remarks>
        /// </summary>
        /// <param name="img">Source image</param>
        /// <param name="fileName">Destination file</param>
        /// <param name="imageFormat">Destination format</param>
        public static void CompressAndSave(Bitmap img, string fileName, ImageFormat imageFormat)
        {
            img.Save(fileName, imageFormat);
        }

        /// <summary>
        /// Compress to image format into destination stream <remarks>Compression is default for format</remarks>
        /// </summary>
        /// <param name="img">Source image</param>
        /// <param name="stream">Destination stream</param>
        /// <param name="imageFormat">Destination format</param>
        public static void CompressAndSave(Bitmap img, Stream stream, ImageFormat imageFormat)
        {
            // The stream must be writable. Some formats, such as PNG, also need a seekable stream
            // in GDI+.
            img.Save(stream, imageFormat);
        }

        /// <summary>
        /// Return bite array of image
        /// </summary>
        /// <param name="img">Image to convert</param>
        /// <param name="q">Quality (0-100) 0 (max compress), 100 (less compress)</param>
        /// <returns></returns>
        public static byte[] GetArray(Bitmap img, long q)
        {
            // Encodes as JPEG at quality q, the same as CompressToJpgAndSave, not in the bitmap's
            // own format.
            MemoryStream _ms = new MemoryStream();
            byte[] _result = null;

            long _quality = q;
            EncoderParameters _cod = new EncoderParameters(1);
            _cod.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, _quality);
            ImageCodecInfo _codecInfo = GetEncoderInfo("image/jpeg");

            img.Save(_ms, _codecInfo, _cod);
            // An empty stream leaves the result null rather than an empty array.
            if (_ms.Length > 0)
            {
                _result = new byte[_ms.Length];
                // GetBuffer exposes the internal buffer, which can be longer than the data.
                // Copying exactly Length bytes drops the unused tail.
                Buffer.BlockCopy(_ms.GetBuffer(), 0, _result, 0, _result.Length);
            }
            return _result;
        }
        #endregion

        #region Resize
        /// <summary>
        /// Resize image to new size
        /// </summary>
        /// <param name="img">Image source</param>
        /// <param name="newSize">New size</param>
        /// <returns></returns>
        public static Bitmap ResizeImage(Bitmap img, Size newSize)
        {
            // Stretches to the exact size with no aspect correction.
            return ResizeImage(img, newSize.Width, newSize.Height);
        }

        /// <summary>
        /// Resize image to new size
        /// </summary>
        /// <param name="img">Image source</param>
        /// <param name="newWidth">New width</param>
        /// <param name="newHeight">New height</param>
        /// <returns></returns>
        public static Bitmap ResizeImage(Bitmap img, int newWidth, int newHeight)
        {
            Bitmap _result = null;
            Size _imgSize = new Size(newWidth, newHeight);
            PixelFormat _format = img.PixelFormat;
            // GDI+ cannot create a Graphics on an indexed bitmap, so indexed sources are drawn
            // onto a 24bpp canvas. This drops any palette transparency.
            if (_format.ToString().Contains("Indexed"))
            {
                _format = PixelFormat.Format24bppRgb;
            }

            // Width or height of zero or less makes the Bitmap constructor throw.
            _result = new System.Drawing.Bitmap(_imgSize.Width, _imgSize.Height, _format);


            using (Graphics _g = Graphics.FromImage(_result))
            {
                _g.SmoothingMode = SmoothingMode.AntiAlias;
                // Bicubic sampling together with the half-pixel offset gives smoother edges, at a
                // higher cost for large images.
                _g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                _g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                _g.DrawImage(img, new Rectangle(new Point(0, 0), _imgSize));
            }

            return _result;


        }
        #endregion



        /// <summary>
        /// Returns if is necessary adjust width, height or both
        /// </summary>
        /// <param name="src">Source Image</param>
        /// <param name="dest">Destination Image</param>
        /// <returns></returns>
        private static AdjustmentType GetAdjustType(System.Drawing.Image src, System.Drawing.Image dest)
        {
            // Compares pixel dimensions only; resolution is ignored.
            return GetAdjustType(new Size(src.Width, src.Height), new Size(dest.Width, dest.Height));
        }

        /// <summary>
        /// Returns if is necessary adjust width, height or both
        /// </summary>
        /// <param name="src">Source Size</param>
        /// <param name="dest">Destination Size</param>
        /// <returns></returns>
        private static AdjustmentType GetAdjustType(Size src, Size dest)
        {
            // Both means the source is larger than the destination on both axes. None means it
            // already fits, so ResizeTo never enlarges when keeping the ratio.
            if (src.Height > dest.Height & src.Width > dest.Width)
                return AdjustmentType.Both;
            else if (src.Height <= dest.Height & src.Width <= dest.Width)
                return AdjustmentType.None;
            else if (src.Height > dest.Height & src.Width <= dest.Width)
                return AdjustmentType.Height;
            else
                return AdjustmentType.Width;
        }

        /// <summary>
        /// Apply transparency to image
        /// </summary>
        /// <param name="origImage">Image source</param>
        /// <param name="alfa">Transparency param (valid 0 to 100 percent)</param>
        /// <returns></returns>
        public static Bitmap ApplyTransparency(System.Drawing.Bitmap origImage, int alfa)
        {
            // The new 32bpp ARGB canvas starts fully transparent, so the scaled alpha of the
            // source shows through.
            System.Drawing.Bitmap _img = new System.Drawing.Bitmap(origImage.Width, origImage.Height);

            using (System.Drawing.Graphics _g = System.Drawing.Graphics.FromImage(_img))
            {
                System.Drawing.Imaging.ColorMatrix _matrix = new System.Drawing.Imaging.ColorMatrix();
                // Matrix33 scales the alpha channel: alfa 40 multiplies each pixel's alpha by 0.4.
                // Values outside 0 to 100 are not clamped.
                _matrix.Matrix33 = alfa / 100.0f;
                System.Drawing.Imaging.ImageAttributes _imageAttributes = new System.Drawing.Imaging.ImageAttributes();
                _imageAttributes.SetColorMatrix(_matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                _g.DrawImage(origImage, new System.Drawing.Rectangle(0, 0, origImage.Width, origImage.Height), 0, 0, origImage.Width, origImage.Height, GraphicsUnit.Pixel, _imageAttributes);
            }

            return _img;
        }

        /// <summary>
        /// Resize image to new size and mantain ratio
        /// </summary>
        /// <param name="newSize">newSize New size of image</param>
        /// <param name="origImage">origImage Image</param>
        /// <param name="mantainAspectRatio">mantainAspectRatio Mantain or not aspec ratio</param>
        /// <returns></returns>
        public static Bitmap ResizeTo(Size newSize, System.Drawing.Bitmap origImage, bool mantainAspectRatio)
        {
            if (mantainAspectRatio)
            {
                //Get type of ajustment
                AdjustmentType _type = GetAdjustType(origImage.Size, newSize);

                // The ratio of the source decides which side is pinned to the target; the other
                // side is derived from it and truncated.
                double _origRatio = GetRatio(origImage);
                int _w = 0, _h = 0;
                if (_type == AdjustmentType.Width)
                {
                    _w = newSize.Width;
                    // Only the width exceeds the target, so the width is pinned. Example: 1000x500
                    // into 800x600 gives 800x400.
                    _h = Convert.ToInt32(Math.Truncate(_w / _origRatio));
                }
                else if (_type == AdjustmentType.Height)
                {
                    _h = newSize.Height;
                    // Only the height exceeds the target. Example: 500x1000 into 600x800 gives
                    // 400x800.
                    _w = Convert.ToInt32(Math.Truncate(_h * _origRatio));
                }
                else if (_type == AdjustmentType.Both)
                {
                    double _ratio = GetRatio(newSize);
                    // Exact double equality; ratios that differ only by rounding take the else
                    // branch, where truncation still gives nearly the same size.
                    if (_ratio == _origRatio)
                    {
                        _w = newSize.Width;
                        _h = newSize.Height;
                    }
                    else
                    {
                        // The target is relatively wider than the source, so the height limits.
                        // Example: 2000x1000 into 1600x400 gives 800x400.
                        if (_ratio > _origRatio)
                        {
                            _h = newSize.Height;
                            _w = Convert.ToInt32(Math.Truncate(_h * _origRatio));
                        }
                        else
                        {
                            _w = newSize.Width;
                            _h = Convert.ToInt32(Math.Truncate(_w / _origRatio));
                        }

                    }
                }
                else
                    return origImage;

                // The derived side can truncate to 0 for extreme ratios, which makes the Bitmap
                // constructor throw.
                return ResizeImage(origImage, _w, _h);
            }
            else
            {
                return ResizeImage(origImage, newSize.Width, newSize.Height);
            }
        }

        /// <summary>
        /// Resize image to new size and mantain ratio
        /// </summary>
        /// <param name="newHeight">newHeight New height</param>
        /// <param name="newWidth">newWidth New width</param>
        /// <param name="origImage">origImage Image</param>
        /// <param name="mantainAspectRatio">mantainAspectRatio Mantain or not aspec ratio</param>
        /// <returns></returns>
        public static Bitmap ResizeTo(int newHeight, int newWidth, System.Drawing.Bitmap origImage, bool mantainAspectRatio)
        {
            return ResizeTo(new Size(newWidth, newHeight), origImage, mantainAspectRatio);
        }

        #region Crop
        /// <summary>
        /// Crop image from center into a new size
        /// </summary>
        /// <param name="originalImage">Original image source</param>
        /// <param name="s">New size</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap CropCenter(System.Drawing.Bitmap originalImage, Size s)
        {
            System.Drawing.Bitmap _result = null;
            // The requested size must fit inside the image on both axes.
            if (s.Height > originalImage.Height)
                throw new Exception("Size height greater then image height");
            if (s.Width > originalImage.Width)
                throw new Exception("Size width greater then image width");

            int _x = 0, _y = 0;
            // Integer division puts the odd pixel on the right or bottom. Example: width 101
            // cropped to 50 gives x = 25.
            _x = (originalImage.Width - s.Width) / 2;
            _y = (originalImage.Height - s.Height) / 2;

            // Keeps the source pixel format, unlike the resize path.
            _result = originalImage.Clone(new Rectangle(_x, _y, s.Width, s.Height), originalImage.PixelFormat);

            return _result;
        }

        /// <summary>
        /// Crop image and change ratio (crop from center)
        /// </summary>
        /// <param name="originalImage">Image source</param>
        /// <param name="newRatio">New ratio</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap CropNewRatio(System.Drawing.Bitmap originalImage, double newRatio)
        {
            System.Drawing.Bitmap _result = null;

            //Get ratio of image origin
            double _orgr = GetRatio(originalImage);


            // A wider target keeps the full width and trims the height. Example: 1000x1000 at
            // ratio 2 crops to 1000x500.
            if (newRatio > _orgr)
            {
                int _w = originalImage.Width;
                int _h = Convert.ToInt32(Math.Truncate(Convert.ToDouble(_w) / newRatio));

                _result = CropCenter(originalImage, new Size(_w, _h));
            }
            else if (newRatio < _orgr)
            {
                // A narrower target keeps the full height and trims the width.
                int _h = originalImage.Height;
                int _w = Convert.ToInt32(Math.Truncate(Convert.ToDouble(_h) * newRatio));
                _result = CropCenter(originalImage, new Size(_w, _h));
            }
            else
                _result = (Bitmap)originalImage.Clone();


            return _result;
        }
        #endregion
        #region Fill

        /// <summary>
        /// Fill image with color and change ratio (image is on center)
        /// </summary>
        /// <param name="originalImage">Image source</param>
        /// <param name="newRatio">New ratio</param>
        /// <param name="backColor">Back color for fill image</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap FillNewRatio(System.Drawing.Bitmap originalImage, double newRatio, Color backColor)
        {
            System.Drawing.Bitmap _result = null;

            //Get ratio of image origin
            double _orgr = GetRatio(originalImage);

            int _h = 0, _w = 0;

            // Padding grows the canvas and never crops. A wider target keeps the height and
            // widens: 1000x1000 at ratio 2 gives 2000x1000.
            if (newRatio > _orgr)
            {
                _h = originalImage.Height;
                _w = Convert.ToInt32(Math.Truncate(Convert.ToDouble(_h) * newRatio));
            }
            else if (newRatio < _orgr)
            {
                _w = originalImage.Width;
                // A narrower target keeps the width and grows the height.
                _h = Convert.ToInt32(Math.Truncate(Convert.ToDouble(_w) / newRatio));
            }
            else
                _result = (Bitmap)originalImage.Clone();

            // Repeats the ratio test so the clone made for the equal case is not overwritten.
            if (newRatio != _orgr)
            {
                _result = new Bitmap(_w, _h);
                using (Graphics _g = Graphics.FromImage(_result))
                {
                    // The brush is not disposed here.
                    _g.FillRectangle(new SolidBrush(backColor), new Rectangle(0, 0, _w, _h));
                    // The image is centred, so the odd pixel of padding goes to the right or
                    // bottom.
                    _g.DrawImage(originalImage, new Rectangle(Convert.ToInt32((_w - originalImage.Width) / 2), Convert.ToInt32((_h - originalImage.Height) / 2), originalImage.Width, originalImage.Height));
                    _g.Flush();
                    _g.Save();
                }
            }



            return _result;
        }
        #endregion
        /// <summary>
        /// Apply watermark to original image
        /// </summary>
        /// <param name="originalImage">Source image</param>
        /// <param name="mark">Watermark</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap ApplyWatermark(System.Drawing.Bitmap originalImage, System.Drawing.Bitmap mark)
        {
            // Draws directly onto the caller's bitmap and returns the same instance. It fails on
            // indexed formats, and the Graphics is not disposed.
            Graphics _g = Graphics.FromImage(originalImage);

            // The mark is centred at its native size. If it is larger than the image, it gets
            // negative offsets and is clipped.
            _g.DrawImage(mark, new Rectangle(
            (originalImage.Width - mark.Width) / 2, (originalImage.Height - mark.Height) / 2, mark.Width, mark.Height
            ), 0, 0, mark.Width, mark.Height, GraphicsUnit.Pixel);

            return originalImage;
        }
    }
}

namespace Pelnelix.Lib.Imaging
{
    /// <summary>
    /// Which sides of a source image exceed the destination size
    /// </summary>
    public enum AdjustmentType
    {
        None,
        Width,
        Height,
        Both
    }
}
