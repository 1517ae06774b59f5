/*
 * Connects a part document's notifications to this handler and disconnects them again.
 * AttachEventHandlers adds ten subscriptions: the destroy, save and selection events that drawings
 * also use, plus the weldment cut-list update and active configuration change. It then calls
 * ConnectModelViews. DetachEventHandlers removes the same ten, calls DisconnectModelViews and last
 * passes Document to Owner.DetachModelEventHandler.
 */
using System;

namespace Pelnelix.Lib.SW.EventHandling
{
    internal partial class PartEventHandler
    {
        // Attribuisce gli eventi alla parte e alle sue View.
        public override void AttachEventHandlers()
        {
            PrtDoc.DestroyNotify2 += PrtDoc_DestroyNotify2;
            PrtDoc.FileSaveAsNotify2 += PrtDoc_FileSaveAsNotify2;
            PrtDoc.FileSaveNotify += PrtDoc_FileSaveNotify;
            PrtDoc.FileSavePostNotify += PrtDoc_FileSavePostNotify;
            PrtDoc.FileSavePostCancelNotify += PrtDoc_FileSavePostCancelNotify;
            PrtDoc.NewSelectionNotify += PrtDoc_NewSelectionNotify;
            PrtDoc.UserSelectionPostNotify += PrtDoc_UserSelectionPostNotify;
            PrtDoc.ClearSelectionsNotify += PrtDoc_ClearSelectionsNotify;
            // Any event added here needs a matching removal in DetachEventHandlers; one left
            // subscribed keeps calling its handler after detach.
            PrtDoc.WeldmentCutListUpdatePostNotify += PrtDoc_WeldmentCutListUpdatePostNotify;
            PrtDoc.ActiveConfigChangePostNotify += PrtDoc_ActiveConfigChangePostNotify;

            // This runs only after all ten part events above are subscribed.
            ConnectModelViews();
        }

        // Dissocia gli eventi e rimuove la parte dai documenti aperti.
        public override void DetachEventHandlers()
        {
            PrtDoc.DestroyNotify2 -= PrtDoc_DestroyNotify2;
            PrtDoc.FileSaveAsNotify2 -= PrtDoc_FileSaveAsNotify2;
            PrtDoc.FileSaveNotify -= PrtDoc_FileSaveNotify;
            PrtDoc.FileSavePostNotify -= PrtDoc_FileSavePostNotify;
            PrtDoc.FileSavePostCancelNotify -= PrtDoc_FileSavePostCancelNotify;
            PrtDoc.NewSelectionNotify -= PrtDoc_NewSelectionNotify;
            PrtDoc.UserSelectionPostNotify -= PrtDoc_UserSelectionPostNotify;
            PrtDoc.ClearSelectionsNotify -= PrtDoc_ClearSelectionsNotify;
            PrtDoc.WeldmentCutListUpdatePostNotify -= PrtDoc_WeldmentCutListUpdatePostNotify;
            PrtDoc.ActiveConfigChangePostNotify -= PrtDoc_ActiveConfigChangePostNotify;

            DisconnectModelViews();
            // This comes last, after the part's own events and its views are unhooked, so the
            // owner is told only once nothing here is still listening.
            Owner.DetachModelEventHandler(Document);
        }
    }
}
