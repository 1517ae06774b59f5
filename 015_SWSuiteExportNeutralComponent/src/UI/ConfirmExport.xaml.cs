/*
 * Confirmation dialog that holds a SelectedProfile string for XAML to bind to; OK closes it with
 * DialogResult true and Cancel closes it with false.
 */
using Pelnelix.Lib.UI.WPF.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SWSuite.ExportNeutralComponent.UI
{
	/// <summary>
	/// Interaction logic for ConfirmExport.xaml
	/// </summary>
	public partial class ConfirmExport : DXWindow
	{

		/// <summary>
		/// Registered without metadata, so the value starts as null and no change callback runs
		/// here.
		/// </summary>
		public static readonly DependencyProperty SelectedProfileProperty =
			DependencyProperty.Register(
				"SelectedProfile",
				typeof(String),
				typeof(ConfirmExport));
		public String SelectedProfile
		{
			get { return (String)GetValue(SelectedProfileProperty); }
			set { SetValue(SelectedProfileProperty, value); }
		}
		public ConfirmExport()
		{
			InitializeComponent();
		}
		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
