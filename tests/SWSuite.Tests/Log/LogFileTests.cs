using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Pelnelix.Lib.Log;
using Xunit;

namespace SWSuite.Tests.Log
{
    public class LogFileTests
    {
        [Fact]
        public void LogKeepsLevelsAndRotatesIntoGzipBackups()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string path = Path.Combine(dir, "app.txt");
            try
            {
                Directory.CreateDirectory(dir);
                // Its name starts with "app" but not "app_", so backup pruning must leave it
                // alone.
                string otherLogBackup = Path.Combine(dir, "apple_20240101000000_20240102000000.gz");
                File.WriteAllText(otherLogBackup, "");
                // Level 1 drops messages of level 2; at most one backup is kept once the file
                // passes 300 bytes.
                var log = new LogFile(new LogSettings { LogLevel = 1, MaxLogFileSize = 300, MaxBackupsNumber = 1 }, path);
                log.LogInfo(0, "first entry");
                log.LogWarning(2, "too detailed");
                log.LogError(1, "second entry");
                string text = File.ReadAllText(path);
                Assert.Contains("first entry", text);
                Assert.Contains("second entry", text);
                Assert.DoesNotContain("too detailed", text);

                // Fills past the limit so the next write rotates the file.
                while (new FileInfo(path).Length <= 300)
                    log.LogInfo("filler");
                log.LogInfo("after rotation");

                string[] backups = new string[0];
                // Waits up to 5 s (100 x 50 ms) until a gzip backup exists and no uncompressed
                // "app_*.txt" remains.
                for (int i = 0; i < 100 && (backups.Length == 0 || Directory.GetFiles(dir, "app_*.txt").Length > 0); i++)
                {
                    Thread.Sleep(50);
                    backups = Directory.GetFiles(dir, "app_*.gz");
                }
                Assert.Single(backups);
                Assert.True(File.Exists(otherLogBackup));
                using (var gz = new GZipStream(File.OpenRead(backups[0]), CompressionMode.Decompress))
                using (var reader = new StreamReader(gz))
                    Assert.Contains("first entry", reader.ReadToEnd());
                string[] current = File.ReadAllLines(path);
                // After rotation the current file holds just two lines, the last being the newest
                // entry.
                Assert.Equal(2, current.Length);
                Assert.EndsWith("after rotation", current[1]);
            }
            finally
            {
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AFailedWriteReleasesTheMutexOtherLogsWaitFor()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string notAFolder = Path.Combine(dir, "file");
                File.WriteAllText(notAFolder, "");
                // The path runs through a file, so creating the log must fail with an IOException.
                var failing = new LogFile(new LogSettings(), Path.Combine(notAFolder, "app.txt"));
                Assert.ThrowsAny<IOException>(() => failing.LogInfo("lost"));

                var other = new LogFile(new LogSettings(), Path.Combine(dir, "other.txt"));
                // Runs on another thread because a mutex is thread-affine: the same thread could
                // re-enter one the failed write never released.
                var writer = new Thread(() => other.LogInfo("written")) { IsBackground = true };
                writer.Start();
                // Finishing within 5 s shows the failed write released the shared mutex.
                Assert.True(writer.Join(5000));
                Assert.Contains("written", File.ReadAllText(Path.Combine(dir, "other.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
