// Stand-in for the SolidWorks menu and toolbar registration an add-in makes, declared as SolidWorks'
// API help declares it: the host keeps each item it is given (document type, name, callback and
// enable method names, images) in a list, so a host program can show the items and call the add-in's
// callback methods by name, as SolidWorks does, and drops them again when the add-in removes them.
// An item of a menu ("Item@Menu") is added only once that menu was made with AddMenu.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        int AddMenu(int DocType, string Menu, int Position);
        int AddMenuItem5(int DocumentType, int Cookie, string MenuItem, int Position, string MenuCallback, string MenuEnableMethod, string HintString, object ImageList);
        int AddMenuPopupItem3(int DocumentType, int Cookie, int SelectType, string PopupItemName, string MenuCallback, string MenuEnableMethod, string HintString, string CustomNames);
        int AddToolbar5(int Cookie, string Title, object ImageList, int MenuPositionForToolbar, int DocumentType);
        bool AddToolbarCommand2(int Cookie, int ToolbarId, int ToolbarIndex, string ButtonCallback, string ButtonEnableMethod, string ToolTip, string HintString);
        bool RemoveMenu(int DocType, string MenuItemString, string CallbackFcnAndModule);
        bool RemoveMenuPopupItem2(int DocumentType, int Cookie, int SelectType, string PopupItemName, string MenuCallback, string MenuEnableMethod, string HintString, string CustomNames);
        bool RemoveToolbar2(int Cookie, int ToolbarId);
    }

    /// <summary>One menu item, popup (context menu) item or toolbar button an add-in registered.</summary>
    public class StandInCommand
    {
        public string Kind { get; set; }
        public int DocumentType { get; set; }
        public int Cookie { get; set; }
        public string Name { get; set; }
        public string Callback { get; set; }
        public string EnableMethod { get; set; }
        public string Hint { get; set; }
        /// <summary>The first image of the item's image list (a toolbar button: its toolbar's strip).</summary>
        public string Bitmap { get; set; }
        /// <summary>A toolbar button's index in its toolbar's image strip.</summary>
        public int Index { get; set; }
    }

    public partial class SldWorksClass
    {
        private readonly List<string> menus = new List<string>();
        private readonly List<StandInCommand> toolbars = new List<StandInCommand>();

        /// <summary>The items registered so far, in order.</summary>
        public List<StandInCommand> Commands { get; } = new List<StandInCommand>();

        /// <summary>Makes a menu ("Menu" or "Submenu@Menu") for a document type; returns 1.</summary>
        public int AddMenu(int DocType, string Menu, int Position)
        {
            menus.Add(DocType + "|" + Menu);
            return 1;
        }

        /// <summary>Adds a menu item ("Item@Menu"); returns its position among the registered items, or -1
        /// when its menu was not made with AddMenu for the document type.</summary>
        public int AddMenuItem5(int DocumentType, int Cookie, string MenuItem, int Position, string MenuCallback, string MenuEnableMethod, string HintString, object ImageList)
        {
            int at = MenuItem.IndexOf('@');
            if (at >= 0 && !menus.Contains(DocumentType + "|" + MenuItem.Substring(at + 1))) return -1;
            Commands.Add(new StandInCommand { Kind = "menu", DocumentType = DocumentType, Cookie = Cookie, Name = MenuItem, Callback = MenuCallback, EnableMethod = MenuEnableMethod, Hint = HintString, Bitmap = (ImageList as string[])?.FirstOrDefault() });
            return Commands.Count - 1;
        }

        /// <summary>Adds an item to the context menu shown for a selection of the given type; returns 1.</summary>
        public int AddMenuPopupItem3(int DocumentType, int Cookie, int SelectType, string PopupItemName, string MenuCallback, string MenuEnableMethod, string HintString, string CustomNames)
        {
            Commands.Add(new StandInCommand { Kind = "popup:" + SelectType, DocumentType = DocumentType, Cookie = Cookie, Name = PopupItemName, Callback = MenuCallback, EnableMethod = MenuEnableMethod, Hint = HintString });
            return 1;
        }

        /// <summary>Creates a toolbar for the document windows given as swDocTemplateTypes_e bits and returns its id.</summary>
        public int AddToolbar5(int Cookie, string Title, object ImageList, int MenuPositionForToolbar, int DocumentType)
        {
            toolbars.Add(new StandInCommand { Kind = "toolbar:" + Title, DocumentType = DocumentType, Cookie = Cookie, Bitmap = (ImageList as string[])?.FirstOrDefault() });
            return toolbars.Count;
        }

        /// <summary>Adds a button to a toolbar made by AddToolbar5; false for an unknown or removed toolbar.</summary>
        public bool AddToolbarCommand2(int Cookie, int ToolbarId, int ToolbarIndex, string ButtonCallback, string ButtonEnableMethod, string ToolTip, string HintString)
        {
            var toolbar = ToolbarId < 1 || ToolbarId > toolbars.Count ? null : toolbars[ToolbarId - 1];
            if (toolbar == null) return false;
            Commands.Add(new StandInCommand { Kind = toolbar.Kind, DocumentType = toolbar.DocumentType, Cookie = Cookie, Name = ToolTip, Callback = ButtonCallback, EnableMethod = ButtonEnableMethod, Hint = HintString, Bitmap = toolbar.Bitmap, Index = ToolbarIndex });
            return true;
        }

        /// <summary>Removes a menu item (or, with no callback, a menu made by AddMenu) of a document type.</summary>
        public bool RemoveMenu(int DocType, string MenuItemString, string CallbackFcnAndModule)
        {
            return Commands.RemoveAll(c => c.Kind == "menu" && c.DocumentType == DocType && c.Name == MenuItemString && c.Callback == CallbackFcnAndModule) > 0
                || (CallbackFcnAndModule == null && menus.Remove(DocType + "|" + MenuItemString));
        }

        /// <summary>Removes a context menu item added with the same arguments.</summary>
        public bool RemoveMenuPopupItem2(int DocumentType, int Cookie, int SelectType, string PopupItemName, string MenuCallback, string MenuEnableMethod, string HintString, string CustomNames)
        {
            return Commands.RemoveAll(c => c.Kind == "popup:" + SelectType && c.DocumentType == DocumentType && c.Cookie == Cookie && c.Name == PopupItemName && c.Callback == MenuCallback) > 0;
        }

        /// <summary>Removes a toolbar made by AddToolbar5 and its buttons.</summary>
        public bool RemoveToolbar2(int Cookie, int ToolbarId)
        {
            var toolbar = ToolbarId < 1 || ToolbarId > toolbars.Count ? null : toolbars[ToolbarId - 1];
            if (toolbar == null) return false;
            toolbars[ToolbarId - 1] = null;
            Commands.RemoveAll(c => c.Kind == toolbar.Kind && c.Cookie == Cookie);
            return true;
        }
    }
}
