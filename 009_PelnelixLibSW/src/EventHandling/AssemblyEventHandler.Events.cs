/*
 * Connects an assembly document's SolidWorks notifications to this handler and disconnects them
 * again. AttachEventHandlers subscribes thirteen document events, among them save, selection, file
 * drop, configuration and component changes, then calls ConnectModelViews. DetachEventHandlers
 * removes the same thirteen, calls DisconnectModelViews and finally passes Document to
 * Owner.DetachModelEventHandler. The two lists must stay in step, because an event added in one
 * and not removed in the other keeps calling its handler after detach.
 */
using System;

namespace Pelnelix.Lib.SW.EventHandling
{
    internal partial class AssemblyEventHandler
    {
        // Attribuisce gli eventi all'assieme e alle sue View.
        public override void AttachEventHandlers()
        {
            AsmDoc.DestroyNotify2 += AsmDoc_DestroyNotify2;
            AsmDoc.FileSaveAsNotify2 += AsmDoc_FileSaveAsNotify2;
            AsmDoc.FileSaveNotify += AsmDoc_FileSaveNotify;
            AsmDoc.FileSavePostNotify += AsmDoc_FileSavePostNotify;
            AsmDoc.FileSavePostCancelNotify += AsmDoc_FileSavePostCancelNotify;
            AsmDoc.NewSelectionNotify += AsmDoc_NewSelectionNotify;
            AsmDoc.UserSelectionPostNotify += AsmDoc_UserSelectionPostNotify;
            AsmDoc.ClearSelectionsNotify += AsmDoc_ClearSelectionsNotify;
            AsmDoc.FileDropNotify += AsmDoc_FileDropNotify;
            AsmDoc.ActiveConfigChangePostNotify += AsmDoc_ActiveConfigChangePostNotify;
            // The three component notifications use handler methods without the AsmDoc_ prefix.
            // DetachEventHandlers must name exactly these methods, since -= only removes a
            // delegate for the same method and target.
            AsmDoc.ComponentStateChangeNotify2 += ComponentStateChangeNotify2;
            AsmDoc.ComponentDisplayStateChangeNotify += ComponentDisplayStateChangeNotify;
            AsmDoc.ComponentVisualPropertiesChangeNotify += ComponentVisualPropertiesChangeNotify;

            ConnectModelViews();
        }

        // Dissocia gli eventi e rimuove l'assieme dai documenti aperti.
        public override void DetachEventHandlers()
        {
            AsmDoc.DestroyNotify2 -= AsmDoc_DestroyNotify2;
            AsmDoc.FileSaveAsNotify2 -= AsmDoc_FileSaveAsNotify2;
            AsmDoc.FileSaveNotify -= AsmDoc_FileSaveNotify;
            AsmDoc.FileSavePostNotify -= AsmDoc_FileSavePostNotify;
            AsmDoc.FileSavePostCancelNotify -= AsmDoc_FileSavePostCancelNotify;
            AsmDoc.NewSelectionNotify -= AsmDoc_NewSelectionNotify;
            AsmDoc.UserSelectionPostNotify -= AsmDoc_UserSelectionPostNotify;
            AsmDoc.ClearSelectionsNotify -= AsmDoc_ClearSelectionsNotify;
            AsmDoc.FileDropNotify -= AsmDoc_FileDropNotify;
            AsmDoc.ActiveConfigChangePostNotify -= AsmDoc_ActiveConfigChangePostNotify;
            AsmDoc.ComponentStateChangeNotify2 -= ComponentStateChangeNotify2;
            AsmDoc.ComponentDisplayStateChangeNotify -= ComponentDisplayStateChangeNotify;
            AsmDoc.ComponentVisualPropertiesChangeNotify -= ComponentVisualPropertiesChangeNotify;

            DisconnectModelViews();
            // This runs after every subscription above and the views have been unhooked, so the
            // owner is told only once this handler no longer listens.
            Owner.DetachModelEventHandler(Document);
        }
    }
}
