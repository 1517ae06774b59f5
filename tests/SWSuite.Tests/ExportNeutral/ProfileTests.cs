using System.Collections.Generic;
using System.Linq;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.ExportNeutralComponent.Utility;
using Xunit;

namespace SWSuite.Tests.ExportNeutral
{
    public class ProfileTests
    {
        static string Error(System.ComponentModel.INotifyDataErrorInfo source, string property)
        {
            var errors = source.GetErrors(property);
            return errors == null ? null : errors.Cast<string>().Single();
        }

        [Fact]
        public void ProfilesGetUniqueNamesAndBlankOrDuplicateNamesAreErrors()
        {
            var settings = new ExportNeutralViewModel2();
            settings.AddProfile();
            settings.AddProfile();
            Assert.Equal(new[] { Strings.Export, Strings.Export + " 2" }, settings.Profiles.Select(x => x.ProfileName));
            Assert.False(settings.HasErrors);

            var second = settings.Profiles[1];
            second.ProfileName = " " + Strings.Export.ToUpper() + " ";
            Assert.Equal(Strings.DuplicateProfileName, Error(second, "ProfileName"));
            Assert.True(settings.HasErrors);
            Assert.Equal(Strings.InvalidProfile, Error(settings, "Profiles"));

            second.ProfileName = "  ";
            Assert.Equal(Strings.InsertProfileName, Error(second, "ProfileName"));
            second.ProfileName = null;
            settings.Profiles[0].ProfileName = "Mill";
            Assert.Null(settings.Profiles[0].GetErrors("ProfileName"));
            var legacy = new ExportNeutralCollectionViewModel();
            legacy.AddProfile();
            legacy.AddProfile();
            legacy.Profiles[1].ProfileName = null;
            legacy.Profiles[0].ProfileName = "Mill";
            Assert.Null(legacy.Profiles[0].GetErrors("ProfileName"));

            second.ProfileName = "Shop";
            Assert.Null(second.GetErrors("ProfileName"));
            Assert.False(settings.HasErrors);

            settings.SelectedProfile = settings.Profiles[0];
            settings.RemoveSelectedProfile();
            Assert.Equal("Shop", settings.Profiles.Single().ProfileName);
        }

        [Fact]
        public void RuleErrorsReachTheProfileAndTheSettings()
        {
            var settings = new ExportNeutralViewModel2();
            settings.AddProfile();
            var profile = settings.Profiles[0];
            var changed = new List<string>();
            settings.ErrorsChanged += (s, e) => changed.Add(e.PropertyName);

            profile.AddExport(ExportType_e.PDF);
            var rule = profile.SelectedExport;
            Assert.IsType<ExportNeutralFormatPDF>(rule);
            Assert.Equal(1, profile.ExportCount);

            rule.FileName2DWithoutExtension = " ";
            Assert.Equal(Strings.InvalidNamingRule, Error(rule, "FileName2DWithoutExtension"));
            Assert.Equal(Strings.InvalidExport, Error(profile, "Exports"));
            Assert.True(settings.HasErrors);
            Assert.Contains("Profiles", changed);

            // A format that does not handle drawings does not check the drawing rules.
            profile.AddExport(ExportType_e.STEP);
            profile.SelectedExport.FileName2DWithoutExtension = "";
            Assert.False(profile.SelectedExport.HasErrors);

            profile.SelectedExport = rule;
            profile.RemoveSelectedRule();
            Assert.False(settings.HasErrors);
            Assert.Equal(1, profile.ExportCount);
        }

        [Fact]
        public void SpecificReaderModeNeedsAConfigurationName()
        {
            var profile = new ExportNeutralProfile { ProfileName = "P" };
            profile.ReaderMode = BomReaderMode.SpecifyConfigurationOrSheet;
            Assert.Equal("Default", profile.SpecificConfigurationForBomReader);
            Assert.False(profile.HasErrors);

            profile.SpecificConfigurationForBomReader = "";
            Assert.Equal(Strings.InsertSpecificConfiguration, Error(profile, "SpecificConfigurationForBomReader"));

            profile.ReaderMode = BomReaderMode.FileReference;
            Assert.False(profile.HasErrors);
        }

        [Fact]
        public void SettingsSurviveTheStoredStringAndRevalidateAfterLoading()
        {
            var settings = new ExportNeutralViewModel2();
            settings.AddProfile();
            settings.AddProfile();
            var profile = settings.Profiles[0];
            profile.IncludeDrawings = false;
            profile.ExportType = ExportModel.OnlyFirstLevel;
            profile.ReaderMode = BomReaderMode.SpecifyConfigurationOrSheet;
            profile.SpecificConfigurationForBomReader = "Short";
            profile.AddExport(ExportType_e.DXF);
            var dxf = (ExportNeutralFormatDXF)profile.SelectedExport;
            dxf.UseDefaultSolidWorksSettings = false;
            dxf.ExportBendLines = true;
            dxf.FileName3DWithoutExtension = "[File.NameWithoutExtension]";
            dxf.Mode = ExportConfigurationMode.SpecificExpression;
            dxf.ExportConfigurationCriteria3D = "[File.CurrentConfig.Name] = 'Short'";
            profile.AddExport(ExportType_e.EDRW);
            profile.AddExport(ExportType_e.PDF3D);

            var loaded = ExportNeutralViewModel2.FromObjectString(settings.ToObjectString());
            loaded.AttachEvents();

            Assert.Equal(2, loaded.Profiles.Count);
            var p = loaded.Profiles[0];
            Assert.False(p.IncludeDrawings);
            Assert.Equal(ExportModel.OnlyFirstLevel, p.ExportType);
            Assert.Equal(BomReaderMode.SpecifyConfigurationOrSheet, p.ReaderMode);
            Assert.Equal("Short", p.SpecificConfigurationForBomReader);
            Assert.Equal(new[] { ExportType_e.DXF, ExportType_e.EDRW, ExportType_e.PDF3D }, p.Exports.Select(x => x.GetExportType()).ToArray());
            var d = (ExportNeutralFormatDXF)p.Exports[0];
            Assert.False(d.UseDefaultSolidWorksSettings);
            Assert.True(d.ExportBendLines);
            Assert.Equal("[File.NameWithoutExtension]", d.FileName3DWithoutExtension);
            Assert.Equal(ExportConfigurationMode.SpecificExpression, d.Mode);
            Assert.Equal("[File.CurrentConfig.Name] = 'Short'", d.ExportConfigurationCriteria3D);

            // Parent and the error forwarding come back with AttachEvents.
            loaded.Profiles[1].ProfileName = p.ProfileName;
            Assert.True(loaded.HasErrors);
            loaded.Profiles[1].ProfileName = "Other";
            bool forwarded = false;
            loaded.ErrorsChanged += (s, e) => forwarded = true;
            p.Exports[1].DestinationPath3D = "";
            Assert.True(forwarded);
            Assert.Equal(Strings.InvalidExport, Error(p, "Exports"));
        }

        [Fact]
        public void EditedCloneIsCopiedBackOnlyWhenRestored()
        {
            var rule = new ExportNeutralFormatDWG { CustomDescription = "before", ExportFormingTools = false };
            var clone = (ExportNeutralFormatDWG)rule.Clone();
            clone.CustomDescription = "after";
            clone.ExportFormingTools = true;
            clone.ExecuteForDrawings = true;
            Assert.Equal("before", rule.CustomDescription);

            rule.RestoreFromClone(clone);
            Assert.Equal("after", rule.CustomDescription);
            Assert.True(rule.ExportFormingTools);
            Assert.True(rule.ExecuteForDrawings);
        }
    }
}
