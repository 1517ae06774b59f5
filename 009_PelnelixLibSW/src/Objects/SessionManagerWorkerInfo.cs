/*
 * Describes one worker by its number, with a list of process ids and its current thread, process
 * id, callback count, last memory reading and SldWorks app; every setter except WorkerNumber is
 * internal to the assembly.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.Objects
{
    public class SessionManagerWorkerInfo
    {
        public SessionManagerWorkerInfo()
        {
            ProcessIds = new List<int>();
        }
        public int WorkerNumber { get; set; }
        
        internal List<int> ProcessIds { get; set; }

        public System.Threading.Thread CurrentThread { get; internal set; }
        public int? CurrentProcessId { get; internal set; }
        public int CallbacksCalled { get; internal set; }
        public int LastCallBackMemoryUsage { get; internal set; }

        internal bool SignalStop { get; set; }
        public SldWorks App { get; internal set; }
    }
}
