// Stand-in for DevExpress.Xpf.Grid.GridControl and its columns: a WPF DataGrid showing ItemsSource,
// with the selection, columns and view settings the project's XAML gives.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Only two of DevExpress's modes are defined here; it also has KeepOld and RemoveOld.
    /// </summary>
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew
    }

    public enum MultiSelectMode
    {
        None,
        Row
    }

    public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);

    /// <summary>
    /// These arguments carry nothing in this stub, whereas DevExpress's give the OldItem and
    /// NewItem.
    /// </summary>
    public class SelectedItemChangedEventArgs : RoutedEventArgs
    {
    }

    public class GridColumn : FrameworkContentElement
    {
        public string FieldName { get; set; }

        public bool ReadOnly { get; set; }
    }

    public class GridControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).Grid.ItemsSource = (IEnumerable)e.NewValue));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(GridControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemPropertyChanged));

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register("SelectedItems", typeof(IList), typeof(GridControl), new PropertyMetadata(null));

        private readonly ObservableCollection<GridColumn> columns = new ObservableCollection<GridColumn>();
        private AutoGenerateColumnsMode autoGenerateColumns;
        private MultiSelectMode selectionMode;
        private TableView view;

        internal readonly DataGrid Grid = new DataGrid { AutoGenerateColumns = false, SelectionMode = DataGridSelectionMode.Single, CanUserAddRows = false };

        public GridControl()
        {
            Content = Grid;
            Grid.SelectionChanged += Grid_SelectionChanged;
            Loaded += (s, e) => BuildColumns();
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// A list given by the caller; the grid keeps it filled with the selected rows.
        /// </summary>
        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public ObservableCollection<GridColumn> Columns
        {
            get { return columns; }
        }

        public AutoGenerateColumnsMode AutoGenerateColumns
        {
            get { return autoGenerateColumns; }
            set
            {
                autoGenerateColumns = value;
                Grid.AutoGenerateColumns = value != AutoGenerateColumnsMode.None;
            }
        }

        public MultiSelectMode SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                Grid.SelectionMode = value == MultiSelectMode.Row ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single;
            }
        }

        public TableView View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null)
                {
                    view.Attach(this);
                }
            }
        }

        public event SelectedItemChangedEventHandler SelectedItemChanged;

        private static void OnSelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridControl control = (GridControl)d;
            control.Grid.SelectedItem = e.NewValue;
            control.SelectedItemChanged?.Invoke(control, new SelectedItemChangedEventArgs());
        }

        private void Grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != Grid)
            {
                return;
            }
            SelectedItem = Grid.SelectedItem;
            IList selected = SelectedItems;
            if (selected != null)
            {
                selected.Clear();
                foreach (object item in Grid.SelectedItems)
                {
                    selected.Add(item);
                }
            }
        }

        private void BuildColumns()
        {
            // Columns are built once, at the first load, so GridColumns added later never show
            // here, unlike DevExpress, which follows changes to Columns.
            if (Grid.Columns.Count > 0)
            {
                return;
            }
            foreach (GridColumn column in columns)
            {
                // Each column shows as a text column headed by its FieldName, where DevExpress
                // uses the column's Header and editor settings.
                Grid.Columns.Add(new DataGridTextColumn
                {
                    Header = column.FieldName,
                    Binding = new Binding(column.FieldName) { Mode = column.ReadOnly ? BindingMode.OneWay : BindingMode.TwoWay },
                    IsReadOnly = column.ReadOnly
                });
            }
        }
    }
}
