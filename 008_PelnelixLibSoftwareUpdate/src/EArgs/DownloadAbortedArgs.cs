/*
 * Carries no data, so a handler learns only that the event fired.
 */
using System;

namespace Pelnelix.Lib.SoftwareUpdate.EArgs
{
    public class DownloadAbortedArgs : EventArgs
    {
    }
}
