using SWSuite.ExportNeutralComponent.ModelView;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SWSuite.ExportNeutralComponent.UI
{
    /// <summary>
    /// Interaction logic for ProfileSelector.xaml
    /// </summary>
    public partial class ProfileSelector
    {
        public static readonly DependencyProperty SelectedProfileProperty =
            DependencyProperty.Register("SelectedProfile", typeof(ExportNeutralProfile), typeof(ProfileSelector));

        public ExportNeutralProfile SelectedProfile
        {
            get { return (ExportNeutralProfile)GetValue(SelectedProfileProperty); }
            set { SetValue(SelectedProfileProperty, value); }
        }

        public ProfileSelector()
        {
            InitializeComponent();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog
            // return true.
            DialogResult = true;
        }
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext != null)
            {
                // Only a List context gets a preselection, and setting SelectedItem reaches
                // SelectedProfile through the two-way binding. An empty list leaves no selection.
                if (DataContext is List<ExportNeutralProfile> profile_list)
                    profiles.SelectedItem = profile_list.FirstOrDefault();
            }

        }
    }
}
