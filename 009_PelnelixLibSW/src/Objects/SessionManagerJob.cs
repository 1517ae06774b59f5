/*
 * Internal job record holding the enqueue time, a tag object and the delegate to run.
 */
using Pelnelix.Lib.SW.Utilities;
using System;

namespace Pelnelix.Lib.SW.Objects
{
    class SessionManagerJob
    {
        public DateTime EnqueueDate { get; set; }
        public object Tag { get; set; }
        public DoSessionJobDelegate Delegate { get; set; }
    }
}
