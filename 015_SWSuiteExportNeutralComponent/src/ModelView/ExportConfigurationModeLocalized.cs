/*
 * Pairs each export configuration mode with a localized label for display, and the is2D flag
 * switches the wording between sheets and configurations.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    using System.Collections.Generic;

    public class ExportConfigurationModeLocalized
    {
        public ExportConfigurationMode Mode { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Returns a new list of four entries in a fixed order. With is2D true the first three use
        /// sheet wording, so OnlyActive gets OnlyActiveSheet; otherwise they use configuration
        /// wording. SpecificExpression uses SpecifyExpression in both cases.
        /// </summary>
        public static List<ExportConfigurationModeLocalized> GetList(bool is2D)
        {
            return new List<ExportConfigurationModeLocalized>()
            {
                new ExportConfigurationModeLocalized()
                {
                    Mode = ExportConfigurationMode.All,
                    Description = is2D ? Localization.Strings.AllSheets : Localization.Strings.AllConfiguration
                },
                new ExportConfigurationModeLocalized()
                {
                    Mode = ExportConfigurationMode.OnlyActive,
                    Description = is2D ? Localization.Strings.OnlyActiveSheet : Localization.Strings.OnlyActive
                },
                new ExportConfigurationModeLocalized()
                {
                    Mode = ExportConfigurationMode.OnlyReferenced,
                    Description = is2D ? Localization.Strings.OnlyReferencedSheet : Localization.Strings.OnlyReferenced
                },
                new ExportConfigurationModeLocalized()
                {
                    Mode = ExportConfigurationMode.SpecificExpression,
                    Description = Localization.Strings.SpecifyExpression
                },
            };
        }
    }
}
