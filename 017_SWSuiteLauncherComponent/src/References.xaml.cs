/*
 * Window that lists the references of a SolidWorks file and lets the user open, replace or locate
 * the selected ones. The selection lives in the SelectedReferences dependency property, and the
 * file whose references are shown is expected as a SolidWorksFile in DataContext, used for the
 * title and for replacing. Each command's CanExecute handler gates its Executed handler: Open
 * needs at least one selected reference, Replace and Explore exactly one. Errors raised while
 * opening or replacing are shown in an exception dialog carrying the suite's product name and
 * version.
 */
using DevExpress.Xpf.Core;
using Pelnelix.Lib.File;
using Pelnelix.Lib.UI.WPF.Windows;
using SWSuite.Interfaces;
using SWSuite.LauncherComponent.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ImAuth = Pelnelix.Authentication.ServiceWrapper;
using Microsoft.Win32;
using SWSuite.LauncherComponent.Locale;

namespace SWSuite.LauncherComponent
{
    /// <summary>
    /// Logica di interazione per References.xaml
    /// </summary>
    public partial class References : DXWindow
    {
        /// <summary>
        /// The default value is one list created once at registration, so every window that never
        /// assigns SelectedReferences reads that same list instance.
        /// </summary>
        public static readonly DependencyProperty SelectedReferencesProperty = DependencyProperty.Register("SelectedReferences", typeof(List<SolidWorksFileReference>), typeof(References), new PropertyMetadata(new List<SolidWorksFileReference>()));

        public List<SolidWorksFileReference> SelectedReferences
        {
            get
            {
                return (List<SolidWorksFileReference>)GetValue(SelectedReferencesProperty);
            }
            set
            {
                SetValue(SelectedReferencesProperty, value);
            }
        }

        /// <summary>
        /// Suite passed to each MainWindow this window opens and queried for product name and
        /// version when reporting errors.
        /// </summary>
        private ISWSuite _Suite;

        public References(ISWSuite suite)
        {
            InitializeComponent();
            _Suite = suite;
        }

        private void OpenCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Every selected reference opens its own non-modal MainWindow, bound to a new
                // SolidWorksFile built from the reference's ActualFullPath.
                foreach (var fr in SelectedReferences)
                {
                    SolidWorksFile f = new SolidWorksFile(fr.ActualFullPath);
                    MainWindow mw = new MainWindow(_Suite)
                    {
                        DataContext = f
                    };
                    mw.Show();
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so windows already shown stay open and the remaining
                // references are not opened.
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        private void OpenCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SelectedReferences != null && SelectedReferences.Count > 0;
        }

        private void ReplaceCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog()
                {
                    Title = Strings.ReplaceOpenFileDialogTitle,
                    Filter = Strings.OpenFileFilter
                };

                var result = ofd.ShowDialog(this);

                // ShowDialog returns a nullable bool; only an explicit true (the user picked a
                // file) continues, while cancel or closing the dialog does nothing.
                if (result.HasValue && result.Value)
                {
                    var f = DataContext as SolidWorksFile;

                    // If DataContext is not a SolidWorksFile the chosen file is ignored without
                    // any message.
                    if (f != null)
                    {
                        // ReplaceCommand_CanExecute allows this only with exactly one selection,
                        // so FirstOrDefault returns that single reference.
                        f.ReplaceFileReference(SelectedReferences?.FirstOrDefault(), ofd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        private void ReplaceCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SelectedReferences != null && SelectedReferences.Count == 1;
        }

        private void ExploreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // No try block here; the call relies on ExploreCommand_CanExecute having ensured
            // exactly one selected reference.
            ExplorerUtility.NavigateTo(SelectedReferences.First().ActualFullPath);
        }

        private void ExploreCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SelectedReferences != null && SelectedReferences.Count == 1;
        }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var f = DataContext as SolidWorksFile;
            if (f != null)
            {
                // Puts the file name into the localized title, e.g. a file named "Base.sldasm"
                // appears in place of the format placeholder.
                Title = string.Format(Strings.ReferencesDetail, f.FileName);
            }
            // Sizes the grid columns once after the window loads.
            mainView.BestFitColumns();
        }
    }
}
