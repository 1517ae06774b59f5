/*
 * Selects where a bill of materials is read: current, referenced or specified configuration/sheet.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    public enum BomReaderMode
    {
        CurrentConfigurationOrSheet,
        FileReference,
        SpecifyConfigurationOrSheet
    }
}
