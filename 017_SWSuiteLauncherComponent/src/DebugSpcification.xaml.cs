using DevExpress.Xpf.Core;
using SWSuite.LauncherComponent.Model;
using System.Windows;

namespace SWSuite.LauncherComponent
{
    /// <summary>
    /// Lets the user edit every option of the open specification given as DataContext (a clone);
    /// OK confirms the edit, closing or Cancel drops it.
    /// </summary>
    public partial class DebugSpcification : DXWindow
    {
        public DebugSpcification()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                autoRepairCheck.Visibility = criticalDataRepairCheck.Visibility = DataContext is NMSWDocumentSpecification2018 ? Visibility.Visible : Visibility.Collapsed;
                loadExternalReferencesCheck.Visibility = DataContext is NMSWDocumentSpecification2019 ? Visibility.Visible : Visibility.Collapsed;
                detailingModeCheck.Visibility = DataContext is NMSWDocumentSpecification2020 ? Visibility.Visible : Visibility.Collapsed;
            };
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
