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
    /// (CallBack{N}/CallBackEnabled{N}) and routes the loader's calls for N back to the component
    /// that registered it.
    /// </summary>
    public class CommandManager : ISWSuiteCommandManager
    {
        /// <summary>
        /// The loader has the callback methods CallBack0..CallBack255 only.
        /// </summary>
        public const int MaxCommands = 256;

        private const string MENU_NAME = "IxneVio SW";

        private readonly ISldWorks _SwApp;
        private readonly int _Cookie;
        private readonly string _IconFolder;
        private readonly List<ISWSuiteComponentCallbackResponder> _Responders = new List<ISWSuiteComponentCallbackResponder>();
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
            string iconFile = SaveIcon(id, icon);
            if (commandType.HasFlag(swCommandItemType_e.swMenuItem))
            {
                foreach (swDocumentTypes_e swDocType in GetDocumentTypes(docType))
                {
                    _SwApp.AddMenuItem5((int)swDocType, _Cookie, name + "@" + MENU_NAME, -1, CallBackName(id), CallBackEnabledName(id), description, iconFile);
                }
            }
            if (commandType.HasFlag(swCommandItemType_e.swToolbarItem))
            {
                if (_ToolbarId == 0)
                {
                    _ToolbarId = _SwApp.AddToolbar5(_Cookie, MENU_NAME, null, null, -1, (int)swDocumentTypes_e.swDocNONE);
                }
                _SwApp.AddToolbarCommand2(_Cookie, _ToolbarId, id, CallBackName(id), CallBackEnabledName(id), name, description);
            }
            return id;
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

        private string SaveIcon(int id, Bitmap icon)
        {
            if (icon == null || string.IsNullOrEmpty(_IconFolder))
            {
                return "";
            }
            Directory.CreateDirectory(_IconFolder);
            string fileName = Path.Combine(_IconFolder, "command" + id + ".png");
            icon.Save(fileName, ImageFormat.Png);
            return fileName;
        }

        private static string CallBackName(int id)
        {
            return "CallBack" + id;
        }

        private static string CallBackEnabledName(int id)
        {
            return "CallBackEnabled" + id;
        }
    }
}
