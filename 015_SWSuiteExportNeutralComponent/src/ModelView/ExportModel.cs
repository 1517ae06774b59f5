/*
 * Export depth: top model, first level or all levels, numbered 1, 2 and 4.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    public enum ExportModel
    {
        OnlyTop = 1,
        OnlyFirstLevel = 2,
        AllLevels = 4
    }
}
