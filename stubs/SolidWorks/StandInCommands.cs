// Stand-in for the SolidWorks menu and toolbar registration an add-in makes: the host keeps each
// item it is given (document type, name, callback and enable method names) in a list, so a host
// program can show the items and call the add-in's callback methods by name, as SolidWorks does.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        int AddMenuItem5(int DocumentType, int Cookie, string MenuItem, int Position, string CallbackFcnAndModule, string EnableMethod, string HintString, string BitmapFileName);
        bool AddMenuPopupItem3(int DocumentType, int Cookie, int SelectType, string PopupItemName, string CallbackFcnAndModule, string EnableMethod, string HintString, string CustomNames);
        int AddToolbar5(int Cookie, string Title, object SmallBitmapFileNames, object LargeBitmapFileNames, int MenuPositionForToolbar, int DocumentType);
        bool AddToolbarCommand2(int Cookie, int ToolbarId, int ToolbarIndex, string CallbackFcnAndModule, string EnableMethod, string ToolTip, string HintString);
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
        public string Bitmap { get; set; }
    }

    public partial class SldWorksClass
    {
        private readonly List<string> toolbars = new List<string>();

        /// <summary>The items registered so far, in order.</summary>
        public List<StandInCommand> Commands { get; } = new List<StandInCommand>();

        /// <summary>Adds a menu item ("Item@Menu"); returns its position among the registered items.</summary>
        public int AddMenuItem5(int DocumentType, int Cookie, string MenuItem, int Position, string CallbackFcnAndModule, string EnableMethod, string HintString, string BitmapFileName)
        {
            Commands.Add(new StandInCommand { Kind = "menu", DocumentType = DocumentType, Cookie = Cookie, Name = MenuItem, Callback = CallbackFcnAndModule, EnableMethod = EnableMethod, Hint = HintString, Bitmap = BitmapFileName });
            return Commands.Count - 1;
        }

        /// <summary>Adds an item to the context menu shown for a selection of the given type.</summary>
        public bool AddMenuPopupItem3(int DocumentType, int Cookie, int SelectType, string PopupItemName, string CallbackFcnAndModule, string EnableMethod, string HintString, string CustomNames)
        {
            Commands.Add(new StandInCommand { Kind = "popup:" + SelectType, DocumentType = DocumentType, Cookie = Cookie, Name = PopupItemName, Callback = CallbackFcnAndModule, EnableMethod = EnableMethod, Hint = HintString });
            return true;
        }

        /// <summary>Creates a toolbar and returns its id.</summary>
        public int AddToolbar5(int Cookie, string Title, object SmallBitmapFileNames, object LargeBitmapFileNames, int MenuPositionForToolbar, int DocumentType)
        {
            toolbars.Add(Title);
            return toolbars.Count;
        }

        /// <summary>Adds a button to a toolbar made by AddToolbar5; false for an unknown toolbar.</summary>
        public bool AddToolbarCommand2(int Cookie, int ToolbarId, int ToolbarIndex, string CallbackFcnAndModule, string EnableMethod, string ToolTip, string HintString)
        {
            if (ToolbarId < 1 || ToolbarId > toolbars.Count) return false;
            Commands.Add(new StandInCommand { Kind = "toolbar:" + toolbars[ToolbarId - 1], Cookie = Cookie, Name = ToolTip, Callback = CallbackFcnAndModule, EnableMethod = EnableMethod, Hint = HintString });
            return true;
        }
    }
}
