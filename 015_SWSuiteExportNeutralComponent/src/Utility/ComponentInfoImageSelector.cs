/*
 * Chooses each tree-list row's icon: a ComponentInfo row gets the image SystemIconConverter
 * produces for its FileName under the current thread culture, and any other row falls back to the
 * base selector.
 */
using Pelnelix.Lib.UI.WPF.Converters;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using System.Windows.Media;

namespace SWSuite.ExportNeutralComponent.Utility
{
    public class ComponentInfoImageSelector : TreeListNodeImageSelector
    {
        public override ImageSource Select(TreeListRowData rowData)
        {
            if (rowData.Row is ComponentInfo component)
            {
                SystemIconConverter conv = new SystemIconConverter();
                return (ImageSource)conv.Convert(component.FileName, typeof(ImageSource), null, System.Threading.Thread.CurrentThread.CurrentCulture);
            }

            return base.Select(rowData);
        }
    }
}
