namespace SWSuite.ExportNeutralComponent.Utility
{
    /// <summary>
    /// Values returned by CallbackEnabled: 0 disables the command, 1 enables it.
    /// </summary>
    public enum SwCommandCallbackEnable_e
    {
        Disabled = 0,
        Enabled = 1
    }
}
