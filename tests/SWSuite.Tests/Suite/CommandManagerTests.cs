using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.Interfaces.Model;
using Xunit;
using ArchiveCommanderClass = SWSuite.ArchiveCommanderComponent.MainClass;
using SaveAsClass = SWSuite.SaveAsComponent.MainClass;

namespace SWSuite.Tests.Suite
{
    /// <summary>
    /// The components connect to the command manager as the suite connects them (no suite object
    /// is handed in: its class needs WPF); no test class here implements a suite interface.
    /// </summary>
    public class CommandManagerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "swsuite-commands-" + Guid.NewGuid().ToString("N"));
        private readonly SldWorksClass _swApp = new SldWorksClass();

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void Components_commands_are_numbered_registered_under_the_loader_names_routed_back_and_removed()
        {
            var manager = new CommandManager(_swApp, 7, Path.Combine(_folder, "Icons"));
            var archiveCommander = new ArchiveCommanderClass();
            archiveCommander.Connect(_swApp, 7, null, manager, true);
            new SaveAsClass().Connect(_swApp, 7, null, manager, true);
            manager.CreateToolbar();

            Assert.Equal(0, archiveCommander.CallBackId);
            Assert.Equal(new[] { "menu", "menu", "menu", "popup:8", "popup:8", "menu", "toolbar:IxneVio SW", "toolbar:IxneVio SW" },
                _swApp.Commands.Select(x => x.Kind));
            // The toolbar shows in part (2), assembly (4) and drawing (8) windows.
            Assert.Equal(new[] { 1, 2, 3, 2, 1, 2, 14, 14 }, _swApp.Commands.Select(x => x.DocumentType));
            Assert.Equal(new[] { 0, 0, 0, 1, 2, 3, 0, 3 }.Select(n => "CallBack" + n), _swApp.Commands.Select(x => x.Callback));
            Assert.Equal(new[] { 0, 0, 0, 1, 2, 3, 0, 3 }.Select(n => "CallBackEnabled" + n), _swApp.Commands.Select(x => x.EnableMethod));
            Assert.All(_swApp.Commands, x => Assert.Equal(7, x.Cookie));
            Assert.EndsWith("@IxneVio SW", _swApp.Commands[0].Name);
            Assert.True(File.Exists(_swApp.Commands[0].Bitmap));
            // Each toolbar button at its icon's place in one strip of both icons.
            Assert.Equal(new[] { 0, 1 }, _swApp.Commands.Skip(6).Select(x => x.Index));
            using (var strip = new System.Drawing.Bitmap(_swApp.Commands[6].Bitmap))
                Assert.Equal(2 * strip.Height, strip.Width);

            // With no document open, both components disable their commands.
            Assert.Equal(0, manager.CallBackEnabled(0, IntPtr.Zero));
            Assert.Equal(0, manager.CallBackEnabled(3, IntPtr.Zero));
            Directory.CreateDirectory(_folder);
            string part = Path.Combine(_folder, "part.sldprt");
            File.WriteAllText(part, "<document type=\"part\"><configuration name=\"Default\"/></document>");
            int errors = 0, warnings = 0;
            Assert.NotNull(_swApp.OpenDoc6(part, 1, 0, "", ref errors, ref warnings));
            Assert.Equal(1, manager.CallBackEnabled(0, IntPtr.Zero));
            Assert.Equal(1, manager.CallBackEnabled(3, IntPtr.Zero));

            // At unload the menus, menu items, pop-up items and toolbar go.
            manager.RemoveCommands();
            Assert.Empty(_swApp.Commands);
        }

        [Fact]
        public void Document_types_map_to_SolidWorks_ones_and_no_type_means_every_document()
        {
            Assert.Equal(new[] { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocDRAWING },
                CommandManager.GetDocumentTypes(SWSuiteDocType.Part | SWSuiteDocType.Drawing).ToArray());
            Assert.Equal(new[] { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY, swDocumentTypes_e.swDocDRAWING },
                CommandManager.GetDocumentTypes(SWSuiteDocType.Undefined).ToArray());
        }

        [Fact]
        public void Past_the_loader_callbacks_no_command_is_registered_and_unknown_ids_reach_no_component()
        {
            var manager = new CommandManager(_swApp, 1, null);
            // Not connected: its Callback would fail without a suite, so a wrong route shows.
            var responder = new ArchiveCommanderClass();
            for (int i = 0; i < CommandManager.MaxCommands; i++)
                Assert.Equal(i, manager.AddMenuPopupItem(responder, swDocumentTypes_e.swDocPART, swSelectType_e.swSelFACES, "Item" + i, ""));

            Assert.Equal(-1, manager.AddCommand(responder, SWSuiteDocType.Part, swCommandItemType_e.swMenuItem, "One more", "", null));
            Assert.Equal(-1, manager.AddMenuPopupItem(responder, swDocumentTypes_e.swDocPART, swSelectType_e.swSelFACES, "One more", ""));
            Assert.Equal(CommandManager.MaxCommands, _swApp.Commands.Count);
            Assert.Equal("CallBack255", _swApp.Commands.Last().Callback);

            Assert.False(manager.CallBack(-1, IntPtr.Zero));
            Assert.False(manager.CallBack(CommandManager.MaxCommands, IntPtr.Zero));
            Assert.Equal(0, manager.CallBackEnabled(CommandManager.MaxCommands, IntPtr.Zero));
        }
    }
}
