namespace Pelnelix.Lib.UI.WPF.Dialogs
{
    /// <summary>
    /// Folder picker with the WPF dialog convention: ShowDialog returns true when a folder was
    /// chosen, and FileName then holds its full path.
    /// </summary>
    public class FolderBrowserDialog
    {
        public string FileName { get; set; }

        public bool? ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (!string.IsNullOrEmpty(FileName))
                    dialog.SelectedPath = FileName;

                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;

                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
