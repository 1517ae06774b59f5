using DevExpress.Xpf.Core;
using SolidWorks.Interop.sldworks;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.Interfaces;
using System;
using System.Windows;

namespace SWSuite.ExportNeutralComponent.UI
{
    /// <summary>
    /// Edits one export rule (the DataContext): names, folders, criteria, configuration mode and
    /// the DXF/DWG options. Changes go straight to the bound rule, so callers that want Cancel to
    /// undo them bind a clone.
    /// </summary>
    public partial class ExportSettings : DXWindow
    {
        public ISWSuite Suite { get; private set; }
        public SldWorks App { get; private set; }
        public ExportNeutralProfile Profile { get; private set; }

        public ExportSettings(ISWSuite suite, SldWorks app, ExportNeutralProfile profile)
        {
            InitializeComponent();
            Suite = suite;
            App = app;
            Profile = profile;
        }

        private ExportNeutralFormatBase Rule
        {
            get { return DataContext as ExportNeutralFormatBase; }
        }

        /// <summary>
        /// A rule that only applies to drawings gets the sheet wording for the modes; the DXF/DWG
        /// options are shown only for those two formats.
        /// </summary>
        private void DXWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var rule = Rule;
            if (rule != null)
            {
                modes.ItemsSource = ExportConfigurationModeLocalized.GetList(rule.AvailableForDrawings && !rule.AvailableForParts && !rule.AvailableForAssemblies);
                modes.SelectedValue = rule.Mode;
                dxfDwgOptions.Visibility = rule is ExportNeutralFormatDXFDWG ? Visibility.Visible : Visibility.Collapsed;
                UseDefaultOptions_Changed(this, null);
            }
        }

        private void UseDefaultOptions_Changed(object sender, RoutedEventArgs e)
        {
            dxfDwgSwitches.IsEnabled = useDefaultOptions.IsChecked != true;
        }

        /// <summary>
        /// Opens the criteria editor on the current text and returns the new criteria, or null when
        /// the editor is cancelled.
        /// </summary>
        private string EditRuleCriteria(string current, SWSuiteHandledCustomPropertyScope scope, bool includeCurrentConfiguration)
        {
            bool is3D = scope == SWSuiteHandledCustomPropertyScope.Doc3D;
            var editor = new EditCriteria(Suite, scope, true, is3D, true, includeCurrentConfiguration)
            {
                DataContext = current,
                Owner = this
            };
            var result = editor.ShowDialog();
            return result.HasValue && result.Value ? editor.Criteria : null;
        }

        private void ApplicationCriteria3D_Click(object sender, RoutedEventArgs e)
        {
            var criteria = EditRuleCriteria(Rule.ApplicationCriteria3D, SWSuiteHandledCustomPropertyScope.Doc3D, false);
            if (criteria != null) Rule.ApplicationCriteria3D = criteria;
        }

        private void ApplicationCriteria2D_Click(object sender, RoutedEventArgs e)
        {
            var criteria = EditRuleCriteria(Rule.ApplicationCriteria2D, SWSuiteHandledCustomPropertyScope.Doc2D, false);
            if (criteria != null) Rule.ApplicationCriteria2D = criteria;
        }

        private void ConfigurationCriteria3D_Click(object sender, RoutedEventArgs e)
        {
            var criteria = EditRuleCriteria(Rule.ExportConfigurationCriteria3D, SWSuiteHandledCustomPropertyScope.Doc3D, true);
            if (criteria != null) Rule.ExportConfigurationCriteria3D = criteria;
        }

        private void ConfigurationCriteria2D_Click(object sender, RoutedEventArgs e)
        {
            var criteria = EditRuleCriteria(Rule.ExportConfigurationCriteria2D, SWSuiteHandledCustomPropertyScope.Doc2D, true);
            if (criteria != null) Rule.ExportConfigurationCriteria2D = criteria;
        }

        /// <summary>
        /// The rule is accepted only when it runs for at least one document type and its naming
        /// rules are filled in.
        /// </summary>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            var rule = Rule;
            if (rule != null && !rule.ExecuteFor2DOr3D)
            {
                DXMessageBox.Show(this, Strings.ExecutionFileTypeMissing, rule.LongDescription, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (rule != null && rule.HasErrors)
            {
                DXMessageBox.Show(this, Strings.InvalidNamingRule, rule.LongDescription, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
