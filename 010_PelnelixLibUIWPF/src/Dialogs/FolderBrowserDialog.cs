namespace Pelnelix.Lib.UI.WPF.Dialogs
{
    /// <summary>
    /// Folder picker with the WPF dialog pattern: ShowDialog gives true when a folder was chosen,
    /// and FileName holds the folder's full path (it also sets the folder shown first).
    /// </summary>
    public class FolderBrowserDialog
    {
        public string FileName { get; set; }

        public bool? ShowDialog()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                dialog.SelectedPath = FileName ?? string.Empty;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
