/*
 * Supplies the three export depth choices (top only, first level, all levels), each paired with
 * its localized description, as a new list in that fixed order on every CreateList call.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    using System.Collections.Generic;

    public class ExportModelLocalized
    {
        public ExportModel Value { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Value carries the choice, and Description is only the text shown for it.
        /// </summary>
        public static List<ExportModelLocalized> CreateList()
        {
            return new List<ExportModelLocalized>()
            {
                new ExportModelLocalized()
                {
                    Value = ExportModel.OnlyTop,
                    Description = Localization.Strings.OnlyTop
                },
                new ExportModelLocalized()
                {
                    Value = ExportModel.OnlyFirstLevel,
                    Description = Localization.Strings.OnlyFirstLevel
                },
                new ExportModelLocalized()
                {
                    Value = ExportModel.AllLevels,
                    Description = Localization.Strings.AllLevels
                },
            };
        }
    }
}
