/*
 * Shows a tree of components with one added column per export rule, and each cell lists which
 * configurations of that component the rule exports. When the DataContext becomes a BomTreeInfo,
 * its Children feed the tree and one column is added for each entry of AllExport. The grid then
 * asks for each cell's value through the unbound column data event.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using SWSuite.ExportNeutralComponent.ModelView;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SWSuite.ExportNeutralComponent.UI
{
    /// <summary>
    /// Logica di interazione per TreeViewLog.xaml
    /// </summary>
    public partial class TreeViewLog : UserControl
    {
        public TreeViewLog()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var src = e.NewValue as Utility.BomTreeInfo;
            if (src != null)
            {
                tree.ItemsSource = src.Children;

                int i = 0;
                foreach (var rule in src.AllExport)
                {
                    TreeListColumn column = new TreeListColumn();
                    column.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    column.Visible = true;
                    // The rule is kept in Tag so the cell handler knows which rule the column
                    // stands for, and index_ plus the counter gives each column its own field
                    // name.
                    column.Tag = rule;
                    column.FieldName = "index_" + i.ToString();
                    column.Header = rule.Description + " (" + rule.CustomDescription + ")" ;
                    tree.Columns.Add(column);
                    i++;
                }

                if (treeView != null)
                {
                    treeView.ExpandAllNodes();
                    treeView.BestFitColumns();
                }
            }
        }

        private void TreeView_CustomUnboundColumnData(object sender, TreeListUnboundColumnDataEventArgs e)
        {
            var rule = e.Column.Tag;

            ExportNeutralFormatBase r = rule as ExportNeutralFormatBase;
            if (r != null)
            {
                Utility.ComponentInfo info = e.Node.Content as Utility.ComponentInfo;
                if (info != null)
                {
                    // At most two configuration names are shown. With five matches the cell shows
                    // the first two, and the second gets a suffix formatted from More with the
                    // count 3.
                    int maxItemToShow = 2;

                    var ruleTasks = info.Exports.Where(x => x.ExportRule == r).ToList();
                    var conf = ruleTasks.Select(x => x.Configuration).ToList();

                    if (conf.Count > 0)
                    {
                        if (conf.Count > maxItemToShow)
                        {
                            var countLeft = conf.Count - maxItemToShow;
                            conf = conf.Take(maxItemToShow).ToList();
                            conf[conf.Count - 1] += " " + string.Format(Localization.Strings.More, countLeft.ToString());
                        }
                        e.Value = string.Join(", ", conf.ToList());
                    }
                    else
                    {
                        // A component with no export for this rule shows NoConfigurationMatch
                        // instead of an empty cell.
                        e.Value = Localization.Strings.NoConfigurationMatch;
                    }
                }
            }
        }
    }
}
