/*
 * Chooses which configurations are exported: referenced, active, all, or expression-matched.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    public enum ExportConfigurationMode
    {
        OnlyReferenced,
        OnlyActive,
        All,
        SpecificExpression
    }
}
