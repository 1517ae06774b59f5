// Stand-in for DevExpress.Xpf.Grid.TableView: the settings of a GridControl's DataGrid, its
// double-click and its context menu, to which the ShowGridMenu handlers add items.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    public enum GridMenuType
    {
        Column,
        RowCell
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : RoutedEventArgs
    {
        private readonly Collection<BarButtonItem> customizations = new Collection<BarButtonItem>();

        public GridMenuEventArgs(GridMenuType menuType)
        {
            MenuType = menuType;
        }

        public GridMenuType MenuType { get; private set; }

        public Collection<BarButtonItem> Customizations
        {
            get { return customizations; }
        }
    }

    /// <summary>
    /// Only InRow is given here, while DevExpress's hit info also tells the column and row handle
    /// that were hit.
    /// </summary>
    public class GridViewHitInfoBase
    {
        internal GridViewHitInfoBase(bool inRow)
        {
            InRow = inRow;
        }

        public bool InRow { get; private set; }
    }

    public class TableView : Control
    {
        private GridControl owner;
        private bool autoWidth;
        private bool allowEditing = true;
        private readonly Collection<MenuItem> addedMenuItems = new Collection<MenuItem>();

        public bool AutoWidth
        {
            get { return autoWidth; }
            set
            {
                autoWidth = value;
                Apply();
            }
        }

        public bool AllowEditing
        {
            get { return allowEditing; }
            set
            {
                allowEditing = value;
                Apply();
            }
        }

        /// <summary>
        /// The stand-in grid has no group panel; the setting is kept only.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public event GridMenuEventHandler ShowGridMenu;

        internal void Attach(GridControl grid)
        {
            owner = grid;
            Apply();
            grid.Grid.MouseDoubleClick += (s, e) =>
            {
                MouseButtonEventArgs args = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, e.ChangedButton) { RoutedEvent = MouseDoubleClickEvent, Source = e.OriginalSource };
                RaiseEvent(args);
            };
            grid.ContextMenuOpening += Grid_ContextMenuOpening;
        }

        private void Apply()
        {
            if (owner != null)
            {
                owner.Grid.IsReadOnly = !allowEditing;
                owner.Grid.ColumnWidth = autoWidth ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.Auto;
            }
        }

        public void BestFitColumns()
        {
            if (owner != null)
            {
                foreach (DataGridColumn column in owner.Grid.Columns)
                {
                    column.Width = DataGridLength.Auto;
                }
            }
        }

        public GridViewHitInfoBase CalcHitInfo(DependencyObject d)
        {
            return new GridViewHitInfoBase(FindRow(d) != null);
        }

        private static DataGridRow FindRow(DependencyObject d)
        {
            while (d != null && !(d is DataGridRow))
            {
                d = d is Visual || d is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
            }
            return (DataGridRow)d;
        }

        private void Grid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            bool inRow = FindRow(e.OriginalSource as DependencyObject) != null;
            GridMenuEventArgs args = new GridMenuEventArgs(inRow ? GridMenuType.RowCell : GridMenuType.Column);
            ShowGridMenu?.Invoke(this, args);

            // DevExpress's column menu comes with its own sorting and grouping items; here only
            // the items the ShowGridMenu handlers add appear, and they replace those added at the
            // last opening.
            if (owner.ContextMenu == null)
            {
                owner.ContextMenu = new ContextMenu();
            }
            foreach (MenuItem item in addedMenuItems)
            {
                owner.ContextMenu.Items.Remove(item);
            }
            addedMenuItems.Clear();
            foreach (BarButtonItem item in args.Customizations)
            {
                MenuItem menuItem = item.CreateMenuItem();
                addedMenuItems.Add(menuItem);
                owner.ContextMenu.Items.Add(menuItem);
            }
        }
    }
}
