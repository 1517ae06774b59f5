/*
 * Sets up an isolated environment for the loader tests. The constructor points XDG_CONFIG_HOME at
 * a new temp folder and recreates an empty Addins folder next to the loader assembly; Dispose
 * restores the variable and removes both folders. Tests place zips with AddZip or AddFakeSuite,
 * then inspect PluginFolder or poll the FakeSuite log under AppData. Because the fixture changes a
 * process-wide variable and a shared folder, its users run in one collection with parallel runs
 * disabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using SolidWorks.Interop.sldworks;
using SWSuite.AddinLoader.Interfaces;
using SWSuite.AddinLoader.Utility;
using Xunit;

namespace SWSuite.Tests.Loader
{
    /// <summary>
    /// Test classes marked with this collection name run one at a time, because each changes the
    /// same environment variable and the same Addins folder.
    /// </summary>
    [CollectionDefinition("AddinFolders", DisableParallelization = true)]
    public class AddinFoldersCollection { }

    /// <summary>
    /// Gives each test its own application-data folder (XDG_CONFIG_HOME, which the child processes
    /// inherit too) and an empty Addins folder beside the loader, and removes both afterwards.
    /// </summary>
    public sealed class AddinFolders : IDisposable
    {
        /// <summary>
        /// Captured at construction so that Dispose can restore the earlier value, including null.
        /// </summary>
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public string AppData { get; }
        public string Addins { get; }

        public AddinFolders()
        {
            AppData = Path.Combine(Path.GetTempPath(), "swsuite-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(AppData);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            // An existing Addins folder is wiped so that zips left by an earlier run are not
            // picked up.
            Addins = Path.Combine(Path.GetDirectoryName(typeof(AddinSearcher).Assembly.Location), "Addins");
            if (Directory.Exists(Addins))
                Directory.Delete(Addins, true);
            Directory.CreateDirectory(Addins);
        }

        /// <summary>
        /// The folder under AppData where the searcher tests expect the unpacked add-ins.
        /// </summary>
        public string PluginFolder => Path.Combine(AppData, "Pelnelix", "IxneVio SW", "Addin");

        public string FakeSuiteLog => Path.Combine(AppData, "fake-suite.log");

        /// <summary>Writes Addins/name.zip holding the given files (name in the zip, source file).</summary>
        public void AddZip(string name, params (string entry, string source)[] files)
        {
            // Files are staged in a folder named after the zip, under AppData. A repeated entry or
            // zip name makes File.Copy throw, because the target file already exists.
            string content = Path.Combine(AppData, "zip-" + name);
            Directory.CreateDirectory(content);
            foreach (var f in files)
                File.Copy(f.source, Path.Combine(content, f.entry));
            // With recursion off and a null filter, every file at the top of the staging folder
            // goes into the zip.
            new FastZip().CreateZip(Path.Combine(Addins, name + ".zip"), content, false, null);
        }

        /// <summary>An add-in zip whose SWSuite.dll is the FakeSuite assembly, so FakeSuite is the suite.</summary>
        public void AddFakeSuite(string name)
        {
            AddZip(name, ("SWSuite.dll", typeof(FakeSuite).Assembly.Location));
        }

        public List<string> WaitForFakeSuiteLog(string lastLinePrefix)
        {
            // Polls every 100 ms, up to 300 times (about 30 seconds), until a line starts with the
            // prefix. On timeout it returns whatever the log holds, or an empty list, so the
            // caller's assertion can show the partial log.
            for (int i = 0; i < 300; i++)
            {
                if (File.Exists(FakeSuiteLog))
                {
                    var lines = File.ReadAllLines(FakeSuiteLog).ToList();
                    if (lines.Any(l => l.StartsWith(lastLinePrefix)))
                        return lines;
                }
                Thread.Sleep(100);
            }
            return File.Exists(FakeSuiteLog) ? File.ReadAllLines(FakeSuiteLog).ToList() : new List<string>();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            // Cleanup errors are swallowed so that a locked file does not fail a test that has
            // already run.
            try { Directory.Delete(Addins, true); } catch { }
            try { Directory.Delete(AppData, true); } catch { }
        }
    }
}
