/*
 * Writes timestamped, column-aligned text entries to one log file and rotates that file into gzip
 * archives once it grows past a size limit. Each write takes a lock on the instance. When the file
 * is reopened for every entry, it also takes a named mutex. PrepareStream then creates the folder
 * and opens or rotates the file, GetPreLogString builds the column prefix, and the line is written
 * and flushed. Rotation renames the file using its creation and last-write times. A background
 * thread then gzips it, deletes the renamed copy and prunes old archives. _Stream and _LastLog
 * carry state between calls on one instance.
 */
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System;

namespace Pelnelix.Lib.Log
{
    /// <summary>Abstract log to file class
    /// </summary>
    public abstract class LogFileBase : IDisposable
    {
        /// <summary>
        /// Holds the caller's LogSettings object itself, so changes made through Settings after
        /// construction affect later entries.
        /// </summary>
        protected LogSettings _Settings;
        /// <summary>
        /// Null whenever no file is open; PrepareStream opens it on demand.
        /// </summary>
        protected StreamWriter _Stream;
        protected string _FilePath;
        /// <summary>
        /// Created only when KeepLogFileOpened is false at construction; the write, header and
        /// reset methods wait on it while that setting is false.
        /// </summary>
        protected Mutex _Mutex;
        /// <summary>
        /// Time of this instance's last entry or header; writes by other instances sharing the file
        /// do not update it, and it starts null so the first gap column is blank.
        /// </summary>
        protected DateTime? _LastLog = null;

        /// <summary>Get the log file path
        /// </summary>
        public string FilePath { get { return _FilePath; } }

        /// <summary>Get the current log create date or null
        /// </summary>
        public DateTime? LogCreationDate
        {
            get
            {
                // Read from the file system on every access, so it describes the file on disk
                // rather than this instance; null for an empty path or a missing file.
                DateTime? d = null;

                if (!String.IsNullOrWhiteSpace(_FilePath))
                    if (File.Exists(_FilePath))
                        d = File.GetCreationTime(_FilePath);

                return d;
            }
        }

        /// <summary>Get the current log last write date or null
        /// </summary>
        public DateTime? LogLastWriteDate
        {
            get
            {
                // BackupAndCompress combines this with LogCreationDate to name the archive.
                DateTime? d = null;

                if (!String.IsNullOrWhiteSpace(_FilePath))
                    if (File.Exists(_FilePath))
                        d = File.GetLastWriteTime(_FilePath);

                return d;
            }
        }

        /// <summary>Get settings used by this logger
        /// </summary>
        public LogSettings Settings { get { return _Settings; } }

        /// <summary>Default creator
        /// </summary>
        /// <param name="settings">Log settings</param>
        /// <param name="filePath">Log file path</param>
        public LogFileBase(LogSettings settings, string filePath)
        {
            _Settings = settings;
            _FilePath = filePath;

            // A named mutex is shared by every instance and process that opens the same name, so
            // all loggers in per-entry mode take turns, even when they write to different paths.
            if (!settings.KeepLogFileOpened)
                _Mutex = new Mutex(false, "NM_LIB_LOG_MUTEX");
        }

        public void Dispose()
        {
            CloseAndDestoryStream();
        }

        public virtual void Log(Exception ex)
        {
            // Logged at level 0, which LevelCorrect accepts for any LogLevel.
            Log(0, LogType.Error, ex.ToString());
        }

        public virtual void LogHeader(string logDescr)
        {
            // Headers skip the LevelCorrect check, so they are written at any LogLevel.
            lock (this)
            {
                if (!Settings.KeepLogFileOpened)
                    _Mutex.WaitOne();

                try
                {
                    PrepareStream();

                    if (_Stream != null)
                    {
                        DateTime now = DateTime.Now;
                        string preLog = GetPreLogString(now, LogType.Info, 0);
                        int preLogLength = preLog.Length;
                        // The loop runs preLogLength + 1 times, covering the prefix and the space
                        // after it; with a 40-character prefix, continuation lines start at column
                        // 41, under the description.
                        string spaces = "";
                        for (int i = 0; i <= preLogLength; i++)
                            spaces += " ";

                        // Only CRLF sequences are matched, so text split by a bare LF gets no
                        // indent or header char on its following lines.
                        logDescr = logDescr.Replace("\r\n", "\r\n" + spaces + _Settings.HeaderChar.ToString() + " "); //Adds an header char and a space after each newline

                        string s = logDescr;
                        string sChar = "";
                        for (int i = 0; i < _Settings.HeaderSeparatorLength; i++)
                            sChar += _Settings.HeaderChar.ToString();

                        // Separator lines get the same indent, so the header chars start in the
                        // description column.
                        sChar = spaces + sChar;

                        _Stream.WriteLine(sChar);

                        _Stream.WriteLine(preLog + " " + _Settings.HeaderChar.ToString() + " " + s);
                        _Stream.WriteLine(sChar);

                        // Flushing every entry keeps the on-disk size current, which PrepareStream
                        // reads to decide on rotation.
                        _Stream.Flush();
                        _LastLog = now;
                    }
                }
                finally
                {
                    // In per-entry mode the file is closed and the mutex released even when
                    // writing throws, so other writers are not left waiting.
                    if (!Settings.KeepLogFileOpened)
                    {
                        CloseAndDestoryStream();
                        _Mutex.ReleaseMutex();
                    }
                }

            }
        }
        /// <summary>Adds a new entry to the log file
        /// </summary>
        /// <param name="logLevel">Log level of this entry</param>
        /// <param name="type">Type of log</param>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void Log(byte logLevel, LogType type, string logDescr)
        {
            // Entries whose level exceeds Settings.LogLevel are dropped before any locking; with
            // LogLevel 3, levels 0 to 3 are written and 4 to 255 are not.
            if (LevelCorrect(logLevel))
            {
                lock (this)
                {

                    if (!Settings.KeepLogFileOpened)
                        _Mutex.WaitOne();

                    try
                    {
                        PrepareStream();

                        // _Stream stays null when _FilePath is null or empty, and the entry is
                        // then dropped without an error.
                        if (_Stream != null)
                        {
                            DateTime now = DateTime.Now;
                            string preLog = GetPreLogString(now, type, logLevel);
                            int preLogLength = preLog.Length;
                            string spaces = "";
                            for (int i = 0; i <= preLogLength; i++)
                                spaces += " ";

                            // Continuation lines are indented by the prefix width so they line up
                            // under the description.
                            logDescr = logDescr.Replace("\r\n", "\r\n" + spaces);

                            preLog = preLog + " " + logDescr;
                            _Stream.WriteLine(preLog);
                            _Stream.Flush();
                            _LastLog = now;
                        }
                    }
                    finally
                    {
                        if (!Settings.KeepLogFileOpened)
                        {
                            CloseAndDestoryStream();
                            _Mutex.ReleaseMutex();
                        }
                    }
                }
            }
        }

        /// <summary>Adds a new Error entry to the log file
        /// </summary>
        /// <param name="logLevel">Log level of this entry</param>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void LogError(byte logLevel, string logDescr)
        {
            Log(logLevel, LogType.Error, logDescr);
        }

        /// <summary>Adds a new Error entry to the log file
        /// </summary>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void LogError(string logDescr)
        {
            LogError(0, logDescr);
        }

        /// <summary>Adds a new Info entry to the log file
        /// </summary>
        /// <param name="logLevel">Log level of this entry</param>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void LogInfo(byte logLevel, string logDescr)
        {
            Log(logLevel, LogType.Info, logDescr);
        }

        /// <summary>Adds a new Info entry to the log file
        /// </summary>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void LogInfo(string logDescr)
        {
            LogInfo(0, logDescr);
        }

        /// <summary>Adds a new Warning entry to the log file
        /// </summary>
        /// <param name="logLevel">Log level of this entry</param>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void LogWarning(byte logLevel, string logDescr)
        {
            Log(logLevel, LogType.Warning, logDescr);
        }

        /// <summary>Adds a new Warning entry to the log file
        /// </summary>
        /// <param name="logDescr">Content of this log entry</param>
        public virtual void LogWarning(string logDescr)
        {
            LogWarning(0, logDescr);
        }

        public virtual void CloseAndReset()
        {
            // Rotates regardless of file size: the current file is archived and a new one starts
            // with the column header.
            lock (this)
            {
                if (!Settings.KeepLogFileOpened)
                {
                    _Mutex.WaitOne();
                }

                // When the file does not exist yet nothing is archived or created.
                if (!String.IsNullOrWhiteSpace(_FilePath) && File.Exists(_FilePath))
                {
                    // In keep-open mode the stream must be closed before the file can be moved; in
                    // per-entry mode no stream is open between calls.
                    if (Settings.KeepLogFileOpened)
                    {
                        CloseAndDestoryStream();
                    }

                    BackupAndCompress(new FileInfo(_FilePath));

                    // In keep-open mode this stream serves the following entries; in per-entry
                    // mode it is closed again below.
                    _Stream = new StreamWriter(_FilePath, true, System.Text.Encoding.Default);
                    _Stream.WriteLine(GetColsHeader());
                }

                if (!Settings.KeepLogFileOpened)
                {
                    CloseAndDestoryStream();
                    _Mutex.ReleaseMutex();
                }

            }
        }

        protected virtual void Compress(string sourceFileName, bool deleteSource)
        {
            // Compression runs on its own thread, outside the lock and the mutex, so logging
            // continues; an exception there is traced, not thrown.
            Thread trd = new Thread(new ThreadStart(delegate ()
            {
                try
                {
                    using (FileStream originalFileStream = File.OpenRead(sourceFileName))
                    {
                        // Path.ChangeExtension replaces the .txt extension, so MyApp_C_W.txt
                        // becomes MyApp_C_W.gz, the form DeleteOldBackup matches.
                        using (FileStream compressedFileStream = File.Create(Path.ChangeExtension(sourceFileName, ".gz")))
                        {
                            using (System.IO.Compression.GZipStream compressionStream = new System.IO.Compression.GZipStream(compressedFileStream,
                               System.IO.Compression.CompressionMode.Compress))
                            {
                                byte[] bytes = new byte[4096];
                                int ncount;
                                // Copies in 4096-byte chunks until Read returns 0 at end of file.
                                while ((ncount = originalFileStream.Read(bytes, 0, bytes.Length)) != 0)
                                    compressionStream.Write(bytes, 0, ncount);
                            }
                        }
                    }

                    // Pruning runs after the new archive is closed, so that archive is counted
                    // among the kept ones.
                    DeleteOldBackup(sourceFileName);

                    // The renamed plain copy is removed only after compression finished; on an
                    // exception it stays on disk.
                    if (deleteSource)
                        File.Delete(sourceFileName);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }));

            trd.Start();
        }

        protected virtual void DeleteOldBackup(string sourceFileName)
        {
            // Delete files
            string dir = Path.GetDirectoryName(sourceFileName);
            string name = Path.GetFileName(sourceFileName);
            // Strips the two trailing timestamps: for MyApp_C_W.txt, underscore starts at the '_'
            // before W, previous at the one before C, and name becomes MyApp; underscores inside
            // the prefix, as in my_app_C_W.txt, stay in the name.
            int underscore = name.LastIndexOf('_');
            int previous = underscore > 0 ? name.LastIndexOf('_', underscore - 1) : -1;
            if (previous >= 0)
                underscore = previous;
            name = name.Substring(0, underscore);

            DirectoryInfo di = new DirectoryInfo(dir);

            // Names differ only in the fixed-width timestamps, so descending name order is newest
            // first and everything after the first MaxBackupsNumber is deleted. Only names of the
            // form prefix_timestamp_timestamp.gz are kept from the "name*" pattern.
            FileInfo[] files = di.GetFiles(name + "*.gz").Where(x => Regex.IsMatch(x.Name, "^" + Regex.Escape(name) + @"_\d{14}_\d{14}\.gz$", RegexOptions.IgnoreCase)).OrderByDescending(x => x.FullName).Skip(_Settings.MaxBackupsNumber).ToArray();

            // Archives are chosen by prefix and folder only, so ones written by other instances
            // with the same prefix are pruned too.
            foreach (var item in files)
                File.Delete(item.FullName);
        }

        protected void PrepareDirectory()
        {
            // Runs before every open, so a removed log folder is recreated on the next entry.
            string dir = Path.GetDirectoryName(_FilePath);

            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }

        protected virtual string GetColsHeader()
        {
            string ret = "TimeStamp";
            // The current time is formatted only to measure its width; the default format yyyyMMdd
            // HHmmssffff gives 19 characters, so TimeStamp is padded with 10 spaces.
            int tsLength = FormatDateTime(DateTime.Now).Length;

            // PadRight followed by Substring yields exactly tsLength characters, cutting the title
            // when the date format is shorter than nine.
            ret = ret.PadRight(tsLength, ' ').Substring(0, tsLength);

            if (_Settings.WriteLogLevel)
                ret += " LEV";
            if (_Settings.WriteLogType)
                ret += " T";
            // Each title is padded or cut to the width its value gets in GetPreLogString, in the
            // same column order; with the default widths the titles read Proces, Threa, Thread
            // Name and PrevLogTim.
            if (_Settings.WriteProcessId)
                ret += " " + "ProcessId".PadRight(_Settings.MaxProcessIdLength, ' ').Substring(0, _Settings.MaxProcessIdLength);
            if (_Settings.WriteThreadId)
                ret += " " + "ThreadId".PadRight(_Settings.MaxThreadIdLength, ' ').Substring(0, _Settings.MaxThreadIdLength);
            if (_Settings.WriteThreadName)
                ret += " " + "Thread Name".PadRight(_Settings.MaxThreadNameLength, ' ').Substring(0, _Settings.MaxThreadNameLength);
            if (_Settings.WriteLogDistanceTime)
                ret += " " + "PrevLogTime".PadRight(_Settings.MaxLogDistanceTimeLength, ' ').Substring(0, _Settings.MaxLogDistanceTimeLength);

            ret += " Log description";

            return ret;
        }

        protected virtual string GetPreLogString(DateTime now, LogType type, byte logLevel)
        {
            string stringLog = FormatDateTime(now);
            // A byte has at most three digits, so PadRight(3) always fills the three-character LEV
            // column.
            if (_Settings.WriteLogLevel)
                stringLog = stringLog + " " + logLevel.ToString().PadRight(3, ' ');
            if (_Settings.WriteLogType)
            {
                // Each type adds a single letter under the T column.
                switch (type)
                {
                    case LogType.Error: { stringLog += " E"; break; }
                    case LogType.Warning: { stringLog += " W"; break; }
                    case LogType.Info: { stringLog += " I"; break; }
                }
            }
            if (_Settings.WriteProcessId)
                stringLog = stringLog + " " + GetProcessId();
            if (_Settings.WriteThreadId)
                stringLog = stringLog + " " + GetThreadId();
            if (_Settings.WriteThreadName)
                stringLog = stringLog + " " + GetThreadName();
            if (_Settings.WriteLogDistanceTime)
                stringLog = stringLog + " " + GetLogDistanceTime(now);
            return stringLog;
        }

        protected virtual string GetThreadId()
        {
            // Ids longer than MaxThreadIdLength are cut, so with width 5 the id 123456 is written
            // as 12345.
            return Thread.CurrentThread.ManagedThreadId.ToString().PadRight(_Settings.MaxThreadIdLength, ' ').Substring(0, _Settings.MaxThreadIdLength);
        }
        protected virtual string GetProcessId()
        {
            return Process.GetCurrentProcess().Id.ToString().PadRight(_Settings.MaxProcessIdLength, ' ').Substring(0, _Settings.MaxProcessIdLength);
        }

        /// <summary>Create a string with the distance time in minutes, seconds and milliseconds
        /// </summary>
        /// <param name="now">DateTime to be compared to the previous log time (<see cref="_LastLog"/>).</param>
        protected virtual string GetLogDistanceTime(DateTime now)
        {
            string s = string.Empty;
            if (_LastLog.HasValue)
            {
                TimeSpan ts = now.Subtract(_LastLog.Value);

                // Minutes holds only the 0 to 59 component, so gaps of an hour or more are left
                // blank; a gap of 2 minutes 5.04 seconds gives 2m5s40ms.
                if (ts.TotalHours < 1)
                    s = ts.Minutes.ToString() + "m" + ts.Seconds.ToString() + "s" + ts.Milliseconds.ToString() + "ms";
            }

            // Longer strings are cut: 59m59s999ms has 11 characters and becomes 59m59s999m with
            // the default width 10.
            return s.PadRight(_Settings.MaxLogDistanceTimeLength, ' ').Substring(0, _Settings.MaxLogDistanceTimeLength);
        }

        protected virtual string GetThreadName()
        {
            // Unnamed threads get a blank column of the same width, keeping the following columns
            // aligned.
            if (!String.IsNullOrEmpty(Thread.CurrentThread.Name))
                return Thread.CurrentThread.Name.PadRight(_Settings.MaxThreadNameLength, ' ').Substring(0, _Settings.MaxThreadNameLength);
            else
                return String.Empty.PadRight(_Settings.MaxThreadNameLength, ' ').Substring(0, _Settings.MaxThreadNameLength);
        }

        protected virtual string FormatDateTime(DateTime d)
        {
            // DateTime.Now is local time, so ToUniversalTime shifts it to UTC; archive names use
            // local file times whatever this setting is.
            if (_Settings.WriteUTCDates)
                return d.ToUniversalTime().ToString(_Settings.DateTimeFormat);
            else
                return d.ToString(_Settings.DateTimeFormat);
        }

        protected bool LevelCorrect(byte level)
        {
            // Lower numbers pass more easily: level 0 always passes, and the default LogLevel 255
            // lets every entry through.
            return _Settings.LogLevel >= level;
        }

        /// <summary>Check if log file is correct ready and checks its size
        /// </summary>
        protected void PrepareStream()
        {
            // With a null or empty path nothing is opened, so callers find _Stream null and write
            // nothing.
            if (!String.IsNullOrEmpty(_FilePath))
            {
                PrepareDirectory();

                if (_Stream != null)
                {
                    FileInfo fi = new FileInfo(_FilePath);

                    // The size is checked before the entry is written, so a file can exceed
                    // MaxLogFileSize (default 1048576 bytes) by one entry and is rotated on the
                    // following write.
                    if (fi.Length > _Settings.MaxLogFileSize)
                    {
                        // The stream is closed first so BackupAndCompress can move the file.
                        _Stream.Close();
                        BackupAndCompress(fi);
                        _Stream = new StreamWriter(_FilePath, true, System.Text.Encoding.Default);
                        _Stream.WriteLine(GetColsHeader());
                    }
                }
                else
                {
                    // A newly created file gets the column header as its first line.
                    if (!File.Exists(_FilePath))
                    {
                        _Stream = new StreamWriter(_FilePath, true, System.Text.Encoding.Default);
                        _Stream.WriteLine(GetColsHeader());
                    }
                    else
                    {
                        FileInfo fi = new FileInfo(_FilePath);

                        // An existing file within the limit is appended to without repeating the
                        // header.
                        if (fi.Length > _Settings.MaxLogFileSize)
                        {
                            BackupAndCompress(fi);
                            _Stream = new StreamWriter(_FilePath, true, System.Text.Encoding.Default);
                            _Stream.WriteLine(GetColsHeader());
                        }
                        else
                            _Stream = new StreamWriter(_FilePath, true, System.Text.Encoding.Default);
                    }
                }
            }
        }

        private void BackupAndCompress(FileInfo f)
        {
            // Callers reach this only for an existing file, so both dates have values; for
            // MyApp.txt the new name is MyApp_C_W.txt, with C and W the local creation and
            // last-write times as 14 digits.
            string newPath = Path.Combine(Path.GetDirectoryName(_FilePath), Path.GetFileNameWithoutExtension(_FilePath) + "_" +
                            LogCreationDate.Value.ToString("yyyyMMddHHmmss") + "_" +
                            LogLastWriteDate.Value.ToString("yyyyMMddHHmmss") +
                            Path.GetExtension(_FilePath));


            // Renaming frees _FilePath at once, so the caller can start a fresh file while
            // compression runs in the background.
            f.MoveTo(newPath);

            Compress(newPath, true);
        }

        private void CloseAndDestoryStream()
        {
            if (_Stream != null)
            {
                _Stream.Close();
                _Stream.Dispose();
                // Resetting to null is what makes PrepareStream open the file again on the next
                // entry.
                _Stream = null;
            }
        }
    }

}
