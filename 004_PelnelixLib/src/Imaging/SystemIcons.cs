/*
 * Looks up a shell icon for a file extension such as ".doc" and returns it as a Bitmap or as PNG
 * bytes. Types is a table built from HKEY_CLASSES_ROOT on first read: each extension key's default
 * value names a file type, and that type's DefaultIcon value (a "file,index" string) is stored
 * under the lowercased extension. GetIcon reads that string and GetEmbeddedIconInfo splits it.
 * ExtractIconFromFile then loads the icon through shell32 and copies it to a managed Icon, and
 * GetArrayIcon encodes GetIcon's result as PNG.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Pelnelix.Lib.Imaging
{
    //Secret idea, item in "Types" property 
    //HashTable("extension type", "IconFile.DLL"/"IconFile.EXE")
    //extension type = ".doc"
    //IconFile.DLL/EXE with index icon (very useful)
    public class SystemIcons
    { 
    	/// <summary>
    	/// ANSI entry point. It returns a native icon handle that the caller must free with
    	/// DestroyIcon, zero when the file has no icon at that index, or 1 when the file is not an
    	/// executable, library or icon file.
    	/// </summary>
    	[DllImport("shell32.dll", EntryPoint = "ExtractIconA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
    	private static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);

    	[DllImport("user32.dll", SetLastError = true)]
    	private static extern bool DestroyIcon(IntPtr hIcon);

    	
        private static System.Collections.Hashtable _Types;
        /// <summary>
        /// Keys are lowercased registry names that keep their leading dot, such as ".doc"; values
        /// are icon location strings with quotes removed. The first read runs the registry scan.
        /// </summary>
        public static System.Collections.Hashtable Types
        {
            get
            {
                if (_Types == null)
                    FillFileTypeAndIcon();
                return _Types;
            }
        }


    	public static System.Drawing.Bitmap GetIcon(string fileType)
    	{
    		// A missing key yields null from the Hashtable, which Convert.ToString turns into an
    		// empty string, so unknown types return null. The lookup key keeps its dot, so "doc"
    		// does not match ".doc".
    		string _ico = Convert.ToString(Types[fileType.Trim().ToLower()]);
    		if (string.IsNullOrEmpty(_ico))
    			return null;
    		else
    			using (System.Drawing.Icon _icon = ExtractIconFromFile(_ico))
    				return _icon == null ? null : _icon.ToBitmap();
    	}

    	public static byte[] GetArrayIcon(string fileType)
    	{
    		byte[] _result = null;

    		// A type without an icon gives null.
    		Bitmap _bit = GetIcon(fileType);
    		if (_bit == null)
    			return null;

    		MemoryStream _ms = new MemoryStream();
    		_bit.Save(_ms, ImageFormat.Png);
    		if (_ms.Length > 0)
    		{
    			_result = new byte[_ms.Length];
    			// Only the first Length bytes are copied, because GetBuffer can return an array
    			// larger than the data written.
    			System.Buffer.BlockCopy(_ms.GetBuffer(), 0, _result, 0, _result.Length);
    		}
    		return _result;
    	}
    	
    	protected struct EmbeddedIconInfo {
    	   public string FileName;
    	   public int IconIndex;
    	}

    	/// <summary>
    	/// Extract icon file and icon index from a file string
    	/// </summary>
    	/// <param name="fileAndParam"></param>
    	/// <returns></returns>
    	protected static EmbeddedIconInfo GetEmbeddedIconInfo(string fileAndParam)
    	{
    		 EmbeddedIconInfo _embedIcon = new EmbeddedIconInfo();
    		if (string.IsNullOrEmpty(fileAndParam))
    			return _embedIcon;


    		string _fileName = string.Empty;
    		int _iconIndex = 0;
    		string _iconIndexString = string.Empty;

    		// Splits at the first comma: "C:\app.exe,3" gives file "C:\app.exe" and index 3. With
    		// no comma, or a comma at position 0, the whole string is taken as the file name and
    		// the index stays 0.
    		int _commaIndex = fileAndParam.IndexOf(",");
    		if (_commaIndex > 0)
    		{
    			_fileName = fileAndParam.Substring(0, _commaIndex);
    			_iconIndexString = fileAndParam.Substring(_commaIndex + 1);
    		}
    		else
    			_fileName = fileAndParam;

    		if (!string.IsNullOrEmpty(_iconIndexString))
    		{
    			// Int32.Parse throws FormatException on text that is not an integer, so a
    			// malformed index makes GetIcon throw.
    			_iconIndex = System.Int32.Parse(_iconIndexString);
    			// In the registry, negative values are resource ids rather than positions; here
    			// they are passed on, except -1, which falls back to the first icon.
    			if (_iconIndex == -1)
    				_iconIndex = 0; // enforce non-negative values
    		}

    		_embedIcon.FileName = _fileName;
    		_embedIcon.IconIndex = _iconIndex;

    		return _embedIcon;
    	}

    	protected static System.Drawing.Icon ExtractIconFromFile(string fileAndParam)
    	{
    		EmbeddedIconInfo _embedIcon = GetEmbeddedIconInfo(fileAndParam);
    		// get the HICON
    		IntPtr _hIcon = ExtractIcon(0, _embedIcon.FileName,_embedIcon.IconIndex);
    		// Both zero and 1 mean no usable icon, per the ExtractIcon return values above.
    		if (_hIcon == IntPtr.Zero || _hIcon == (IntPtr)1)
    			return null;
    		// create a managed Icon owning a copy of the handle, then release the original
    		try
    		{
    			return (System.Drawing.Icon)System.Drawing.Icon.FromHandle(_hIcon).Clone();
    		}
    		finally
    		{
    			DestroyIcon(_hIcon);
    		}
    	}

        protected static void FillFileTypeAndIcon()
        {
            try
            {
                //Retreive from register
                RegistryKey _mainReg = Microsoft.Win32.Registry.ClassesRoot;
                string[] _subKeysName = _mainReg.GetSubKeyNames();

                //Create hasttable
                _Types = new System.Collections.Hashtable();

                foreach (string item in _subKeysName)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        continue;
                    }

                    int _pIndex = item.IndexOf(".");
                    // Only subkeys whose names begin with a dot are extension keys; file type keys
                    // and other names are skipped.
                    if (_pIndex != 0)
                    {
                        continue;
                    }
                    //Retreive from register
                    RegistryKey _extensionReg = _mainReg.OpenSubKey(item);
                    if (_extensionReg == null)
                    {
                        continue;
                    }

                    object _file = _extensionReg.GetValue("");
                    if (_file == null)
                    {
                        continue;
                    }

                    // The extension key's default value names a file type key, and that key's
                    // DefaultIcon subkey holds the icon location.
                    string _typePath = _file.ToString() + @"\DefaultIcon";
                    //Retreive from register
                    RegistryKey _typeReg = _mainReg.OpenSubKey(_typePath);
                    if (_typeReg != null)
                    {
                        object _ico = _typeReg.GetValue("");
                        if (_ico != null)
                        {
                            string _icon = _ico.ToString().Replace("\"", "");
                            _Types.Add(item.Trim().ToLower(), _icon);
                        }
                        _typeReg.Close();
                    }
                    _extensionReg.Close();
                }

                _mainReg.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
