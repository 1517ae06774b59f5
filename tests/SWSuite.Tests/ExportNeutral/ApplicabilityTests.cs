using System;
using SWSuite.ExportNeutralComponent.ModelView;
using Xunit;

namespace SWSuite.Tests.ExportNeutral
{
    public class ApplicabilityTests
    {
        [Fact]
        public void ModeChoosesTheConfigurationsToExport()
        {
            // After the name come the referenced configuration, the active one, then all
            // configurations.
            var part = Docs.Part("Bracket.SLDPRT", "Short", "Default", "Default", "Short", "Long");
            var rule = new ExportNeutralFormatStep();

            // The default mode exports the referenced configuration only.
            Assert.Equal(new[] { "Short" }, rule.ApplicableForConfigurations(part));
            rule.Mode = ExportConfigurationMode.OnlyActive;
            Assert.Equal(new[] { "Default" }, rule.ApplicableForConfigurations(part));
            rule.Mode = ExportConfigurationMode.All;
            Assert.Equal(new[] { "Default", "Short", "Long" }, rule.ApplicableForConfigurations(part));
            rule.Mode = ExportConfigurationMode.SpecificExpression;
            // With no expression set, SpecificExpression selects every configuration.
            Assert.Equal(new[] { "Default", "Short", "Long" }, rule.ApplicableForConfigurations(part));

            part.Properties["Long"]["Finish"] = "Painted";
            part.Properties["Short"]["Finish"] = "Raw";
            part.Properties["Default"]["Finish"] = "Painted";
            // The expression is evaluated once per configuration with CurrentConfig bound to it;
            // only Long is Painted and not Default.
            rule.ExportConfigurationCriteria3D = "[File.CurrentConfig.Property.Finish] = 'Painted' And [File.CurrentConfig.Name] <> 'Default'";
            Assert.Equal(new[] { "Long" }, rule.ApplicableForConfigurations(part));
        }

        [Fact]
        public void ReferencedModeOfADrawingOrFileReferenceTakesTheActiveOne()
        {
            // A drawing's referenced configuration is "@", so the active sheet is exported.
            var drawing = Docs.Drawing("Bracket.SLDDRW", "Sheet2", "Sheet1", "Sheet2");
            Assert.Equal(new[] { "Sheet2" }, new ExportNeutralFormatPDF().ApplicableForConfigurations(drawing));

            // A part referenced as "@" likewise falls back to its active configuration.
            var byReference = Docs.Part("Bracket.SLDPRT", "@", "Long", "Default", "Long");
            Assert.Equal(new[] { "Long" }, new ExportNeutralFormatPDF().ApplicableForConfigurations(byReference));
        }

        [Fact]
        public void ApplicationCriteriaSelectTheDocumentsByTheirType()
        {
            var part = Docs.Part("Bracket.SLDPRT", "Default", "Default", "Default");
            part.Properties["@"]["Material"] = "Steel";
            var drawing = Docs.Drawing("Bracket.SLDDRW", "Sheet1", "Sheet1");
            drawing.Properties["@"]["Material"] = "Wood";
            var rule = new ExportNeutralFormatPDF();

            // With no criteria, every document applies.
            Assert.True(rule.IsApplicable(part));
            rule.ApplicationCriteria3D = "[File.Property.Material] = 'Steel'";
            rule.ApplicationCriteria2D = "[File.Property.Material] = 'Steel'";
            Assert.True(rule.IsApplicable(part));
            // The drawing is judged by the 2D criterion against its own Wood property.
            Assert.False(rule.IsApplicable(drawing));

            part.Properties["@"]["Material"] = "Brass";
            Assert.False(rule.IsApplicable(part));

            rule.ApplicationCriteria3D = "[File.Property.Material] = ";
            // A malformed criterion throws rather than counting as false.
            Assert.ThrowsAny<Exception>(() => rule.IsApplicable(part));
        }
    }
}
