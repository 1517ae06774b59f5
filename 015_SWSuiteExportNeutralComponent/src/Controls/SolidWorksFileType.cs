/*
 * Names the three SolidWorks document kinds: part, assembly and drawing.
 */
namespace SWSuite.ExportNeutralComponent.Controls
{
    public enum SolidWorksFileType
    {
        Part,
        Assembly,
        Drawing
    }
}
