/*
 * Outcome states of an export; InProgress is zero, so an unset field defaults to it.
 */
namespace SWSuite.ExportNeutralComponent.Utility
{
    public enum ExportStatus
    {
        InProgress = 0,
        None = 1,
        Done = 2,
        DoneWithWarning = 3,
        DoneWithErrors = 4,
        ExportNotNeeded = 5
    }
}
