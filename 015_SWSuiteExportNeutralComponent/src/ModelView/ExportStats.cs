/*
 * Per-format document counters that can be stored as an XML string and read back.
 */
using System.Collections.Generic;
using System.Linq;
using SWSuite.ExportNeutralComponent.Utility;
using Pelnelix.Lib.Serialization;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <summary>
    /// One counter, holding the number of documents exported in a single format.
    /// </summary>
    public class ExportStats
    {
        public ExportType_e ExportType { get; set; }
        public int DocumentCount { get; set; }
    }

    public class ExportStatsCollection
    {
        public static ExportStatsCollection FromObjectString(string objStr)
        {
            return XmlSerializationUtility.DeserializeFromString<ExportStatsCollection>(objStr);
        }

        public string ToObjectString()
        {
            return XmlSerializationUtility.SerializeToString<ExportStatsCollection>(this);
        }

        public ExportStatsCollection()
        {
            Stats = new List<ExportStats>();
        }

        public void IncrementStats(ExportType_e exportType)
        {
            // Keeps at most one entry per format: the first call for a format adds it with a count
            // of 1, and later calls add one to that count.
            ExportStats stats = Stats.Where(x => x.ExportType == exportType).FirstOrDefault();
            if (stats == null)
            {
                stats = new ExportStats
                {
                    ExportType = exportType,
                    DocumentCount = 1
                };
                Stats.Add(stats);
            }
            else
            {
                stats.DocumentCount++;
            }
        }

        public List<ExportStats> Stats { get; set; }
    }
}
