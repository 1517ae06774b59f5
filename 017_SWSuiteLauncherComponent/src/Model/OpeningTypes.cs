/*
 * Enumerates five named opening modes, from Resolved to RapidDraft.
 */
namespace SWSuite.LauncherComponent.Model
{
    public enum OpeningTypes
    {
        Resolved,
        Lightweight,
        LargeAssembly,
        ReviewLargeProjects,
        RapidDraft
    };

    
}
