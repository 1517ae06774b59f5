using System.Linq;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.ExportNeutralComponent.Utility;
using Xunit;

namespace SWSuite.Tests.ExportNeutral
{
    public class StatsTests
    {
        [Fact]
        public void UsageIsCountedPerFormat()
        {
            var stats = new ExportStatsCollection();
            stats.IncrementStats(ExportType_e.PDF);
            stats.IncrementStats(ExportType_e.DXF);
            stats.IncrementStats(ExportType_e.PDF);

            var loaded = ExportStatsCollection.FromObjectString(stats.ToObjectString());
            Assert.Equal(new[] { (ExportType_e.PDF, 2), (ExportType_e.DXF, 1) },
                loaded.Stats.Select(x => (x.ExportType, x.DocumentCount)));
        }
    }
}
