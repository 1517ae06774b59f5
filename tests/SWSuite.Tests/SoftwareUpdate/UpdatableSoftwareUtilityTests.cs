using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Pelnelix.Lib.SoftwareUpdate;
using Pelnelix.Lib.SoftwareUpdate.EArgs;
using Pelnelix.Lib.SoftwareUpdate.NetworkService5;
using Xunit;

namespace SWSuite.Tests.SoftwareUpdate
{
    public class UpdatableSoftwareUtilityTests : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private static readonly Guid Code = Guid.Parse("6e257d54-edf6-4dc5-9a72-f62c8a1be4f8");

        private readonly UpdateServerProcess _Server = new UpdateServerProcess();

        public void Dispose()
        {
            _Server.Dispose();
        }

        /// <summary>
        /// The utility as Archive Commander's download dialog builds it, saving into the test's folder.
        /// </summary>
        private UpdatableSoftwareUtility CreateUtility(string userName = null, string password = null)
        {
            return new UpdatableSoftwareUtility(userName, password, new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, _Server.EndPoint)
            {
                DownloadFolder = Path.Combine(_Server.Folder, "downloads")
            };
        }

        private static UpdateInfoArgs CheckForUpdates(UpdatableSoftwareUtility utility, Guid code)
        {
            UpdateInfoArgs result = null;
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            utility.CheckForUpdatesComplete += (s, e) => { result = e; done.Set(); };
            utility.CheckForUpdatesError += (s, e) => { error = e.Ex; done.Set(); };
            utility.StartCheckForUpdatesAsync(code, "20000101", UpdateType.FullOnly);
            Assert.True(done.Wait(Timeout));
            Assert.Null(error);
            return result;
        }

        private DownloadUpdateInfo LatestDownload(UpdatableSoftwareUtility utility)
        {
            NMProductUpdateInfo latest = CheckForUpdates(utility, Code).UpdateInfo.OrderByDescending(x => x.Version).First();
            return utility.GetDownloadObject(latest);
        }

        /// <summary>
        /// Runs a download and returns the name of the event that ended it, with the progress seen.
        /// </summary>
        private static string Download(DownloadUpdateInfo download, bool overwrite, List<DownloadProgressArgs> progress, Action<DownloadUpdateInfo> onProgress = null)
        {
            string ended = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            download.DownloadProgress += (s, e) => { progress.Add(e); onProgress?.Invoke(download); };
            download.DownloadComplete += (s, e) => { ended = "Complete:" + e.NewFileName; done.Set(); };
            download.DownloadAborted += (s, e) => { ended = "Aborted"; done.Set(); };
            download.DownloadError += (s, e) => { ended = "Error:" + e.Error.GetType().Name; done.Set(); };
            download.StartDownloadAsync(overwrite);
            Assert.True(done.Wait(Timeout));
            return ended;
        }

        [Fact]
        public void CheckForUpdatesListsTheUpdatesOfACodeAndNoneForAnUnknownCode()
        {
            _Server.AddFile(Code, "ArchiveCommander_20230101.exe", 10);
            _Server.AddFile(Code, "ArchiveCommander_20240131.exe", 20);
            UpdatableSoftwareUtility utility = CreateUtility();

            List<NMProductUpdateInfo> updates = CheckForUpdates(utility, Code).UpdateInfo;
            Assert.Equal(new long[] { 20230101, 20240131 }, updates.Select(x => x.Version).OrderBy(x => x));
            Assert.Equal("ArchiveCommander_20240131.exe", updates.OrderByDescending(x => x.Version).First().FileName);

            Assert.Empty(CheckForUpdates(CreateUtility(), Guid.NewGuid()).UpdateInfo);
        }

        [Fact]
        public void ARefusedSignInStillChecksWithoutAToken()
        {
            _Server.AddFile(Code, "ArchiveCommander_20240131.exe", 10);
            Assert.Single(CheckForUpdates(CreateUtility("user", "wrong"), Code).UpdateInfo);
        }

        [Fact]
        public void AnUnreachableServerRaisesTheErrorEvent()
        {
            UpdatableSoftwareUtility utility = new UpdatableSoftwareUtility(null, null, new BasicHttpBinding(),
                new EndpointAddress("http://127.0.0.1:" + UpdateServerProcess.FreePort() + "/Network.WCF7/"));
            Exception error = null;
            bool completed = false;
            ManualResetEventSlim done = new ManualResetEventSlim();
            utility.CheckForUpdatesComplete += (s, e) => { completed = true; done.Set(); };
            utility.CheckForUpdatesError += (s, e) => { error = e.Ex; done.Set(); };
            utility.StartCheckForUpdatesAsync(Code, "20000101", UpdateType.FullOnly);

            Assert.True(done.Wait(Timeout));
            Assert.False(completed);
            Assert.IsAssignableFrom<CommunicationException>(error);
        }

        [Fact]
        public void ADownloadReportsProgressAndSavesTheFileThatASecondDownloadFinds()
        {
            string source = _Server.AddFile(Code, "ArchiveCommander_20240131.exe", 300000);
            DownloadUpdateInfo download = LatestDownload(CreateUtility());
            Assert.False(download.AlreadyDownloaded);
            List<DownloadProgressArgs> progress = new List<DownloadProgressArgs>();

            Assert.Equal("Complete:" + download.AlreadyDownloadedPath, Download(download, true, progress));
            Assert.True(progress.Count > 1);
            Assert.Equal(100, progress.Last().Percentage);
            Assert.Equal(300000, progress.Last().TotalBytes);
            Assert.Equal(300000, progress.Last().RecivedBites);
            Assert.Equal(System.IO.File.ReadAllBytes(source), System.IO.File.ReadAllBytes(download.AlreadyDownloadedPath));

            DownloadUpdateInfo second = LatestDownload(CreateUtility());
            Assert.True(second.AlreadyDownloaded);
            Assert.Equal(download.AlreadyDownloadedPath, second.AlreadyDownloadedPath);
        }

        [Fact]
        public void WithoutOverwriteADownloadedFileCompletesAtOnceAndWithOverwriteItIsFetchedAgain()
        {
            _Server.AddFile(Code, "ArchiveCommander_20240131.exe", 1000);
            DownloadUpdateInfo download = LatestDownload(CreateUtility());
            Directory.CreateDirectory(Path.GetDirectoryName(download.AlreadyDownloadedPath));
            System.IO.File.WriteAllText(download.AlreadyDownloadedPath, "kept");
            List<DownloadProgressArgs> progress = new List<DownloadProgressArgs>();

            Assert.Equal("Complete:" + download.AlreadyDownloadedPath, Download(download, false, progress));
            Assert.Empty(progress);
            Assert.Equal("kept", System.IO.File.ReadAllText(download.AlreadyDownloadedPath));

            Assert.Equal("Complete:" + download.AlreadyDownloadedPath, Download(download, true, progress));
            Assert.NotEmpty(progress);
            Assert.Equal(1000, new FileInfo(download.AlreadyDownloadedPath).Length);
        }

        [Fact]
        public void CancelAbortsTheDownloadAndLeavesNoFile()
        {
            _Server.AddFile(Code, "ArchiveCommander_20240131.exe", 1000000);
            DownloadUpdateInfo download = LatestDownload(CreateUtility());
            List<DownloadProgressArgs> progress = new List<DownloadProgressArgs>();

            Assert.Equal("Aborted", Download(download, true, progress, d => d.Cancel()));
            Assert.Single(progress);
            Assert.False(download.AlreadyDownloaded);
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(download.AlreadyDownloadedPath)));
        }

        [Fact]
        public void AFileTheServerDoesNotKnowRaisesTheDownloadErrorAndLeavesNoFile()
        {
            UpdatableSoftwareUtility utility = CreateUtility();
            DownloadUpdateInfo download = utility.GetDownloadObject(new NMProductUpdateInfo { FileId = 7, FileName = "Missing_1.exe", UpdateCode = Code, Version = 1 });

            Assert.Equal("Error:FaultException", Download(download, true, new List<DownloadProgressArgs>()));
            Assert.False(download.AlreadyDownloaded);
        }
    }
}
