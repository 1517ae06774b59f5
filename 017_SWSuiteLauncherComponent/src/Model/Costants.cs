/*
 * Holds the launcher's application name as a shared compile-time constant.
 */
namespace SWSuite.LauncherComponent.Model
{
    public class Costants
    {
        public const string APP_NAME = "NMSuite SW.Launcher";
    }
}
