/*
 * Turns a file name into a small WPF image of the icon Windows shows for its extension, for use as
 * a one-way binding converter. Convert takes the extension and checks the static cache keyed by
 * its upper-case form. On a miss, GetIconForExtension walks HKEY_CLASSES_ROOT to an icon resource
 * and extracts it with ExtractIconEx, and ToImageSource turns the GDI icon into a WPF image. The
 * four static icon properties reuse Convert with dummy file names, so they share the same cache.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SWSuite.LauncherComponent.Converters
{
    public class SystemIconConverter: IValueConverter
    {

        /// <summary>
        /// Shared by every instance and every static icon property; keys are upper-case extensions
        /// such as ".SLDPRT", values are whatever ToImageSource produced for them.
        /// </summary>
        public static Dictionary<string,System.Windows.Media.ImageSource> CachedImages { get; private set; }

        /// <summary>
        /// Each access builds a throwaway converter and converts a dummy name; "noname.sldprt"
        /// yields extension ".sldprt", so after the first call the image comes from the cache entry
        /// ".SLDPRT". The three properties below work the same way.
        /// </summary>
        public static System.Windows.Media.ImageSource SolidWorksPartIcon
        {
            get
            {
                SystemIconConverter cnv = new SystemIconConverter();
                return cnv.Convert("noname.sldprt", null, null, null) as System.Windows.Media.ImageSource ; ;
            }
        }

        public static System.Windows.Media.ImageSource SolidWorksAssemblyIcon
        {
            get
            {
                SystemIconConverter cnv = new SystemIconConverter();
                return cnv.Convert("noname.sldasm", null, null, null) as System.Windows.Media.ImageSource; ;
            }
        }

        public static System.Windows.Media.ImageSource SolidWorksDrawingIcon
        {
            get
            {
                SystemIconConverter cnv = new SystemIconConverter();
                return cnv.Convert("noname.slddrw", null, null, null) as System.Windows.Media.ImageSource; ;
            }
        }

        public static System.Windows.Media.ImageSource NonCadIcon
        {
            get
            {
                SystemIconConverter cnv = new SystemIconConverter();
                return cnv.Convert("noname.htm", null, null, null) as System.Windows.Media.ImageSource; ;
            }
        }


        static SystemIconConverter()
        {
            CachedImages = new Dictionary<string, System.Windows.Media.ImageSource>();
        }

        public enum ShellIconSize : int { LargeIcon = 0, SmallIcon = 1 }

        [DllImport("Shell32.dll")]
        public static extern int ExtractIconEx(string libName, int iconIndex, IntPtr[] largeIcon, IntPtr[] smallIcon, uint nIcons);


        /// <summary>
        /// Follows the registry chain from extension to icon: the extension key's default value
        /// names a class key. That key's DefaultIcon default value, or else the one under
        /// CLSID\{its CLSID default}\DefaultIcon, holds "path,index". Returns null when any key on
        /// that chain is absent or no icon is extracted; a non-numeric index makes int.Parse throw
        /// to the caller.
        /// </summary>
        public static System.Drawing.Icon GetIconForExtension(string extension, ShellIconSize size)
        {
            //Look in Classes Root for the extension
            var extensionRegistryKey = Registry.ClassesRoot.OpenSubKey(extension);
            if (extensionRegistryKey == null)
            {
                return null;
            }

            //Get the Default value for this extension.  This will be in our "logically named key"
            var logicallyNamedKeyForExtension = System.Convert.ToString(extensionRegistryKey.GetValue(null));
            var logicallyNamedKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(logicallyNamedKeyForExtension);
            if (logicallyNamedKey == null)
            {
                return null;
            }

            //Look for a "Default Icon" key.
            var defaultIconKey = logicallyNamedKey.OpenSubKey("DefaultIcon");
            if (defaultIconKey == null)
            {
                //If we don't have a Default Icon key, then look for a CLSID key, and from there, get an
                //Icon path
                var clsidKey = logicallyNamedKey.OpenSubKey("CLSID");
                if (clsidKey == null)
                {
                    return null;
                }
                var classIdKey = System.Convert.ToString(clsidKey.GetValue(null));
                var defaultIconKeyPath = @"CLSID\" + classIdKey + @"\DefaultIcon";
                defaultIconKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(defaultIconKeyPath);
                if (defaultIconKey == null)
                {
                    return null;
                }
            }

            //Get the icon descriptor from the default icon key
            var iconDescriptor = System.Convert.ToString(defaultIconKey.GetValue(null));
            // A descriptor such as "shell32.dll,3" splits into path "shell32.dll" and index 3;
            // with no comma the index stays 0.
            var iconPath = iconDescriptor.Split(',');
            var iconIndex = 0;

            if (iconPath.Length > 1)
            {
                iconIndex = int.Parse(iconPath[1]);
            }

            var iconDllPath = iconPath[0];
            var iconArray = new IntPtr[1];

            // Only the array for the requested size is passed and the other is null, and one icon
            // is asked for; a return value above 0 means iconArray[0] holds an icon handle.
            if (System.Convert.ToInt32(ExtractIconEx(iconDllPath, iconIndex, size == SystemIconConverter.ShellIconSize.LargeIcon ? iconArray : null, size == SystemIconConverter.ShellIconSize.SmallIcon ? iconArray : null, 1)) > 0)
            {
                return System.Drawing.Icon.FromHandle(iconArray[0]);
            }

            return null;

        }

        /// <summary>
        /// Draws the icon into a GDI+ bitmap, copies its HBITMAP into a WPF BitmapSource and then
        /// frees the HBITMAP with DeleteObject; any exception, including the Win32Exception raised
        /// when freeing fails, makes the method return null.
        /// </summary>
        public static System.Windows.Media.ImageSource ToImageSource(System.Drawing.Icon icon)
        {
            try
            {
                var bitmap = icon.ToBitmap();
                IntPtr hBitmap = bitmap.GetHbitmap();

                System.Windows.Media.ImageSource bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        hBitmap,
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());

                //Delete the HBitmap, we're done with it
                if (!DeleteObject(hBitmap))
                {
                    throw new Win32Exception();
                }
                return bitmapSource;
            }
            catch(System.Exception)
            {
                return null;
            }
        }

        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// parameter is parsed but not used. A null or extension-less value yields an empty key.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int retValue = 0;
            if (parameter != null)
            {
                retValue = System.Convert.ToInt32(parameter);
            }
            string extension = value as string ;

            // Path.GetExtension returns null for a null value, so the ?? keeps the cache key a
            // non-null string.
            string extensionUpper = System.IO.Path.GetExtension(extension) ?? string.Empty;

            if (CachedImages.ContainsKey(extensionUpper.ToUpper()))
                return CachedImages[extensionUpper.ToUpper()];

            try
            {
                // A null value reaches OpenSubKey with a null name, which throws; the catch below
                // turns that into the generic image.
                var convertedIcon = GetIconForExtension(Path.GetExtension(extension),SystemIconConverter.ShellIconSize.SmallIcon);
                if (convertedIcon != null)
                {
                    var convertedImage = ToImageSource(convertedIcon);
                    // Only successful registry lookups are cached; for extensions without an icon
                    // the fallback image is rebuilt and the registry searched again on every call.
                    CachedImages.Add(extensionUpper.ToUpper(), convertedImage);
                    return convertedImage;
                }
                else
                    return new BitmapImage(new Uri("/ArchiveCommander;component/Images/generic_16.png", System.UriKind.RelativeOrAbsolute));

            }
            catch
            {
                return new BitmapImage(new Uri("/ArchiveCommander;component/Images/generic_16.png", System.UriKind.RelativeOrAbsolute));
            }

        }

        /// <summary>
        /// One-way converter: nothing converts back, so null is always returned.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
