using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;
using ArchiveCommanderMain = SWSuite.ArchiveCommanderComponent.MainClass;

namespace SWSuite.Tests.ArchiveCommander
{
    public class ArchiveCommanderTests : IDisposable
    {
        const string Key = @"SOFTWARE\Pelnelix\Archive Commander";
        readonly string folder = Path.Combine(Path.GetTempPath(), "archivecommander-" + Guid.NewGuid().ToString("N"));

        public ArchiveCommanderTests() { Directory.CreateDirectory(folder); }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Key, false);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ShellCommandIsOfferedForExistingFilesOnly()
        {
            string file = Path.Combine(folder, "Plate.sldprt");
            File.WriteAllText(file, "");
            var main = new ArchiveCommanderMain();

            Assert.Single(main.GetShellCommands(new List<string> { file, Path.Combine(folder, "Gone.sldprt") }));
            Assert.Empty(main.GetShellCommands(new List<string> { Path.Combine(folder, "Gone.sldprt") }));
        }

        [Fact]
        public void ArchiveCommanderIsFoundThroughItsInstallationPath()
        {
            var find = typeof(ArchiveCommanderMain).GetMethod("GetArchiveCommanderFullPath", BindingFlags.NonPublic | BindingFlags.Instance);
            string exe = Path.Combine(folder, "ArchiveCommander.exe");
            File.WriteAllText(exe, "");
            using (var key = Registry.LocalMachine.CreateSubKey(Key))
                key.SetValue("InstallationPath", folder);

            Assert.Equal(exe, find.Invoke(new ArchiveCommanderMain(), null));

            File.Delete(exe);
            Assert.Null(find.Invoke(new ArchiveCommanderMain(), null));
        }
    }
}
