/*
 * Stores a form's window state, position and size under a key in HKEY_CURRENT_USER, plus extra
 * named values passed in a Hashtable. SaveSizeAndPosition writes the values WindowState, X, Y,
 * Width and Height, and LoadSizeAndPosition reads them back from the same keyPath. Position, size
 * and the extra values are written and restored only when the window state is Normal. Load returns
 * false and leaves the form untouched when the key does not exist.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Pelnelix.Lib.WindowsFormsExtensions
{
    public static class WindowsFormsUtility
    {
        public static bool LoadSizeAndPosition(this Form form, string keyPath,
            Hashtable otherKeys = null)
        {
            bool loaded = false;
            loaded = false;
            RegistryKey rk = null;
            FormWindowState fWS = FormWindowState.Normal;
            int x, y, w, h;
            x = y = w = h = 0;
            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, false);
                if (rk != null)
                {
                    // Save stores the state as a DWORD, which comes back as an int and unboxes
                    // into the enum; a value of another registry type makes this cast throw.
                    fWS = (FormWindowState) rk.GetValue("WindowState", Convert.ToInt32(form.WindowState));
                    if (fWS == FormWindowState.Normal)
                    {
                        // Manual start position makes the form keep the Location set here instead
                        // of having it replaced when the form is shown.
                        form.StartPosition = FormStartPosition.Manual;
                        x = Convert.ToInt32(rk.GetValue("X", form.Location.X));
                        y = Convert.ToInt32(rk.GetValue("Y", form.Location.Y));
                        form.Location = new Point(x, y);
                        w = Convert.ToInt32(rk.GetValue("Width", form.Size.Width));
                        h = Convert.ToInt32(rk.GetValue("Height", form.Size.Height));
                        // Size and the extra values are applied only when both stored dimensions
                        // are positive.
                        if (w > 0 & h > 0)
                        {
                            form.Size = new Size(w, h);
                            if (otherKeys != null)
                            {
                                // The keys are copied to an array because assigning otherKeys[k]
                                // while enumerating Keys would invalidate the enumerator. Every
                                // key must be a string, or the cast throws.
                                foreach (var k in otherKeys.Keys.Cast<string>().ToArray())
                                    otherKeys[k] = rk.GetValue(k, otherKeys[k]);
                            }
                        }
                    }
                    // Maximized and minimized states are applied without touching location or
                    // size.
                    form.WindowState = fWS;
                    loaded = true;
                }
            }
            finally
            {
                if (rk != null) rk.Close();
            }
            return loaded;
        }

        /// <summary>
        /// Saves to the same key and value names that LoadSizeAndPosition reads.
        /// </summary>
        public static void SaveSizeAndPosition(this Form form, string keyPath,
            Hashtable otherKeys = null)
        {
            RegistryKey rk = null;
            try
            {
                // A minimized form is restored to Normal first, so the saved state is never
                // Minimized and its Normal bounds are stored.
                if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
                // CreateSubKey opens the key for writing, creating it if it does not exist.
                rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath);
                if (rk != null)
                {
                    rk.SetValue("WindowState", Convert.ToInt32(form.WindowState));
                    if (form.WindowState == FormWindowState.Normal)
                    {
                        rk.SetValue("X", form.Location.X);
                        rk.SetValue("Y", form.Location.Y);
                        rk.SetValue("Width", form.Size.Width);
                        rk.SetValue("Height", form.Size.Height);
                        if (otherKeys != null)
                        {
                            foreach (var k in otherKeys.Keys.Cast<string>().ToArray())
                                rk.SetValue(k, otherKeys[k]);
                        }
                    }
                }
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }
    }
}
