using System;

namespace Pelnelix.Lib.Log
{
    public enum LogType { 
        Error = 0,
        Warning = 1,
        Info = 2
    }

    /// <summary>Log settings
    /// </summary>
    public class LogSettings
    {

        /// <summary>Use a single instance of stream and does not reopen it for every new log entry
        /// </summary>
        public bool KeepLogFileOpened { get; set; }

        /// <summary>Set maximum log level value (default is 255)
        /// </summary>
        public byte LogLevel { get; set; }

        /// <summary>Write preceeding log entry distance time
        /// </summary>
        public bool WriteLogDistanceTime { get; set; }

        /// <summary>Write thread name
        /// </summary>
        public bool WriteThreadName { get; set; }

        /// <summary>Write the log dates in UTC timezone format
        /// </summary>
        public bool WriteUTCDates { get; set; }

        /// <summary>Write thread id
        /// </summary>
        public bool WriteThreadId { get; set; }

        /// <summary>Write log level
        /// </summary>
        public bool WriteLogLevel { get; set; }

        /// <summary>Write process id
        /// </summary>
        public bool WriteProcessId { get; set; }

        /// <summary>Write log type
        /// </summary>
        public bool WriteLogType { get; set; }

        /// <summary>Char for headers
        /// </summary>
        public char HeaderChar { get; set; }

        /// <summary>Separator length
        /// </summary>
        public int HeaderSeparatorLength { get; set; }

        /// <summary>Date format see http://msdn.microsoft.com/en-us/library/system.datetime.aspx for reference
        /// </summary>
        public string DateTimeFormat { get; set; }

        /// <summary>Maximum thread id's string length
        /// </summary>
        public int MaxThreadIdLength { get; set; }

        /// <summary>Maximum process id's string length
        /// </summary>
        public int MaxProcessIdLength { get; set; }

        /// <summary>Maximum backups file to store
        /// </summary>
        public int MaxBackupsNumber { get; set; }

        /// <summary>Maximum thread name's string length
        /// </summary>
        public int MaxThreadNameLength { get; set; }

        /// <summary>Distance time between last log fo current's one
        /// </summary>
        public int MaxLogDistanceTimeLength { get; set; }

        /// <summary>Maximum log file length in bytes
        /// </summary>
        public int MaxLogFileSize { get; set; }

        /// <summary>Default settings
        /// </summary>
        public LogSettings()
        {
            HeaderChar = '*';
            WriteThreadName = false;
            WriteUTCDates = true;
            WriteThreadId = true;
            // Timestamp is 19 characters wide, e.g. "20240101 1230451234", with ffff giving
            // ten-thousandths of a second.
            DateTimeFormat = "yyyyMMdd HHmmssffff";
            LogLevel = 255;
            WriteLogDistanceTime = true;
            MaxThreadIdLength = 5;
            MaxThreadNameLength = 15;
            MaxLogDistanceTimeLength = 10;
            MaxLogFileSize = 1048576;
            WriteLogLevel = true;
            HeaderSeparatorLength = 80;
            WriteLogType = true;
            WriteProcessId = true;
            MaxProcessIdLength = 6;
            MaxBackupsNumber = 10;
            KeepLogFileOpened = false;
        }

        /// <summary>Compact settings
        /// </summary>
        public static LogSettings CompactSettings()
        {
            return new LogSettings()
            {
                WriteLogDistanceTime = false,
                WriteLogLevel = false,
                WriteLogType = false,
                WriteThreadId = false,
                WriteThreadName = false,
                WriteProcessId = false
            };
        }

    }
}
