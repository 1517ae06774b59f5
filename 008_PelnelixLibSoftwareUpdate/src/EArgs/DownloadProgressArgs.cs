/*
 * Event payload carrying three progress values, each stored exactly as passed and read-only
 * afterwards; the constructor does no range checks.
 */
using System;

namespace Pelnelix.Lib.SoftwareUpdate.EArgs
{
    public class DownloadProgressArgs : EventArgs
    {
        
        /// <summary>
        /// Percentage is taken as given, not computed from the two byte counts.
        /// </summary>
        public DownloadProgressArgs(double percentage, double totalBytes, double recivedBytes)
        {
            Percentage = percentage;
            TotalBytes = totalBytes;
            RecivedBites = recivedBytes;
        }
        public double Percentage { get; private set; }

        public double TotalBytes { get; private set; }

        public double RecivedBites { get;private set; }
    }
}
