/*
 * Lets the user pick one export rule from a list of string pairs, narrowing the list as text is
 * typed into txtData; a rule's hyperlink or button closes the dialog with DialogResult true and
 * puts the pair's second item in SelectedExportType.
 */
using Pelnelix.Lib.UI.WPF.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Navigation;

namespace SWSuite.ExportNeutralComponent.UI
{
	/// <summary>
	/// Interaction logic for AddExportRuleSelector.xaml
	/// </summary>
	public partial class AddExportRuleSelector : DXWindow
	{
		public AddExportRuleSelector()
		{
			InitializeComponent();
		}
		public string SelectedExportType { get; private set; }
		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			var rule = (sender as Hyperlink).DataContext as Tuple<string, string>;
			SelectedExportType = rule.Item2;
			DialogResult = true;


		}
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			var rule = (sender as Button).DataContext as Tuple<string, string>;
			SelectedExportType = rule.Item2;
			DialogResult = true;
		}
		/// <summary>
		/// An empty search keeps every item; otherwise an item stays when its first item contains
		/// the typed text anywhere, ignoring case, so "step" matches "Export STEP".
		/// </summary>
		private bool CustomFilter(object obj)
		{
			if (String.IsNullOrEmpty(txtData.Text))
				return true;
			else
				return ((obj as Tuple<string, string>).Item1.IndexOf(txtData.Text, StringComparison.CurrentCultureIgnoreCase)
					>= 0);
		}

		private void DXWindow_Loaded(object sender, RoutedEventArgs e)
		{
			var view = CollectionViewSource.GetDefaultView(ruleList.ItemsSource) as CollectionView;
			view.Filter = CustomFilter;
		}

		/// <summary>
		/// The view runs the filter only when it is refreshed, so each edit needs this call.
		/// </summary>
		private void txtData_EditValueChanged(object sender, EditValueChangedEventArgs e)
		{
			CollectionViewSource.GetDefaultView(ruleList.ItemsSource).Refresh();
		}
	}
}
