/*
 * Turns a file path bound in XAML into the small shell icon registered for its extension. Convert
 * takes the extension, and GetIconForExtension walks HKEY_CLASSES_ROOT to a DefaultIcon entry and
 * extracts one icon with ExtractIconEx. ToImageSource then copies that icon into a WPF
 * BitmapSource through a GDI bitmap. A missing registry key or a failed extraction yields null.
 * The converter is one-way, and ConvertBack returns null.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Pelnelix.Lib.UI.WPF.Converters
{
    public class SystemIconConverter : System.Windows.Data.IValueConverter
    {
        private enum ShellIconSize : int
        {
            LargeIcon = 0,
            SmallIcon = 1
        }

        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("Shell32.dll")]
        private static extern int ExtractIconEx(string libName, int iconIndex, IntPtr[] largeIcon, IntPtr[] smallIcon, uint nIcons);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The extension key's default value (for a key such as ".txt") names a class key. That
        /// class's DefaultIcon subkey holds the icon location; failing that, CLSID\&lt;its
        /// CLSID&gt;\DefaultIcon does.
        /// </summary>
        private Icon GetIconForExtension(string extension, ShellIconSize size)
        {
            var regTopLevel = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension);

            if (regTopLevel == null)
                return null;

            var typeName = System.Convert.ToString(regTopLevel.GetValue(null));

            var regIconLevel = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(typeName);
            if (regIconLevel == null)
                return null;

            var regDefaultIconLevel = regIconLevel.OpenSubKey("DefaultIcon");
            if (regDefaultIconLevel == null)
            {
                var regClsidLevel = regIconLevel.OpenSubKey("CLSID");
                if (regClsidLevel == null) return null;
                var defaultIconGuid = @"CLSID\" + System.Convert.ToString(regClsidLevel.GetValue(null)) + @"\DefaultIcon";
                regDefaultIconLevel = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(defaultIconGuid);
            }

            if (regDefaultIconLevel == null)
                return null;

            // The location has the form "file,index": "C:\x\lib.dll,3" yields file C:\x\lib.dll
            // and index 3. With no comma the index is 0, and a non-numeric index makes int.Parse
            // throw.
            var iconPath = System.Convert.ToString(regDefaultIconLevel.GetValue(null)).Split(',');
            var iconIndex = iconPath.Length > 1 ? int.Parse(iconPath[1]) : 0;
            // A one-slot buffer passed as either the large or the small output, with the other
            // left null, and a request for one icon; a positive return means the slot holds a
            // handle.
            var sIcons = new[] { IntPtr.Zero };

            var readIconCount = ExtractIconEx(iconPath[0],
                iconIndex, size == ShellIconSize.LargeIcon ? sIcons : null,
                size == ShellIconSize.SmallIcon ? sIcons : null, 1);

            // The icon handle from ExtractIconEx is wrapped here and destroyed by Convert once
            // the image has been made.
            if (readIconCount > 0)
                return Icon.FromHandle(sIcons[0]);

            return null;
        }

        private ImageSource ToImageSource(Icon icon)
        {
            var bitmap = icon.ToBitmap();
            // GetHbitmap creates a separate GDI bitmap that CreateBitmapSourceFromHBitmap copies,
            // so it can be deleted at once. A failed delete throws with the Win32 last error.
            var hBitmap = bitmap.GetHbitmap();

            var wpfBitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            if (!DeleteObject(hBitmap))
            {
                throw new Win32Exception();
            }

            return wpfBitmap;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int desiredSize = 32;

            if (parameter != null)
                desiredSize = System.Convert.ToInt32(parameter);

            var docPath = value as string;

            if (!string.IsNullOrWhiteSpace(docPath))
            {
                var docExt = Path.GetExtension(docPath);
                var icon = GetIconForExtension(docExt, ShellIconSize.SmallIcon);
                if (icon != null)
                {
                    try
                    {
                        return ToImageSource(icon);
                    }
                    finally
                    {
                        // Runs even when ToImageSource throws, so both the native handle and its
                        // wrapper are released.
                        DestroyIcon(icon.Handle);
                        icon.Dispose();
                    }
                }

                return null;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
