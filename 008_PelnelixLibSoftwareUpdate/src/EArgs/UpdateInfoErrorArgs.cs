/*
 * Carries one exception, which only code in this assembly can set.
 */
using System;

namespace Pelnelix.Lib.SoftwareUpdate.EArgs
{
    public class UpdateInfoErrorArgs : EventArgs
    {
        public Exception Ex { get; internal set; }
    }
}
