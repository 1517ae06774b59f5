// Stand-in for DevExpress.Xpf.Editors.Filtering.FilterControl and FilterColumn: the criteria is edited
// as text in the criteria language, beside the list of fields it may use (double-click inserts one).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpf.Editors.Filtering
{
    public class FilterColumn
    {
        public object ColumnCaption { get; set; }

        public string FieldName { get; set; }

        public System.Type ColumnType { get; set; }

        public override string ToString()
        {
            return ColumnCaption + " [" + FieldName + "]";
        }
    }

    public class FilterControl : ContentControl
    {
        public static readonly DependencyProperty FilterCriteriaProperty =
            DependencyProperty.Register("FilterCriteria", typeof(CriteriaOperator), typeof(FilterControl),
                new PropertyMetadata(null, (d, e) => ((FilterControl)d).text.Text = CriteriaOperator.ToCStyleString((CriteriaOperator)e.NewValue)));

        /// <summary>
        /// The criteria is typed as text here, where DevExpress's FilterControl edits it as a tree
        /// of conditions picked from menus.
        /// </summary>
        private readonly TextBox text = new TextBox { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap };
        private readonly ListBox fields = new ListBox();

        public FilterControl()
        {
            fields.MouseDoubleClick += (s, e) =>
            {
                FilterColumn column = fields.SelectedItem as FilterColumn;
                if (column != null)
                {
                    text.SelectedText = "[" + column.FieldName + "]";
                }
            };
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(fields, Dock.Left);
            panel.Children.Add(fields);
            panel.Children.Add(text);
            Content = panel;
        }

        public IEnumerable<FilterColumn> FilterColumns
        {
            get { return (IEnumerable<FilterColumn>)fields.ItemsSource; }
            set { fields.ItemsSource = value; }
        }

        public CriteriaOperator FilterCriteria
        {
            get { return (CriteriaOperator)GetValue(FilterCriteriaProperty); }
            set { SetValue(FilterCriteriaProperty, value); }
        }

        /// <summary>
        /// The criteria as currently typed; text that does not parse gives null.
        /// </summary>
        public CriteriaOperator ActualFilterCriteria
        {
            get { return CriteriaOperator.TryParse(text.Text); }
        }
    }
}
