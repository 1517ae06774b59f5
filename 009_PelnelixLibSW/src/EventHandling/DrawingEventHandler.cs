using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;

namespace Pelnelix.Lib.SW.EventHandling
{
    internal partial class DrawingEventHandler : DocumentEventHandler
    {
        /// <summary>
        /// This is the same object as Document, typed as DrawingDoc. The constructor cast throws
        /// InvalidCastException if the document is not a drawing.
        /// </summary>
        protected DrawingDoc DrwDoc { get; set; }

        // Metodo costruttore.
        public DrawingEventHandler(ModelDoc2 modDoc, DocEventManager owner) : base(modDoc, owner)
        {
            // Setta il documento di tipo "disegno".
            DrwDoc = (DrawingDoc)Document;
        }

        #region MODDOC

        /// <summary>
        /// Handlers are detached first, so no further events from this drawing reach the owner once
        /// destruction starts.
        /// </summary>
        private Int32 DrwDoc_DestroyNotify2(Int32 DestroyType)
        {
            // Dissocia il puntatore agli eventi.
            DetachEventHandlers();

            // Restituisce il puntatore al PM.
            return Owner.OnDrawingDestroyNotify(DrwDoc, DestroyType);
        }

        /// <summary>
        /// Each handler below forwards the drawing and returns the owner's Int32 unchanged.
        /// Drawings have no weldment or configuration change handler here.
        /// </summary>
        private Int32 DrwDoc_FileSaveAsNotify2(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingFileSaveAsNotify(DrwDoc, FileName);
        }

        private Int32 DrwDoc_FileSaveNotify(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingFileSaveNotify(DrwDoc, FileName);
        }

        private Int32 DrwDoc_FileSavePostNotify(Int32 saveType, String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingFileSavePostNotify(DrwDoc, saveType, FileName);
        }

        private Int32 DrwDoc_FileSavePostCancelNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingFileSavePostCancelNotify(DrwDoc);
        }

        private Int32 DrwDoc_NewSelectionNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingNewSelectionNotify(DrwDoc);
        }

        private Int32 DrwDoc_UserSelectionPostNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingUserSelectionPostNotify(DrwDoc);
        }

        private Int32 DrwDoc_ClearSelectionsNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnDrawingClearSelectionsNotify(DrwDoc);
        }

        #endregion MODDOC
    }
}
