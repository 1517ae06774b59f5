using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SWSuite.ExplorerShellExtension;
using SWSuite.Tests.Loader;
using Xunit;

namespace SWSuite.Tests.ShellExtension
{
    [Collection("AddinFolders")]
    public class MainClassTests : IDisposable
    {
        private readonly AddinFolders _folders = new AddinFolders();

        public void Dispose()
        {
            // The click starts the companion program on a list in this test's folder; it is stopped first.
            foreach (string proc in Directory.GetDirectories("/proc"))
                try { if (File.ReadAllText(proc + "/cmdline").Contains(_folders.AppData)) Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill(); } catch { }
            _folders.Dispose();
        }

        [Fact]
        public void MenuClickWritesTheSelectionAndTheCompanionHandsItToTheSuite()
        {
            _folders.AddFakeSuite("Suite");
            var extension = new MainClass();
            extension.Initialize(new[] { "/parts/a b.sldprt", "/parts/c.slddrw" });

            ContextMenuStrip menu = extension.QueryContextMenu();
            var item = menu.Items.Cast<ToolStripItem>().Single();
            Assert.Equal("NMSuite SW", item.Text);
            item.PerformClick();

            string list = Path.Combine(_folders.AppData, "Pelnelix", "NMSuite SW", "filelist.txt");
            Assert.Equal("/parts/a b.sldprt\n/parts/c.slddrw", File.ReadAllText(list));
            var log = _folders.WaitForFakeSuiteLog("ExecuteShellCommands");
            Assert.Equal("ExecuteShellCommands /parts/a b.sldprt|/parts/c.slddrw", log.LastOrDefault());
        }
    }
}
