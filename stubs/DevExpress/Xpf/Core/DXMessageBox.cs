// Stand-in for DevExpress.Xpf.Core.DXMessageBox: shows WPF's MessageBox and returns its answer.
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public static class DXMessageBox
    {
        /// <summary>
        /// This stub shows the standard WPF MessageBox, where DevExpress shows its own themed
        /// dialog.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon);
        }

        public static MessageBoxResult Show(FrameworkElement owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            Window window = owner as Window ?? (owner != null ? Window.GetWindow(owner) : null);
            if (window == null)
            {
                return MessageBox.Show(messageBoxText, caption, button, icon);
            }
            return MessageBox.Show(window, messageBoxText, caption, button, icon);
        }
    }
}
