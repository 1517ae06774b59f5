// Stand-in for DevExpress.Xpf.Bars.PopupMenu: a list of bar items shown as a WPF context menu.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    [ContentProperty("Items")]
    public class PopupMenu
    {
        private readonly Collection<BarButtonItem> items = new Collection<BarButtonItem>();

        public Collection<BarButtonItem> Items
        {
            get { return items; }
        }

        internal ContextMenu CreateContextMenu()
        {
            ContextMenu menu = new ContextMenu();
            foreach (BarButtonItem item in items)
            {
                menu.Items.Add(item.CreateMenuItem());
            }
            return menu;
        }
    }
}
