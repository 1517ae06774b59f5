using System.IO;
using System.Resources;
using System.Windows;

namespace Pelnelix.Lib.File
{
        public static class FileUtility
        {
            /// <summary>
            /// Check if file is lock from another process
            /// </summary>
            /// <param name="fullFileName">File to check for lock</param>
            /// <remarks>If file doesn'y exists is locked</remarks>
            public static bool FileIsLocked(string fullFileName)
            {
                // Starts as locked so that any failure, including a missing file or an access
                // error, reports true.
                bool _locked = true;
                try
                {
                    // Opening with read-write access succeeds only if no other handle blocks it.
                    // The file is released at once.
                    using (
                        FileStream _fs = System.IO.File.Open(fullFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read)
                        )
                    {
                    }
                    _locked = false;
                }
                catch
                {
                }

                return _locked;
            }
        }
}
