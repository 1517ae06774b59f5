/*
 * Builds the fixed list of BOM reader modes, each paired with its localized description, for
 * display wherever a mode is chosen. Each GetList call returns a new list of three entries in the
 * order current configuration or sheet, file reference, specify configuration or sheet.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    using System.Collections.Generic;

    public class BomReaderModeLocalized
    {
        public BomReaderMode Mode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The description text is read from the localization resources each time the list is
        /// built.
        /// </summary>
        public static List<BomReaderModeLocalized> GetList()
        {
            return new List<BomReaderModeLocalized>()
            {
                new BomReaderModeLocalized()
                {
                    Mode = BomReaderMode.CurrentConfigurationOrSheet,
                    Description = Localization.Strings.CurrentConfigurationOrSheet
                },
                 new BomReaderModeLocalized()
                {
                    Mode = BomReaderMode.FileReference,
                    Description = Localization.Strings.FileReference
                },
                  new BomReaderModeLocalized()
                {
                    Mode = BomReaderMode.SpecifyConfigurationOrSheet,
                    Description = Localization.Strings.SpecifyConfigurationOrSheet
                },
            };
        }
    }
}
