/*
 * Wraps one exception for event handlers; the constructor stores it without checks, so null is
 * accepted.
 */
using System;

namespace Pelnelix.Lib.SoftwareUpdate.EArgs
{
    public class DownloadErrorArgs : EventArgs
    {
        public DownloadErrorArgs(Exception ex)
        {
            Error = ex;
        }

        public Exception Error { get; private set; }
    }
}
