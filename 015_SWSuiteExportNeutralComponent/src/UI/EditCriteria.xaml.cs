/*
 * Dialog for editing a filter expression over a set of field names. GetFilterColumns builds the
 * available columns from the suite's handled custom properties, using the chosen scope and the
 * include flags. The Loaded handler hands those columns to the criteria editor, together with the
 * expression read from DataContext. OK stores the edited expression back as C-style text in
 * Criteria. The constructor only stores settings, so the caller must set DataContext to the
 * existing expression before the window loads.
 */
using Pelnelix.Lib.UI.WPF.Windows;
using Pelnelix.Lib.DM;
using Pelnelix.Lib.SW;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors.Filtering;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Linq;
using SWSuite.Interfaces;
using DevExpress.Xpf.Editors;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Grid;
using System.IO;

namespace SWSuite.ExportNeutralComponent.UI
{
	/// <summary>
	/// Interaction logic for EditCriteria.xaml
	/// </summary>
	public partial class EditCriteria : DXWindow
	{
		public ISWSuite Suite { get; private set; }
		public SWSuiteHandledCustomPropertyScope Scope { get; private set; }
		public bool IncludeFileProperties { get; private set; }
		public bool IncludeReferencedConfigurationProperties { get; private set; }
		public bool IncludeActiveConfigurationProperties { get; private set; }
		public bool IncludeCurrentConfigurationProperties { get; private set; }
		/// <summary>
		/// Null until OK is clicked; Cancel leaves it null, so callers should read it only after a
		/// true DialogResult.
		/// </summary>
		public String Criteria { get; private set; }

		public EditCriteria(
			ISWSuite suite, 
			SWSuiteHandledCustomPropertyScope scope,
			bool includeFileProperties,
			bool includeReferencedConfigurationProperties,
			bool includeActiveConfigurationProperties,
			bool includeCurrentConfigurationProperties)
		{
			InitializeComponent();
			Suite = suite;
			Scope = scope;
			IncludeFileProperties = includeFileProperties;
			IncludeReferencedConfigurationProperties = includeReferencedConfigurationProperties;
			IncludeActiveConfigurationProperties = includeActiveConfigurationProperties;
			IncludeCurrentConfigurationProperties = includeCurrentConfigurationProperties;

		}
		/// <summary>
		/// Any exception from building the columns, casting DataContext to a string or parsing it
		/// is shown in the exception window, and then the dialog closes.
		/// </summary>
		private void DXWindow_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				criteria.FilterColumns = GetFilterColumns();
				// DataContext is cast to a string, so a non-string value throws and ends in the
				// catch below.
				criteria.FilterCriteria = CriteriaOperator.TryParse((String)DataContext);
			}
			catch (Exception ex)
			{
				DisplayExceptionWindow.ShowDialog(this, ex, Suite.GetProductName(), Suite.GetProductVersion(), ex.Message);
				this.Close();
			}
		}
		/// <summary>
		/// Every column uses its caption as its field name, so the criteria text refers to fields
		/// such as File.Property.Mass directly.
		/// </summary>
		private List<FilterColumn> GetFilterColumns()
		{

			List<ISWSuiteHandledCustomProperty> properties = new List<ISWSuiteHandledCustomProperty>();
			properties.AddRange(Suite.GetHandledCustomProperties(Scope));
			// Names repeat when several handled properties share one, so each name is reduced to
			// one entry and the list is sorted; for example Mass, Mass, Cost becomes Cost, Mass.
			var distProperties = properties
				.Select(x => x.CustomPropertyName)
				.Distinct()
				.OrderBy(x => x)
				.ToList();

			List<FilterColumn> columns = new List<FilterColumn>();

			// These nine Window and File columns are added for every scope and every flag
			// combination.
			columns.Add(new FilterColumn() { ColumnCaption = "Window.UserName", FieldName = "Window.UserName", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "Window.MachineName", FieldName = "Window.MachineName", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "Window.Domain", FieldName = "Window.Domain", ColumnType = typeof(string) });

			columns.Add(new FilterColumn() { ColumnCaption = "File.Name", FieldName = "File.Name", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "File.NameWithoutExtension", FieldName = "File.NameWithoutExtension", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "File.Extension", FieldName = "File.Extension", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "File.FullName", FieldName = "File.FullName", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "File.DirectoryName", FieldName = "File.DirectoryName", ColumnType = typeof(string) });
			columns.Add(new FilterColumn() { ColumnCaption = "File.DirectoryFullName", FieldName = "File.DirectoryFullName", ColumnType = typeof(string) });

			// For 3D documents each property name can appear once per enabled source: file,
			// referenced, active and current configuration. Each enabled configuration source also
			// adds its Name column plus IsActive and/or IsReferenced flags. With all four flags
			// set and two property names, this gives 9 + 8 + 2 + 2 + 3 = 24 columns.
			if (Scope == SWSuiteHandledCustomPropertyScope.Doc3D)
			{

				if (IncludeFileProperties)
				{
					foreach (string p in distProperties)
					{
						columns.Add(new FilterColumn() { ColumnCaption = "File.Property." + p, FieldName = "File.Property." + p, ColumnType = typeof(string) });
					}
				}
				if (IncludeReferencedConfigurationProperties && Scope == SWSuiteHandledCustomPropertyScope.Doc3D)
				{
					foreach (string p in distProperties)
					{

						columns.Add(new FilterColumn() { ColumnCaption = "File.RefConfig.Property." + p, FieldName = "File.RefConfig.Property." + p, ColumnType = typeof(string) });
					}
				}
				if (IncludeActiveConfigurationProperties && Scope == SWSuiteHandledCustomPropertyScope.Doc3D)
				{
					foreach (string p in distProperties)
					{

						columns.Add(new FilterColumn() { ColumnCaption = "File.ActiveConfig.Property." + p, FieldName = "File.ActiveConfig.Property." + p, ColumnType = typeof(string) });
					}
				}
				if (IncludeCurrentConfigurationProperties && Scope == SWSuiteHandledCustomPropertyScope.Doc3D)
				{
					foreach (string p in distProperties)
					{
						columns.Add(new FilterColumn() { ColumnCaption = "File.CurrentConfig.Property." + p, FieldName = "File.CurrentConfig.Property." + p, ColumnType = typeof(string) });
					}
				}
				// These metadata columns are added after all property columns, but the final sort
				// reorders them anyway.
				if (IncludeReferencedConfigurationProperties)
				{
					columns.Add(new FilterColumn() { ColumnCaption = "File.RefConfig.IsActive", FieldName = "File.RefConfig.IsActive", ColumnType = typeof(bool) });

					columns.Add(
						new FilterColumn()
						{
							ColumnCaption = "File.RefConfig.Name",
							FieldName = "File.RefConfig.Name",
							ColumnType = typeof(string),
						});
				}
				if (IncludeActiveConfigurationProperties)
				{
					columns.Add(new FilterColumn() { ColumnCaption = "File.ActiveConfig.IsReferenced", FieldName = "File.ActiveConfig.IsReferenced", ColumnType = typeof(bool) });

					columns.Add(
						new FilterColumn()
						{
							ColumnCaption = "File.ActiveConfig.Name",
							FieldName = "File.ActiveConfig.Name",
							ColumnType = typeof(string),
						});
				}
				if (IncludeCurrentConfigurationProperties)
				{
					columns.Add(new FilterColumn() { ColumnCaption = "File.CurrentConfig.IsActive", FieldName = "File.CurrentConfig.IsActive", ColumnType = typeof(bool) });
					columns.Add(new FilterColumn() { ColumnCaption = "File.CurrentConfig.IsReferenced", FieldName = "File.CurrentConfig.IsReferenced", ColumnType = typeof(bool) });

					columns.Add(
						new FilterColumn()
						{
							ColumnCaption = "File.CurrentConfig.Name",
							FieldName = "File.CurrentConfig.Name",
							ColumnType = typeof(string),
						});
				}
			}
			else
			{
				// Other scopes use sheets rather than configurations: the active and current flags
				// add sheet columns and the referenced flag adds nothing. With all flags set and
				// two property names, the list holds 9 + 2 + 1 + 2 = 14 columns.
				if (IncludeFileProperties)
				{
					foreach (string p in distProperties)
					{
						columns.Add(new FilterColumn() { ColumnCaption = "File.Property." + p, FieldName = "File.Property." + p, ColumnType = typeof(string) });
					}
				}
				if (IncludeActiveConfigurationProperties)
				{
					columns.Add(
						new FilterColumn()
						{
							ColumnCaption = "File.ActiveSheet.Name",
							FieldName = "File.ActiveSheet.Name",
							ColumnType = typeof(string),
						});
				}
				if (IncludeCurrentConfigurationProperties)
				{
					columns.Add(new FilterColumn() { ColumnCaption = "File.CurrentSheet.IsActive", FieldName = "File.CurrentSheet.IsActive", ColumnType = typeof(bool) });

					columns.Add(
						new FilterColumn()
						{
							ColumnCaption = "File.CurrentSheet.Name",
							FieldName = "File.CurrentSheet.Name",
							ColumnType = typeof(string),
						});
				}
			}


			// Sorting by caption interleaves the fixed and generated columns alphabetically, so
			// File.ActiveConfig.Name comes before File.Name and the Window columns come last.
			return columns.OrderBy(c => c.ColumnCaption).ToList();
		}
		private void Ok_Click(object sender, RoutedEventArgs e)
		{
			// ActualFilterCriteria is written in the C-style text form, the same kind of string
			// that Loaded reads from DataContext.
			Criteria = DevExpress.Data.Filtering.CriteriaOperator.ToCStyleString(criteria.ActualFilterCriteria);
			DialogResult = true;
		}
		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}

}
