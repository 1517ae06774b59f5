/*
 * Fetches one update file over HTTP on a background thread and reports the outcome through events
 * raised on that thread. StartDownloadAsync clears the cancel flag and starts a thread that runs
 * Download. Download asks the service for the URL through the utility, streams the body into the
 * ".part" file via Receive, and renames that file to AlreadyDownloadedPath. The cancel flag is the
 * only state shared between the caller's thread and the worker, and it is read once per buffer.
 * Each run ends by raising DownloadComplete, DownloadAborted or DownloadError.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Pelnelix.Lib.SoftwareUpdate.EArgs;
using Pelnelix.Lib.SoftwareUpdate.NetworkService5;

namespace Pelnelix.Lib.SoftwareUpdate
{
    /// <summary>
    /// Downloads one update into the utility's download folder. The file is written under a ".part" name and
    /// gets its own name only when complete, so a file found under its own name is a finished download.
    /// </summary>
    public class DownloadUpdateInfo
    {
        private readonly UpdatableSoftwareUtility _Utility;
        /// <summary>
        /// Volatile so that the worker thread sees a Cancel made on another thread at its next loop
        /// check.
        /// </summary>
        private volatile bool _Cancel;

        internal DownloadUpdateInfo(UpdatableSoftwareUtility utility, NMProductUpdateInfo updateInfo)
        {
            _Utility = utility;
            UpdateInfo = updateInfo;
        }

        public event EventHandler<DownloadProgressArgs> DownloadProgress;

        public event EventHandler<DownloadCompleteArgs> DownloadComplete;

        public event EventHandler<DownloadAbortedArgs> DownloadAborted;

        public event EventHandler<DownloadErrorArgs> DownloadError;

        public NMProductUpdateInfo UpdateInfo { get; private set; }

        public string AlreadyDownloadedPath
        {
            // Layout is DownloadFolder\UpdateCode\Version\file name; Path.GetFileName drops any
            // folder in FileName, so "x\setup.exe" lands as ...\Version\setup.exe.
            get { return Path.Combine(_Utility.DownloadFolder, UpdateInfo.UpdateCode.ToString(), UpdateInfo.Version.ToString(), Path.GetFileName(UpdateInfo.FileName)); }
        }

        public bool AlreadyDownloaded
        {
            get { return System.IO.File.Exists(AlreadyDownloadedPath); }
        }

        /// <summary>
        /// Downloads on a worker thread. Without overwrite, a file already downloaded completes at once.
        /// </summary>
        public void StartDownloadAsync(bool overwrite)
        {
            _Cancel = false;
            Thread worker = new Thread(() => Download(overwrite)) { IsBackground = true };
            worker.Start();
        }

        /// <summary>
        /// Stops a running download; it then raises DownloadAborted and leaves no file behind.
        /// </summary>
        public void Cancel()
        {
            _Cancel = true;
        }

        private void Download(bool overwrite)
        {
            string target = AlreadyDownloadedPath;
            string part = target + ".part";
            bool aborted = false;
            try
            {
                // Without overwrite, an existing target skips all work; aborted stays false, so
                // DownloadComplete reports the existing path.
                if (overwrite || !System.IO.File.Exists(target))
                {
                    string url = _Utility.Call((client, token) => client.GetDownloadUrl(token, UpdateInfo.FileId));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    aborted = Receive(url, part);
                    if (!aborted)
                    {
                        // File.Move fails when the destination exists, so the old file is removed
                        // first; File.Delete does nothing if it is missing.
                        System.IO.File.Delete(target);
                        System.IO.File.Move(part, target);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the URL lookup, the request, the writing or the rename all land
                // here.
                if (System.IO.File.Exists(part))
                    System.IO.File.Delete(part);
                DownloadError?.Invoke(this, new DownloadErrorArgs(ex));
                return;
            }
            if (aborted)
                DownloadAborted?.Invoke(this, new DownloadAbortedArgs());
            else
                DownloadComplete?.Invoke(this, new DownloadCompleteArgs(target));
        }

        /// <summary>
        /// Returns true when cancelled, with the partial file deleted.
        /// </summary>
        private bool Receive(string url, string part)
        {
            HttpWebRequest request = WebRequest.CreateHttp(url);
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            {
                bool cancelled = false;
                using (FileStream output = new FileStream(part, FileMode.Create, FileAccess.Write))
                {
                    // The server's length is used when known; otherwise FileSize from the update
                    // info is used. If both are zero the percentage stays 0. Example: 65536 bytes
                    // of 262144 gives 25.
                    double total = response.ContentLength > 0 ? response.ContentLength : UpdateInfo.FileSize;
                    double received = 0;
                    byte[] buffer = new byte[65536];
                    int read;
                    // The flag is copied into cancelled before each read, so after the loop the
                    // code can tell a cancel apart from the end of the stream.
                    while (!(cancelled = _Cancel) && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        received += read;
                        DownloadProgress?.Invoke(this, new DownloadProgressArgs(total > 0 ? received * 100 / total : 0, total, received));
                    }
                }
                if (cancelled)
                {
                    // The output stream is already closed here, which lets the partial file be
                    // deleted.
                    request.Abort();
                    System.IO.File.Delete(part);
                }
                return cancelled;
            }
        }
    }
}
