using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SWSuite.AddinLoader;
using Xunit;

namespace SWSuite.Tests.Loader
{
    [Collection("AddinFolders")]
    public class EntryPointTests : IDisposable
    {
        private readonly AddinFolders _folders = new AddinFolders();

        public void Dispose() => _folders.Dispose();

        [Fact]
        public void ConnectToSWLoadsTheSuiteAndForwardsCallbacksAndIdleUntilDisconnected()
        {
            _folders.AddFakeSuite("Suite");
            var app = new SldWorksClass();
            var addin = new EntryPoint();

            // The second argument is the add-in cookie, forwarded as "Connect 7".
            Assert.True(addin.ConnectToSW(app, 7));
            // The loader registers itself as the callback target, not the suite.
            Assert.Same(addin, app.AddinCallbacks);
            Assert.Equal(30, addin.CallBackEnabled3());
            Assert.True(addin.CallBack3());
            // The expected values come from the fake suite's answers, passed back unchanged.
            Assert.False(addin.CallBack200());
            app.RaiseIdle();
            Assert.True(addin.DisconnectFromSW());
            // This idle after disconnect must not reach the suite; the log holds a single
            // IdleNotify.
            app.RaiseIdle();

            var log = File.ReadAllLines(_folders.FakeSuiteLog);
            // The first line carries the loader's assembly version.
            Assert.StartsWith("Init " + typeof(EntryPoint).Assembly.GetName().Version + " ", log[0]);
            Assert.Equal(new[] { "Connect 7", "CallBackEnabled 3", "CallBack 3", "CallBack 200", "IdleNotify", "Disconnect" }, log.Skip(1));
        }

        [Fact]
        public void ConnectToSWFailsWithoutASuite()
        {
            _folders.AddZip("Other", ("readme.txt", typeof(EntryPoint).Assembly.Location));
            var app = new SldWorksClass();

            Assert.False(new EntryPoint().ConnectToSW(app, 7));
            // On failure the callback target must stay unset.
            Assert.Null(app.AddinCallbacks);
        }

        [Fact]
        public void CompanionProgramHandsTheTrimmedFileListToTheSuite()
        {
            _folders.AddFakeSuite("Suite");
            string list = Path.Combine(_folders.AppData, "filelist.txt");
            // Blank lines are dropped and surrounding spaces trimmed; the suite receives the rest
            // joined with "|".
            File.WriteAllText(list, "C:\\parts\\a.sldprt\r\n\r\n  C:\\parts\\b.sldasm \r\n");

            int rc = SWSuite.ExplorerShellExecution.Program.Main(new[] { "-execute", list });

            Assert.Equal(0, rc);
            // The log is polled since the suite may write it after Main returns.
            var log = _folders.WaitForFakeSuiteLog("ExecuteShellCommands");
            Assert.StartsWith("Init ", log[0]);
            Assert.Equal("ExecuteShellCommands C:\\parts\\a.sldprt|C:\\parts\\b.sldasm", log.Last());
        }

        [Fact]
        public void CompanionProgramPrintsItsUsageForOtherArguments()
        {
            var output = new StringWriter();
            var old = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(1, SWSuite.ExplorerShellExecution.Program.Main(new string[0]));
                // Both no arguments and an unknown switch return 1 and must not start the suite.
                Assert.Equal(1, SWSuite.ExplorerShellExecution.Program.Main(new[] { "-run", "list.txt" }));
            }
            finally
            {
                Console.SetOut(old);
            }
            Assert.Contains("Usage: SWSuite.ExplorerShellExecution.exe -execute", output.ToString());
            Assert.False(File.Exists(_folders.FakeSuiteLog));
        }

        [Fact]
        public void RegistrationWritesTheAddinKeysAndUnregistrationRemovesThem()
        {
            string guid = "{" + typeof(EntryPoint).GUID + "}";
            string addinKey = "SOFTWARE\\SOLIDWORKS\\Addins\\" + guid;
            string startupKey = "Software\\SOLIDWORKS\\AddInsStartup\\" + guid;
            // A startup entry under a different GUID that registration is expected to switch to 0.
            string otherStartupKey = "Software\\SOLIDWORKS\\AddInsStartup\\{02584341-BF6E-4DE1-AF4C-5FD08ED3D176}";
            using (var other = Registry.CurrentUser.CreateSubKey(otherStartupKey))
                other.SetValue(null, 1, RegistryValueKind.DWord);
            try
            {
                // Writing under HKEY_LOCAL_MACHINE needs enough rights for the test process.
                EntryPoint.RegisterFunction(typeof(EntryPoint));

                using (var key = Registry.LocalMachine.OpenSubKey(addinKey))
                {
                    Assert.Equal(1, key.GetValue(null));
                    Assert.Equal("IxneVio SW", key.GetValue("Title"));
                    Assert.Equal("IxneVio SW by Pelnelix", key.GetValue("Description"));
                }
                using (var key = Registry.CurrentUser.OpenSubKey(startupKey))
                    Assert.Equal(1, key.GetValue(null));
                using (var key = Registry.CurrentUser.OpenSubKey(otherStartupKey))
                    Assert.Equal(0, key.GetValue(null));

                EntryPoint.UnregisterFunction(typeof(EntryPoint));

                Assert.Null(Registry.LocalMachine.OpenSubKey(addinKey));
                Assert.Null(Registry.CurrentUser.OpenSubKey(startupKey));
            }
            finally
            {
                // Only the extra startup key is removed here; the add-in's own keys are removed by
                // the unregistration under test.
                Registry.CurrentUser.DeleteSubKey(otherStartupKey, false);
            }
        }
    }
}
