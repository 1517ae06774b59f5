// Stand-in for the DevExpress tree list (DevExpress.Xpf.Grid TreeListControl, TreeListView, TreeListColumn
// and DevExpress.Xpf.Grid.TreeList): a WPF TreeView of the ItemsSource rows, children given by the
// view's ChildNodesSelector when its TreeDerivationMode is ChildNodesSelector, each row showing its
// image when ShowNodeImages is set and one value per visible column (its text when there is none).
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Data;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid.TreeList
{
    public class TreeListNode
    {
        internal TreeListNode(object content)
        {
            Content = content;
        }

        public object Content { get; private set; }
    }

    public class TreeListRowData
    {
        internal TreeListRowData(object row)
        {
            Row = row;
        }

        public object Row { get; private set; }
    }

    public class TreeListNodeImageSelector
    {
        /// <summary>
        /// The base selector gives no image.
        /// </summary>
        public virtual ImageSource Select(TreeListRowData rowData)
        {
            return null;
        }
    }
}

namespace DevExpress.Xpf.Grid
{
    public interface IChildNodesSelector
    {
        IEnumerable SelectChildren(object item);
    }

    public enum TreeDerivationMode { Selfreference, ChildNodesSelector }

    public delegate void TreeListUnboundColumnDataEventHandler(object sender, TreeListUnboundColumnDataEventArgs e);

    public class TreeListUnboundColumnDataEventArgs : EventArgs
    {
        internal TreeListUnboundColumnDataEventArgs(TreeListColumn column, TreeListNode node)
        {
            Column = column;
            Node = node;
        }

        public TreeListColumn Column { get; private set; }

        public TreeListNode Node { get; private set; }

        public object Value { get; set; }
    }

    public class TreeListColumn : FrameworkContentElement
    {
        public string FieldName { get; set; }

        public object Header { get; set; }

        public bool Visible { get; set; } = true;

        public UnboundColumnType UnboundType { get; set; }
    }

    public class TreeListView : Control
    {
        private TreeListControl owner;

        public TreeDerivationMode TreeDerivationMode { get; set; }

        public IChildNodesSelector ChildNodesSelector { get; set; }

        public bool ShowNodeImages { get; set; }

        public TreeListNodeImageSelector NodeImageSelector { get; set; }

        public event TreeListUnboundColumnDataEventHandler CustomUnboundColumnData;

        internal void Attach(TreeListControl control)
        {
            owner = control;
        }

        public void ExpandAllNodes()
        {
            if (owner != null)
            {
                owner.ExpandAll = true;
                owner.Rebuild();
            }
        }

        /// <summary>
        /// Rows are laid out to their content already.
        /// </summary>
        public void BestFitColumns()
        {
        }

        /// <summary>
        /// An unbound column's value, asked through CustomUnboundColumnData.
        /// </summary>
        internal object GetUnboundCellValue(TreeListColumn column, object row)
        {
            TreeListUnboundColumnDataEventArgs args = new TreeListUnboundColumnDataEventArgs(column, new TreeListNode(row));
            CustomUnboundColumnData?.Invoke(this, args);
            return args.Value;
        }
    }

    public class TreeListControl : ContentControl
    {
        /// <summary>
        /// Only replacing ItemsSource, editing Columns or setting View rebuilds the rows in this
        /// stub, so items added to or removed from the collection itself show nothing until then,
        /// unlike DevExpress, which follows collections that raise change notifications.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(TreeListControl),
                new PropertyMetadata(null, (d, e) => ((TreeListControl)d).Rebuild()));

        private readonly ObservableCollection<TreeListColumn> columns = new ObservableCollection<TreeListColumn>();
        private readonly TreeView tree = new TreeView();
        private TreeListView view;
        private bool rebuildPending;

        internal bool ExpandAll;

        public TreeListControl()
        {
            Content = tree;
            columns.CollectionChanged += (s, e) => Rebuild();
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public ObservableCollection<TreeListColumn> Columns
        {
            get { return columns; }
        }

        public TreeListView View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null)
                {
                    view.Attach(this);
                }
                Rebuild();
            }
        }

        /// <summary>
        /// Rows are built once the current batch of changes is done.
        /// </summary>
        internal void Rebuild()
        {
            if (!rebuildPending)
            {
                rebuildPending = true;
                Dispatcher.BeginInvoke(new Action(Build), DispatcherPriority.Background);
            }
        }

        private void Build()
        {
            rebuildPending = false;
            tree.Items.Clear();
            if (ItemsSource != null)
            {
                foreach (object row in ItemsSource)
                {
                    tree.Items.Add(CreateItem(row));
                }
            }
        }

        private TreeViewItem CreateItem(object row)
        {
            StackPanel header = new StackPanel { Orientation = Orientation.Horizontal };
            ImageSource image = view != null && view.ShowNodeImages && view.NodeImageSelector != null ? view.NodeImageSelector.Select(new TreeListRowData(row)) : null;
            if (image != null)
            {
                header.Children.Add(new Image { Source = image, Width = 16, Height = 16, Margin = new Thickness(0, 0, 4, 0) });
            }
            foreach (TreeListColumn column in columns)
            {
                if (column.Visible && view != null)
                {
                    Run value = new Run();
                    if (column.UnboundType == UnboundColumnType.Bound)
                    {
                        value.SetBinding(Run.TextProperty, new Binding(column.FieldName) { Source = row, Mode = BindingMode.OneWay });
                    }
                    else
                    {
                        value.Text = Convert.ToString(view.GetUnboundCellValue(column, row));
                    }
                    TextBlock cell = new TextBlock(new Run(column.Header + ": ")) { Margin = new Thickness(0, 0, 12, 0) };
                    cell.Inlines.Add(value);
                    header.Children.Add(cell);
                }
            }
            if (header.Children.Count == (image != null ? 1 : 0))
            {
                header.Children.Add(new TextBlock { Text = Convert.ToString(row) });
            }

            TreeViewItem item = new TreeViewItem { Header = header, IsExpanded = ExpandAll };
            // Children come only from a ChildNodesSelector, so in Selfreference mode every
            // ItemsSource row is a top-level node in this stub, unlike DevExpress, which nests
            // rows by their KeyFieldName and ParentFieldName values.
            IEnumerable children = view != null && view.TreeDerivationMode == TreeDerivationMode.ChildNodesSelector && view.ChildNodesSelector != null ? view.ChildNodesSelector.SelectChildren(row) : null;
            if (children != null)
            {
                foreach (object child in children)
                {
                    item.Items.Add(CreateItem(child));
                }
            }
            return item;
        }
    }
}
