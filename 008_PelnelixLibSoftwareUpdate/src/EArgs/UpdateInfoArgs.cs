/*
 * Carries a list of update records, which only code in this assembly can set.
 */
using System;
using System.Collections.Generic;
using Pelnelix.Lib.SoftwareUpdate.NetworkService5;

namespace Pelnelix.Lib.SoftwareUpdate.EArgs
{
    public class UpdateInfoArgs : EventArgs
    {

        public List<NMProductUpdateInfo> UpdateInfo { get; internal set; }
    }
}
