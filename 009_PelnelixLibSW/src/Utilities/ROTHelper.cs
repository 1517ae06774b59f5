using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Pelnelix.Lib.SW.Utilities
{
    /// <summary>
    /// Reads the COM Running Object Table (Windows only).
    /// </summary>
    public static class ROTHelper
    {
        [DllImport("ole32.dll")]
        private static extern int GetRunningObjectTable(int reserved, out IRunningObjectTable prot);

        [DllImport("ole32.dll")]
        private static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);

        /// <summary>
        /// Gets the objects registered in the Running Object Table whose display name contains the
        /// given text (e.g. a process id), keyed by display name.
        /// </summary>
        public static Dictionary<string, object> GetActiveObjectList(string filter)
        {
            var result = new Dictionary<string, object>();

            if (GetRunningObjectTable(0, out IRunningObjectTable rot) != 0 || rot == null) return result;
            if (CreateBindCtx(0, out IBindCtx ctx) != 0) return result;

            rot.EnumRunning(out IEnumMoniker monikers);
            monikers.Reset();
            var moniker = new IMoniker[1];

            while (monikers.Next(1, moniker, IntPtr.Zero) == 0)
            {
                moniker[0].GetDisplayName(ctx, null, out string name);

                if (string.IsNullOrEmpty(filter) || name.Contains(filter))
                {
                    rot.GetObject(moniker[0], out object obj);
                    result[name] = obj;
                }
            }

            return result;
        }
    }
}
