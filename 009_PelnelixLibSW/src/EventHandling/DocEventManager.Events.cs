/*
 * Hooks five application-level SolidWorks notifications (active document change, document load,
 * file open, new file and active model change) to this manager's handlers and unhooks the same
 * five. Each removal must name the same method as its addition, or the handler stays subscribed.
 */
using SolidWorks.Interop.sldworks;

namespace Pelnelix.Lib.SW.EventHandling
{
    public partial class DocEventManager
    {
        // Attribuisce gli eventi dell'applicazione.
        private void AttachSwEvents()
        {
            App.ActiveDocChangeNotify += OnDocChange;
            App.DocumentLoadNotify2 += OnDocLoad;
            App.FileOpenPostNotify += FileOpenPostNotify;
            App.FileNewNotify2 += OnFileNew;
            App.ActiveModelDocChangeNotify += OnModelChange;
        }

        // Dissocia gli eventi dell'applicazione.
        private void DetachSwEvents()
        {
            App.ActiveDocChangeNotify -= OnDocChange;
            App.DocumentLoadNotify2 -= OnDocLoad;
            App.FileOpenPostNotify -= FileOpenPostNotify;
            App.FileNewNotify2 -= OnFileNew;
            App.ActiveModelDocChangeNotify -= OnModelChange;
        }
    }
}
