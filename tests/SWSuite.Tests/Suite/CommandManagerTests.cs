using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using Xunit;

namespace SWSuite.Tests.Suite
{
    public class CommandManagerTests : IDisposable
    {
        private readonly string _iconFolder = Path.Combine(Path.GetTempPath(), "swsuite-icons-" + Guid.NewGuid().ToString("N"));
        private readonly SldWorksClass _swApp = new SldWorksClass();

        public void Dispose()
        {
            if (Directory.Exists(_iconFolder))
                Directory.Delete(_iconFolder, true);
        }

        /// <summary>Answers as a component does and records the ids it is called with.</summary>
        private class Responder : ISWSuiteComponentCallbackResponder
        {
            public readonly List<int> Called = new List<int>();
            public int Enabled = 1;

            public bool Callback(int callBackId, IntPtr mainWindowHandle)
            {
                Called.Add(callBackId);
                return true;
            }

            public int CallbackEnabled(int callBackId, IntPtr mainWindowHandle)
            {
                return Enabled;
            }
        }

        [Fact]
        public void Commands_are_numbered_registered_under_the_loader_names_and_routed_to_their_component()
        {
            var manager = new CommandManager(_swApp, 7, _iconFolder);
            var first = new Responder();
            var second = new Responder { Enabled = 0 };

            int popup = manager.AddMenuPopupItem(first, swDocumentTypes_e.swDocASSEMBLY, swSelectType_e.swSelCOMPONENTS, "Save as", "Saves");
            int command;
            using (var icon = new Bitmap(16, 16))
                command = manager.AddCommand(second, SWSuiteDocType.Assembly, swCommandItemType_e.swMenuItem | swCommandItemType_e.swToolbarItem, "Export", "Exports", icon);

            Assert.Equal(0, popup);
            Assert.Equal(1, command);
            Assert.Equal(new[] { "popup:8", "menu", "toolbar:IxneVio SW" }, _swApp.Commands.Select(x => x.Kind));
            Assert.Equal(new[] { "CallBack0", "CallBack1", "CallBack1" }, _swApp.Commands.Select(x => x.Callback));
            Assert.Equal(new[] { "CallBackEnabled0", "CallBackEnabled1", "CallBackEnabled1" }, _swApp.Commands.Select(x => x.EnableMethod));
            Assert.All(_swApp.Commands, x => Assert.Equal(7, x.Cookie));
            StandInCommand menu = _swApp.Commands[1];
            Assert.Equal((int)swDocumentTypes_e.swDocASSEMBLY, menu.DocumentType);
            Assert.Equal("Export@IxneVio SW", menu.Name);
            Assert.True(File.Exists(menu.Bitmap));

            Assert.True(manager.CallBack(command, IntPtr.Zero));
            Assert.Equal(0, manager.CallBackEnabled(command, IntPtr.Zero));
            Assert.Equal(1, manager.CallBackEnabled(popup, IntPtr.Zero));
            Assert.Empty(first.Called);
            Assert.Equal(new[] { 1 }, second.Called);
        }

        [Fact]
        public void A_command_for_no_document_type_is_shown_with_every_document()
        {
            var manager = new CommandManager(_swApp, 1, _iconFolder);

            manager.AddCommand(new Responder(), SWSuiteDocType.Undefined, swCommandItemType_e.swMenuItem, "Archive", "", null);

            Assert.Equal(new[] { 1, 2, 3 }, _swApp.Commands.Select(x => x.DocumentType));
            Assert.Equal(new[] { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocDRAWING },
                CommandManager.GetDocumentTypes(SWSuiteDocType.Part | SWSuiteDocType.Drawing).ToArray());
        }

        [Fact]
        public void Past_the_loader_callbacks_no_command_is_registered_and_unknown_ids_do_nothing()
        {
            var manager = new CommandManager(_swApp, 1, _iconFolder);
            var responder = new Responder();
            for (int i = 0; i < CommandManager.MaxCommands; i++)
                Assert.Equal(i, manager.AddMenuPopupItem(responder, swDocumentTypes_e.swDocPART, swSelectType_e.swSelFACES, "Item" + i, ""));

            Assert.Equal(-1, manager.AddCommand(responder, SWSuiteDocType.Part, swCommandItemType_e.swMenuItem, "One more", "", null));
            Assert.Equal(-1, manager.AddMenuPopupItem(responder, swDocumentTypes_e.swDocPART, swSelectType_e.swSelFACES, "One more", ""));
            Assert.Equal(CommandManager.MaxCommands, _swApp.Commands.Count);
            Assert.Equal("CallBack255", _swApp.Commands.Last().Callback);

            Assert.False(manager.CallBack(-1, IntPtr.Zero));
            Assert.False(manager.CallBack(CommandManager.MaxCommands, IntPtr.Zero));
            Assert.Equal(0, manager.CallBackEnabled(-1, IntPtr.Zero));
            Assert.Empty(responder.Called);
        }
    }
}
