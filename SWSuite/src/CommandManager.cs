using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;

namespace SWSuite
{
    /// <summary>
    /// Registers the components' commands in SolidWorks under the loader's callback names
    /// (CallBack{N}/CallBackEnabled{N}), routes the loader's calls for N back to the component
    /// that registered it, and removes from SolidWorks all it added when the suite unloads.
    /// </summary>
    public class CommandManager : ISWSuiteCommandManager
    {
        /// <summary>
        /// The loader has the callback methods CallBack0..CallBack255 only.
        /// </summary>
        public const int MaxCommands = 256;

        private const string MENU_NAME = "IxneVio SW";

        /// <summary>
        /// The height and width of a button in the toolbar's image strip (SolidWorks' smallest toolbar size).
        /// </summary>
        private const int TOOLBAR_ICON_SIZE = 20;

        private readonly ISldWorks _SwApp;
        private readonly int _Cookie;
        private readonly string _IconFolder;
        private readonly List<ISWSuiteComponentCallbackResponder> _Responders = new List<ISWSuiteComponentCallbackResponder>();
        private readonly HashSet<swDocumentTypes_e> _Menus = new HashSet<swDocumentTypes_e>();
        private readonly List<ToolbarCommand> _ToolbarCommands = new List<ToolbarCommand>();
        private readonly List<Action> _Removals = new List<Action>();
        private int _ToolbarId;

        /// <param name="swApp">The application the commands are registered in.</param>
        /// <param name="cookie">The cookie the loader gave SolidWorks with SetAddinCallbackInfo2.</param>
        /// <param name="iconFolder">Where the command icons are saved for SolidWorks to read.</param>
        public CommandManager(ISldWorks swApp, int cookie, string iconFolder)
        {
            _SwApp = swApp;
            _Cookie = cookie;
            _IconFolder = iconFolder;
        }

        public int AddMenuPopupItem(ISWSuiteComponentCallbackResponder sourceComponent, swDocumentTypes_e docType,
            swSelectType_e selectionType, string menuName, string menuDescr)
        {
            int id = NextId(sourceComponent);
            if (id >= 0)
            {
                _SwApp.AddMenuPopupItem3((int)docType, _Cookie, (int)selectionType, menuName, CallBackName(id), CallBackEnabledName(id), menuDescr, "");
                _Removals.Add(() => _SwApp.RemoveMenuPopupItem2((int)docType, _Cookie, (int)selectionType, menuName, CallBackName(id), CallBackEnabledName(id), menuDescr, ""));
            }
            return id;
        }

        public int AddCommand(ISWSuiteComponentCallbackResponder sourceComponent, SWSuiteDocType docType,
            swCommandItemType_e commandType, string name, string description, Bitmap icon)
        {
            int id = NextId(sourceComponent);
            if (id < 0)
            {
                return id;
            }
            string[] images = SaveIcon(id, icon);
            if (commandType.HasFlag(swCommandItemType_e.swMenuItem))
            {
                string menuItem = name + "@" + MENU_NAME;
                foreach (swDocumentTypes_e swDocType in GetDocumentTypes(docType))
                {
                    if (_Menus.Add(swDocType))
                    {
                        _SwApp.AddMenu((int)swDocType, MENU_NAME, -1);
                        _Removals.Add(() => _SwApp.RemoveMenu((int)swDocType, MENU_NAME, null));
                    }
                    _SwApp.AddMenuItem5((int)swDocType, _Cookie, menuItem, -1, CallBackName(id), CallBackEnabledName(id), description, images);
                    _Removals.Add(() => _SwApp.RemoveMenu((int)swDocType, menuItem, CallBackName(id)));
                }
            }
            if (commandType.HasFlag(swCommandItemType_e.swToolbarItem))
            {
                _ToolbarCommands.Add(new ToolbarCommand() { Id = id, Name = name, Description = description, Icon = icon });
            }
            return id;
        }

        /// <summary>
        /// Makes the suite's toolbar once the components have added their commands: one image strip of
        /// the toolbar commands' icons, each command's button at its icon's index, shown in part,
        /// assembly and drawing windows.
        /// </summary>
        public void CreateToolbar()
        {
            if (_ToolbarCommands.Count == 0)
            {
                return;
            }
            int docTypes = (int)(swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING);
            _ToolbarId = _SwApp.AddToolbar5(_Cookie, MENU_NAME, SaveToolbarStrip(), -1, docTypes);
            for (int i = 0; i < _ToolbarCommands.Count; i++)
            {
                ToolbarCommand command = _ToolbarCommands[i];
                _SwApp.AddToolbarCommand2(_Cookie, _ToolbarId, i, CallBackName(command.Id), CallBackEnabledName(command.Id), command.Name, command.Description);
            }
            _Removals.Add(() => _SwApp.RemoveToolbar2(_Cookie, _ToolbarId));
        }

        /// <summary>
        /// Removes from SolidWorks the menus, menu items, pop-up items and toolbar added, the last added first.
        /// </summary>
        public void RemoveCommands()
        {
            for (int i = _Removals.Count - 1; i >= 0; i--)
            {
                _Removals[i]();
            }
        }

        /// <summary>
        /// Runs the command N for the component that registered it; false for an unknown N.
        /// </summary>
        public bool CallBack(int callBackId, IntPtr winHandle)
        {
            var responder = GetResponder(callBackId);
            return responder != null && responder.Callback(callBackId, winHandle);
        }

        /// <summary>
        /// Asks the component that registered N whether the command is enabled; 0 for an unknown N.
        /// </summary>
        public int CallBackEnabled(int callBackId, IntPtr winHandle)
        {
            var responder = GetResponder(callBackId);
            return responder == null ? 0 : responder.CallbackEnabled(callBackId, winHandle);
        }

        /// <summary>
        /// The SolidWorks document types a command for the given suite types is shown with:
        /// Undefined means every document.
        /// </summary>
        public static List<swDocumentTypes_e> GetDocumentTypes(SWSuiteDocType docType)
        {
            var ret = new List<swDocumentTypes_e>();
            if (docType == SWSuiteDocType.Undefined || docType.HasFlag(SWSuiteDocType.Part))
                ret.Add(swDocumentTypes_e.swDocPART);
            if (docType == SWSuiteDocType.Undefined || docType.HasFlag(SWSuiteDocType.Assembly))
                ret.Add(swDocumentTypes_e.swDocASSEMBLY);
            if (docType == SWSuiteDocType.Undefined || docType.HasFlag(SWSuiteDocType.Drawing))
                ret.Add(swDocumentTypes_e.swDocDRAWING);
            return ret;
        }

        private ISWSuiteComponentCallbackResponder GetResponder(int callBackId)
        {
            return callBackId >= 0 && callBackId < _Responders.Count ? _Responders[callBackId] : null;
        }

        /// <summary>
        /// Hands out the next free N, or -1 when the loader's 256 callbacks are used up.
        /// </summary>
        private int NextId(ISWSuiteComponentCallbackResponder sourceComponent)
        {
            if (_Responders.Count >= MaxCommands)
            {
                return -1;
            }
            _Responders.Add(sourceComponent);
            return _Responders.Count - 1;
        }

        /// <summary>
        /// The command's image list for SolidWorks: its icon saved as a PNG, or null without one.
        /// </summary>
        private string[] SaveIcon(int id, Bitmap icon)
        {
            if (icon == null || string.IsNullOrEmpty(_IconFolder))
            {
                return null;
            }
            Directory.CreateDirectory(_IconFolder);
            string fileName = Path.Combine(_IconFolder, "command" + id + ".png");
            icon.Save(fileName, ImageFormat.Png);
            return new[] { fileName };
        }

        /// <summary>
        /// The toolbar's image list for SolidWorks: the toolbar commands' icons side by side in one PNG
        /// strip, in their order (a command without an icon leaves its place empty); null without an
        /// icon folder.
        /// </summary>
        private string[] SaveToolbarStrip()
        {
            if (string.IsNullOrEmpty(_IconFolder))
            {
                return null;
            }
            Directory.CreateDirectory(_IconFolder);
            string fileName = Path.Combine(_IconFolder, "toolbar.png");
            using (var strip = new Bitmap(TOOLBAR_ICON_SIZE * _ToolbarCommands.Count, TOOLBAR_ICON_SIZE))
            {
                using (Graphics graphics = Graphics.FromImage(strip))
                {
                    for (int i = 0; i < _ToolbarCommands.Count; i++)
                    {
                        if (_ToolbarCommands[i].Icon != null)
                        {
                            graphics.DrawImage(_ToolbarCommands[i].Icon, i * TOOLBAR_ICON_SIZE, 0, TOOLBAR_ICON_SIZE, TOOLBAR_ICON_SIZE);
                        }
                    }
                }
                strip.Save(fileName, ImageFormat.Png);
            }
            return new[] { fileName };
        }

        private static string CallBackName(int id)
        {
            return "CallBack" + id;
        }

        private static string CallBackEnabledName(int id)
        {
            return "CallBackEnabled" + id;
        }

        /// <summary>
        /// A command waiting for the toolbar to be made.
        /// </summary>
        private class ToolbarCommand
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public Bitmap Icon { get; set; }
        }
    }
}
