/*
 * Event payload holding one file name, set once by the constructor and read-only afterwards.
 */
using System;

namespace Pelnelix.Lib.SoftwareUpdate.EArgs
{
    public class DownloadCompleteArgs : EventArgs
    {
        public DownloadCompleteArgs(string fileName)
        {
            NewFileName = fileName;
        }

        public string NewFileName { get; private set; }
    }
}
