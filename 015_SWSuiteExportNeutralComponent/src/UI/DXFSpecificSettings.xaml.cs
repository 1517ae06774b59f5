/*
 * User control whose content and behaviour come from its XAML; the code-behind only loads that
 * markup.
 */
using Pelnelix.Lib.UI.WPF.Windows;
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Controls;

namespace SWSuite.ExportNeutralComponent.UI
{
	/// <summary>
	/// Interaction logic for DXFSpecificSettings.xaml
	/// </summary>
	public partial class DXFSpecificSettings : UserControl
	{
		public DXFSpecificSettings()
		{
			InitializeComponent();
		}
	}
}
