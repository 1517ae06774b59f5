// Stand-in for SharpShell's context-menu server base class. Explorer first hands the server the
// selected items (Initialize), then asks it for its menu (QueryContextMenu); a host program calls
// both in that order and clicks the returned items.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SharpShell.Diagnostics;

namespace SharpShell.SharpContextMenu
{
    public abstract class SharpContextMenu
    {
        private List<string> _selectedItemPaths = new List<string>();

        /// <summary>
        /// The full paths of the items selected in Explorer.
        /// </summary>
        public IEnumerable<string> SelectedItemPaths
        {
            get { return _selectedItemPaths; }
        }

        protected abstract bool CanShowMenu();

        protected abstract ContextMenuStrip CreateMenu();

        /// <summary>
        /// What Explorer does when the user right-clicks: it hands over the selection.
        /// </summary>
        public void Initialize(IEnumerable<string> selectedItemPaths)
        {
            _selectedItemPaths = selectedItemPaths.ToList();
            Logging.Log("Initialize: " + _selectedItemPaths.Count + " item(s)");
        }

        /// <summary>
        /// What Explorer does next: the server's menu, or null when it shows none for this selection.
        /// </summary>
        public ContextMenuStrip QueryContextMenu()
        {
            if (!CanShowMenu())
            {
                Logging.Log("QueryContextMenu: no menu");
                return null;
            }
            return CreateMenu();
        }
    }
}
