using System;

namespace Pelnelix.Lib.UI.WPF.Exceptions
{
    /// <summary>
    /// The exception that ended a WaitDialogControl job.
    /// </summary>
    public class WaitDialogErrorEventArgs : EventArgs
    {
        public Exception Ex { get; set; }
    }
}
