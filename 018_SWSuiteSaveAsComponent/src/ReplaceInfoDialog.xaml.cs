/*
 * Code-behind for the dialog in which the user picks the new file path and reviews drawings, bound
 * to a SaveAsViewModel through DataContext. The browse button opens a save-file dialog whose
 * filter depends on the current file extension. Validation errors toggle the OK button. OK sets
 * DialogResult to true only when no target file exists, or after the user confirms overwriting.
 * Every handler does nothing if DataContext is not a SaveAsViewModel.
 */
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SWSuite.SaveAsComponent.ModelView;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SWSuite.SaveAsComponent
{
    /// <summary>
    /// Interaction logic for ReplaceInfoDialog.xaml
    /// </summary>
    public partial class ReplaceInfoDialog : DXWindow
    {
        public ReplaceInfoDialog()
        {
            InitializeComponent();
        }

        public System.Drawing.Bitmap Drawing
        {
            get
            {
                return Properties.Resources.drawing_48;
            }
        }

        private void ButtonEdit_DefaultButtonClick(object sender, RoutedEventArgs e)
        {
            SaveAsViewModel model = DataContext as SaveAsViewModel;
            if (model != null)
            {
                Microsoft.Win32.SaveFileDialog dlg = new SaveFileDialog();
                // The extension is lowercased and compared with "sldasm" without a dot. "SLDASM"
                // picks the assembly filter; any other value, such as "sldprt", falls to the part
                // filter.
                switch (model.CurrentExtension.ToLower())
                {
                    case "sldasm":
                        dlg.Filter = Localization.Strings.SaveAssemblyFilterDialog;
                        dlg.Title = Localization.Strings.SaveAssemblyTitleDialog;
                        break;
                    default:
                        dlg.Filter = Localization.Strings.SavePartFilterDialog;
                        dlg.Title = Localization.Strings.SavePartTitleDialog;
                        break;
                }

                // The current path pre-fills the dialog only when it is not blank.
                if (!string.IsNullOrWhiteSpace(model.NewPath))
                {
                    dlg.FileName = model.NewPath;
                }
                dlg.FilterIndex = 0;
                var result = dlg.ShowDialog();
                // ShowDialog returns a nullable bool; null or false means the user cancelled, and
                // NewPath stays as it was.
                if (result.HasValue && result.Value)
                {
                    model.NewPath = dlg.FileName;
                }
            }
        }

        private void Grid_Error(object sender, ValidationErrorEventArgs e)
        {
            SaveAsViewModel dataContext = this.DataContext as SaveAsViewModel;
            if (dataContext != null)
            {
                // Re-reads HasErrors on each validation error event, so OK turns back on once the
                // model reports no errors.
                btnOk.IsEnabled = !dataContext.HasErrors;
            }
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            SaveAsViewModel dataContext = this.DataContext as SaveAsViewModel;
            if (dataContext != null)
            {
                // True if any selected drawing's target path already exists on disk.
                bool fileExists = dataContext.SelectedDrawings.Where(x => x.FileExists).Count() > 0;
                if (dataContext.NewPathExist | fileExists)
                {
                    // Answering No leaves DialogResult unset, so the dialog stays open for another
                    // path.
                    if (DXMessageBox.Show(this,
                        Localization.Strings.FileExistsDescr,
                        Localization.Strings.FileExistsCaption,
                        MessageBoxButton.YesNo,
                        MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        this.DialogResult = true;
                    }
                }
                else
                {
                    this.DialogResult = true;
                }
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with a false result; nothing is saved by this handler.
            this.DialogResult = false;
        }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Sizes the drawing grid's columns to their content once the window has loaded.
            this.exportGridView.BestFitColumns();
        }
    }
}
