using System;
using System.IO;
using System.Linq;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using Xunit;
using ArchiveCommanderClass = SWSuite.ArchiveCommanderComponent.MainClass;
using SaveAsClass = SWSuite.SaveAsComponent.MainClass;

namespace SWSuite.Tests.Suite
{
    public class SettingsAndUsageTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "swsuite-data-" + Guid.NewGuid().ToString("N"));
        private static readonly Guid ComponentA = Guid.NewGuid();
        private static readonly Guid ComponentB = Guid.NewGuid();

        public void Dispose()
        {
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void Strings_are_kept_by_component_and_key_in_the_settings_file()
        {
            string file = Path.Combine(_folder, "ComponentSettings.xml");
            var store = new SettingsStore(file);

            Assert.Null(store.LoadString(ComponentA, "Profile"));
            store.StoreString(ComponentA, "Profile", "<xml a=\"1\">first</xml>");
            store.StoreString(ComponentA, "Other", "x");
            store.StoreString(ComponentB, "Profile", "b");
            store.StoreString(ComponentA, "Profile", "second");

            var reopened = new SettingsStore(file);
            Assert.Equal("second", reopened.LoadString(ComponentA, "Profile"));
            Assert.Equal("x", reopened.LoadString(ComponentA, "Other"));
            Assert.Equal("b", reopened.LoadString(ComponentB, "Profile"));
            Assert.Null(reopened.LoadString(ComponentB, "Other"));

            reopened.StoreString(ComponentA, "Other", null);
            Assert.Null(new SettingsStore(file).LoadString(ComponentA, "Other"));
        }

        [Fact]
        public void Options_page_lists_every_component_and_stores_the_active_choice_the_suite_reads_at_connect()
        {
            string file = Path.Combine(_folder, "ComponentSettings.xml");
            var components = new ISWSuiteComponent[] { new ArchiveCommanderClass(), new SaveAsClass() };

            var page = ComponentActivation.Load(components, new SettingsStore(file));
            Assert.Equal(components.Select(x => x.GetComponentInfo().ComponentName), page.Select(x => x.Info.ComponentName));
            Assert.All(page, x => Assert.True(x.Active));
            page[1].Active = false;
            page.ForEach(x => x.Store(new SettingsStore(file)));

            var reopened = new SettingsStore(file);
            Assert.Equal(new[] { true, false }, ComponentActivation.Load(components, reopened).Select(x => x.Active));
            Assert.False(ComponentActivation.IsActive(components[1].GetComponentInfo(), reopened));
            Assert.Equal("True", reopened.LoadString(components[0].GetComponentInfo().ComponentId, "Active"));

            // One that cannot be deactivated stays active whatever is stored.
            var fixedInfo = new SWSuiteComponentInfo() { ComponentId = components[1].GetComponentInfo().ComponentId, CannotBeDeactivated = true };
            Assert.True(ComponentActivation.IsActive(fixedInfo, reopened));
            new ComponentActivation(fixedInfo, reopened) { Active = false }.Store(reopened);
            Assert.Equal("True", reopened.LoadString(fixedInfo.ComponentId, "Active"));
        }

        [Fact]
        public void Usage_counts_add_up_by_feature_and_keep_the_feature_name()
        {
            string file = Path.Combine(_folder, "UsageStats.xml");
            var stats = new UsageStats(file);

            stats.Increment(ComponentA, 1, "STEP", 3);
            stats.Increment(ComponentA, 2, "PDF", 1);
            stats.Increment(ComponentB, 1, "Other component", 5);
            new UsageStats(file).Increment(ComponentA, 1, "", 2);

            var usage = new UsageStats(file).GetUsage(ComponentA).OrderBy(x => x.FeatureName).ToList();
            Assert.Equal(new[] { "PDF", "STEP" }, usage.Select(x => x.FeatureName));
            Assert.Equal(new[] { 1, 5 }, usage.Select(x => x.UsageCount));
            Assert.Empty(stats.GetUsage(Guid.NewGuid()));
        }
    }
}
