using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Pelnelix.Lib.SW;
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Xunit;

namespace SWSuite.Tests.SW
{
    public class AppUtilityTests
    {
        [Fact]
        public void InstalledVersionExePathAndSerialComeFromTheRegistry()
        {
            string dir = Path.Combine(Path.GetTempPath(), "swexe-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "sldworks.exe"), "");
            using (var k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SolidWorks\SOLIDWORKS 2091\Setup")) k.SetValue("SolidWorks Folder", dir);
            using (var k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SolidWorks\Licenses\Serial Numbers")) k.SetValue("SolidWorks", "0000 1111 2222 3333 4444 5555");
            using (var k = Registry.ClassesRoot.CreateSubKey(@"SldWorks.Application\CLSID")) k.SetValue("", "{5E1F0000-0000-0000-0000-000000002091}");
            using (var k = Registry.ClassesRoot.CreateSubKey(@"CLSID\{5E1F0000-0000-0000-0000-000000002091}")) k.SetValue("", "SldWorks 2091 x64 Application");
            using (var k = Registry.ClassesRoot.CreateSubKey(@"CLSID\{5E1F0000-0000-0000-0000-000000002091}\ProgID")) k.SetValue("", "SldWorks.Application.99");
            try
            {
                Assert.Contains(2091, SolidWorksProcessUtility.GetAllSolidworksMajorVersionInstalled());
                Assert.Equal(Path.Combine(dir, "sldworks.exe"), SolidWorksProcessUtility.GetSpecificOrMajorSolidWorksVersionExePath(2091));
                Assert.Equal("0000111122223333", AppUtility.GetSldWorksSN());
                Assert.Equal(99, AppUtility.GetSolidWorksVersion());
                Assert.Equal("2091", AppUtility.GetSolidWorksYearVersion());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\SolidWorks\SOLIDWORKS 2091");
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\SolidWorks\Licenses");
                Registry.ClassesRoot.DeleteSubKeyTree("SldWorks.Application");
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{5E1F0000-0000-0000-0000-000000002091}");
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RunningInstanceReportsVersionServicePackAndFileHistory()
        {
            using (var docs = new StandInDocs())
            {
                var app = new SldWorksClass("sw2019_SP3.1", "2019/123", "");
                Assert.Equal(2019, AppUtility.GetVersion(app));
                Assert.Equal(3.1, AppUtility.GetSPNumber(app));

                var history = AppUtility.GetVersionHistory(app, docs.Part);
                Assert.Equal(new[] { 100, 200 }, history[(Pelnelix.Lib.SW.SWFileVersions)13000].Select(b => b.DayOTheYear));
                Assert.Equal(2020, history[(Pelnelix.Lib.SW.SWFileVersions)14000].Single().Year);
            }
        }

        [Fact]
        public void AddinIsCompatibleWithTheTwoReleasesBeforeItsOwn()
        {
            var app = new SldWorksClass("sw2019_SP0.0");
            // Released in November 2018: counts as a 2019 add-in.
            Assert.True(AppUtility.CheckAppDateCompatibilty(app, new DateTime(2018, 11, 5)));
            Assert.True(AppUtility.CheckAppDateCompatibilty(app, new DateTime(2021, 3, 1)));
            Assert.False(AppUtility.CheckAppDateCompatibilty(app, new DateTime(2021, 10, 1)));
            Assert.False(AppUtility.CheckAppDateCompatibilty(app, new DateTime(2018, 9, 30)));
        }

        [Fact]
        public void DocumentTypeFollowsTheExtension()
        {
            Assert.Equal(swDocumentTypes_e.swDocASSEMBLY, AppUtility.GetDocTypeFromFileName(@"C:\x\Frame.SLDASM"));
            Assert.Equal(swDocumentTypes_e.swDocPART, AppUtility.GetDocTypeFromFileName("lib.sldlfp"));
            Assert.Equal(swDocumentTypes_e.swDocDRAWING, AppUtility.GetDocTypeFromFileName("a.slddrw"));
            Assert.Equal(swDocumentTypes_e.swDocNONE, AppUtility.GetDocTypeFromFileName("notes.txt"));
            Assert.Equal(swDocumentTypes_e.swDocNONE, AppUtility.GetDocTypeFromFileName(""));
        }

        [Fact]
        public void OpenDocumentsAreFoundAndTheActiveOneIsRecognised()
        {
            using (var docs = new StandInDocs())
            {
                var app = new SldWorksClass();
                int errors = 0, warnings = 0;
                var part = app.OpenDoc6(docs.Part, 1, 0, "", ref errors, ref warnings);
                var asm = app.OpenDoc6(docs.Assembly, 2, 0, "", ref errors, ref warnings);

                Assert.Same(part, AppUtility.FindDocument(app, d => d.GetTitle() == "Plate.sldprt"));
                Assert.Equal(2, AppUtility.FindDocuments(app).Count);
                Assert.Equal(new[] { asm }, AppUtility.FindDocuments(app, d => d.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY));
                Assert.True(AppUtility.IsActiveDocument(app, asm));
                Assert.False(AppUtility.IsActiveDocument(app, part));
                Assert.Equal(2, AppUtility.DocumentsWithWindow(app).Count);
            }
        }

        [Fact]
        public void JournalIsCopiedBesideTheLatestCrashArchiveOnce()
        {
            string home = Path.Combine(Path.GetTempPath(), "swhome-" + Guid.NewGuid().ToString("N"));
            string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), oldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            try
            {
                string journal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SolidWorks\Solidworks 2019", "swxJRNL.BAK");
                string crashDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"SolidWorks\CXPA");
                Directory.CreateDirectory(Path.GetDirectoryName(journal));
                Directory.CreateDirectory(crashDir);
                File.WriteAllText(journal, "journal");
                File.WriteAllText(Path.Combine(crashDir, "crash1.zip"), "");
                File.WriteAllText(Path.Combine(crashDir, "crash2.zip"), "");

                AppUtility.BackupJournalFile(new SldWorksClass("sw2019_SP2.0"));

                Assert.Equal("journal", File.ReadAllText(Path.Combine(crashDir, "crash2.swj")));
                Assert.False(File.Exists(Path.Combine(crashDir, "crash1.swj")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldData);
                if (Directory.Exists(home)) Directory.Delete(home, true);
            }
        }
    }
}
