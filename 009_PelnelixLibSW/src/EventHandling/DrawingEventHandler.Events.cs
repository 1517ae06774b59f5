/*
 * Connects a drawing document's destroy, save and selection notifications to this handler and
 * disconnects them again. AttachEventHandlers adds eight subscriptions and then calls
 * ConnectModelViews. DetachEventHandlers removes the same eight, calls DisconnectModelViews and
 * last passes Document to Owner.DetachModelEventHandler.
 */
using System;

namespace Pelnelix.Lib.SW.EventHandling
{
    internal partial class DrawingEventHandler
    {
        // Attribuisce gli eventi al disegno e alle sue View.
        public override void AttachEventHandlers()
        {
            DrwDoc.DestroyNotify2 += DrwDoc_DestroyNotify2;
            DrwDoc.FileSaveAsNotify2 += DrwDoc_FileSaveAsNotify2;
            DrwDoc.FileSaveNotify += DrwDoc_FileSaveNotify;
            DrwDoc.FileSavePostNotify += DrwDoc_FileSavePostNotify;
            DrwDoc.FileSavePostCancelNotify += DrwDoc_FileSavePostCancelNotify;
            DrwDoc.NewSelectionNotify += DrwDoc_NewSelectionNotify;
            DrwDoc.UserSelectionPostNotify += DrwDoc_UserSelectionPostNotify;
            DrwDoc.ClearSelectionsNotify += DrwDoc_ClearSelectionsNotify;

            ConnectModelViews();
        }

        // Dissocia gli eventi e rimuove il disegno dai documenti aperti.
        public override void DetachEventHandlers()
        {
            // Each removal must name the same method as its addition in AttachEventHandlers, or -=
            // finds no matching delegate and the handler stays subscribed.
            DrwDoc.DestroyNotify2 -= DrwDoc_DestroyNotify2;
            DrwDoc.FileSaveAsNotify2 -= DrwDoc_FileSaveAsNotify2;
            DrwDoc.FileSaveNotify -= DrwDoc_FileSaveNotify;
            DrwDoc.FileSavePostNotify -= DrwDoc_FileSavePostNotify;
            DrwDoc.FileSavePostCancelNotify -= DrwDoc_FileSavePostCancelNotify;
            DrwDoc.NewSelectionNotify -= DrwDoc_NewSelectionNotify;
            DrwDoc.UserSelectionPostNotify -= DrwDoc_UserSelectionPostNotify;
            DrwDoc.ClearSelectionsNotify -= DrwDoc_ClearSelectionsNotify;

            DisconnectModelViews();
            // This is called only after the drawing's own events and its views are unhooked.
            Owner.DetachModelEventHandler(Document);
        }
    }
}
