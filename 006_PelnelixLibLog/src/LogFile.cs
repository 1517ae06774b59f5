using System.IO;
using System.Diagnostics;
using System;

namespace Pelnelix.Lib.Log
{
    /// <summary>Create a log file
    /// </summary>
    public class LogFile : LogFileBase
    {

        /// <summary>
        /// Factory methods mirror the constructors one to one, so a new constructor overload needs
        /// a matching Create or CreateByAppName if callers should reach it the same way.
        /// </summary>
        public static LogFile Create(LogSettings settings, string logFilePath) {
            return new LogFile(settings, logFilePath);
        }

        public static LogFile Create(string logFilePath) {
            return new LogFile(logFilePath);
        }

        public static LogFile Create(byte logLevel, string logFilePath) {
            return new LogFile(logLevel, logFilePath);
        }

        public static LogFile Create() {
            return new LogFile();
        }

        /// <summary>
        /// The application name sets both the folder and the file name under
        /// ApplicationData\Pelnelix; "MyApp.exe" gives Pelnelix\MyApp\MyApp.txt.
        /// </summary>
        public static LogFile CreateByAppName(LogSettings settings, string applicationName) {
            return new LogFile(settings, GetDefaultFilePath(applicationName));
        }

        public static LogFile CreateByAppName(string applicationName) {
            return new LogFile(GetDefaultFilePath(applicationName));
        }

        public static LogFile CreateByAppName(byte logLevel, string applicationName) {
            return new LogFile(logLevel, GetDefaultFilePath(applicationName));
        }

        /// <summary>Default creator
        /// </summary>
        /// <param name="settings">Log settings</param>
        /// <param name="logFilePath">Log file path</param>
        public LogFile(LogSettings settings, string logFilePath) : base(settings, logFilePath) {}

        /// <summary>Default creator
        /// </summary>
        /// <param name="logFilePath">Log file path</param>
        public LogFile(string logFilePath) : base(new LogSettings(), logFilePath) {
        }

        /// <summary>
        /// Starts from default settings and then overrides only the level, so entries with a level
        /// above logLevel are dropped.
        /// </summary>
        public LogFile(byte logLevel, string logFilePath) : base(new LogSettings(), logFilePath) {
            Settings.LogLevel = logLevel;
        }

        /// <summary>Quick log file creator
        /// File path: "%User %Profile%\AppData\Pelnelix\processName\processName.txt"
        /// </summary>
        public LogFile() : base(new LogSettings(), null) {
            // The base constructor receives null because the path is built from the running
            // process; it is set right after the base constructor returns, and before any logging.
            _FilePath = GetDefaultFilePath();
        }

        /// <summary>Log file creator with default settings
        /// File path: "%User %Profile%\AppData\Pelnelix\processName\processName.txt"
        /// </summary>
        public LogFile(LogSettings settings) : base(settings, null) {
            _FilePath = GetDefaultFilePath();
        }

        /// <summary>Get this application default log path
        /// </summary>
        protected string GetDefaultFilePath() {
            Process p = Process.GetCurrentProcess();
            string s = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pelnelix");
            // ProcessName usually has no extension, so GetFileNameWithoutExtension leaves it
            // unchanged; a name holding a dot would be cut at that dot for the folder.
            s = Path.Combine(s, Path.GetFileNameWithoutExtension(p.ProcessName));
            // ChangeExtension replaces any text after the last dot, so "a.b" becomes "a.txt" while
            // the folder is "a".
            s = Path.Combine(s, Path.ChangeExtension(Path.GetFileName(p.ProcessName), "txt"));

            return s;
        }
        /// <summary>Get an application default log path
        /// </summary>
        protected static string GetDefaultFilePath(string applicationName)
        {
            string s = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pelnelix");
            s = Path.Combine(s, Path.GetFileNameWithoutExtension(applicationName));
            s = Path.Combine(s, Path.ChangeExtension(Path.GetFileName(applicationName), "txt"));

            return s;
        }



    }

}
