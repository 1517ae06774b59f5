/*
 * Declares the two-value stopped/running state enum and the delegate signature for a job, which
 * receives a tag, worker info and the SessionManager.
 */
using Pelnelix.Lib.SW.Objects;

namespace Pelnelix.Lib.SW.Utilities
{
    public enum SessionManagerState
    {
        Stopped,
        Running
    }

    public delegate void DoSessionJobDelegate(object tag, SessionManagerWorkerInfo workerInfo, SessionManager manager);

}
