using System;
using System.Windows;
using System.Windows.Interop;

namespace Pelnelix.Lib.UI.WPF.Interop
{
    /// <summary>
    /// Shows a WPF window over an owner that may not be a WPF window: a Win32 handle, a WinForms
    /// control (the handle of its form) or a WPF control (its window). A zero handle or a control
    /// outside any window leaves the window without an owner.
    /// </summary>
    public static class FormInterop
    {
        public static bool? WPFWinShowDialog(IntPtr ownerHandle, Window window)
        {
            SetOwner(ownerHandle, window);
            return window.ShowDialog();
        }

        public static bool? WPFWinShowDialog(System.Windows.Forms.Control owner, Window window)
        {
            return WPFWinShowDialog(GetHandle(owner), window);
        }

        public static bool? WPFWinShowDialog(System.Windows.Controls.Control owner, Window window)
        {
            window.Owner = Window.GetWindow(owner);
            return window.ShowDialog();
        }

        public static void WPFWinShow(IntPtr ownerHandle, Window window)
        {
            SetOwner(ownerHandle, window);
            window.Show();
        }

        public static void WPFWinShow(System.Windows.Forms.Control owner, Window window)
        {
            WPFWinShow(GetHandle(owner), window);
        }

        public static void WPFWinShow(System.Windows.Controls.Control owner, Window window)
        {
            window.Owner = Window.GetWindow(owner);
            window.Show();
        }

        private static void SetOwner(IntPtr ownerHandle, Window window)
        {
            if (ownerHandle != IntPtr.Zero)
            {
                new WindowInteropHelper(window).Owner = ownerHandle;
            }
        }

        private static IntPtr GetHandle(System.Windows.Forms.Control owner)
        {
            System.Windows.Forms.Control form = owner.FindForm();
            return (form ?? owner).Handle;
        }
    }
}
