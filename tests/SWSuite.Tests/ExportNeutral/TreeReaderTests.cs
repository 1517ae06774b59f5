using System;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.ExportNeutralComponent.Utility;
using Xunit;

namespace SWSuite.Tests.ExportNeutral
{
    /// <summary>
    /// The tree of an open assembly, read through the SolidWorks stand-in. Related drawings are
    /// left out: they come from the suite and the Document Manager.
    /// </summary>
    public sealed class TreeReaderTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "swsuite-tree-" + Guid.NewGuid().ToString("N"));

        public TreeReaderTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Plate.sldprt"), @"<document type=""part"">
  <configuration name=""Default"" active=""true""><property name=""Material"" type=""text"" value=""Steel"" /></configuration>
  <configuration name=""Long"" />
</document>");
            File.WriteAllText(Path.Combine(folder, "Bolt.sldprt"), @"<document type=""part"">
  <property name=""Supplier"" type=""text"" value=""Acme"" />
  <configuration name=""Default"" active=""true"" />
  <configuration name=""Short"" />
</document>");
            File.WriteAllText(Path.Combine(folder, "Frame.sldasm"), @"<document type=""assembly"">
  <configuration name=""Default"" active=""true"">
    <component path=""Plate.sldprt"" configuration=""Default"" />
    <component path=""Plate.sldprt"" configuration=""Default"" />
    <component path=""Bolt.sldprt"" configuration=""Short"" />
    <component path=""Plate.sldprt"" configuration=""Long"" excludeFromBOM=""true"" />
  </configuration>
</document>");
        }

        public void Dispose() { Directory.Delete(folder, true); }

        [Fact]
        public void AssemblyTreeGetsItsComponentsPropertiesAndTasks()
        {
            int errors = 0, warnings = 0;
            ModelDoc2 frame = new SldWorksClass().OpenDoc6(Path.Combine(folder, "Frame.sldasm"), 2, 0, "", ref errors, ref warnings);
            var profile = new ExportNeutralProfile { ProfileName = "P", IncludeDrawings = false, ExportType = ExportModel.AllLevels };
            profile.AddExport(ExportType_e.STEP);
            var step = profile.SelectedExport;
            step.ExecuteForParts = true;
            step.ApplicationCriteria3D = "[File.Property.Supplier] = 'Acme'";

            BomTreeInfo tree = new SolidWorksBomTreeReader(null).ReadBom(frame, profile);

            var root = tree.Children.Single();
            Assert.Equal("Default", root.ConfigurationName);
            Assert.Equal(new[] { "Plate.sldprt|Default", "Bolt.sldprt|Short" }, root.Children.Select(x => x.FileName + "|" + x.ConfigurationName));
            var plate = root.Children[0];
            var bolt = root.Children[1];
            Assert.Equal("Steel", plate.Properties["Default"]["Material"]);
            Assert.Equal("Acme", bolt.Properties["@"]["Supplier"]);
            Assert.Empty(plate.Exports);
            Assert.Equal(new[] { "Short" }, bolt.Exports.Select(x => x.Configuration));
            Assert.Equal(new[] { step }, tree.AllExport);
        }

        [Fact]
        public void SpecifiedConfigurationIsTakenOnlyWhenThePartHasIt()
        {
            int errors = 0, warnings = 0;
            ModelDoc2 plate = new SldWorksClass().OpenDoc6(Path.Combine(folder, "Plate.sldprt"), 1, 0, "", ref errors, ref warnings);
            var profile = new ExportNeutralProfile { ProfileName = "P", IncludeDrawings = false, ReaderMode = BomReaderMode.SpecifyConfigurationOrSheet };
            var reader = new SolidWorksBomTreeReader(null);

            profile.SpecificConfigurationForBomReader = "long";
            Assert.Equal("Long", reader.ReadBom(plate, profile).Children.Single().ConfigurationName);

            profile.SpecificConfigurationForBomReader = "Short";
            Assert.Equal("Default", reader.ReadBom(plate, profile).Children.Single().ConfigurationName);
        }
    }
}
