using System.Drawing;
using System.Windows.Forms;

namespace Pelnelix.Lib.DM
{
    /// <summary>
    /// Converts the OLE picture objects returned by the Document Manager into images.
    /// </summary>
    internal class PictureDispConverter : AxHost
    {
        private PictureDispConverter() : base("") { }

        /// <summary>
        /// Returns the image held by an OLE picture (IPictureDisp); an object that already is an
        /// image is returned as it is.
        /// </summary>
        public static Image PictureDispToImage(object pictureDisp)
        {
            if (pictureDisp is Image image) return image;
            return GetPictureFromIPicture(pictureDisp);
        }
    }
}
