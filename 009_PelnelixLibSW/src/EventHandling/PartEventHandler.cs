using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;

namespace Pelnelix.Lib.SW.EventHandling
{
    internal partial class PartEventHandler : DocumentEventHandler
    {
        /// <summary>
        /// This is the same object as Document, typed as PartDoc. The constructor cast throws
        /// InvalidCastException if the document is not a part.
        /// </summary>
        protected PartDoc PrtDoc { get; set; }

        // Metodo costruttore.
        public PartEventHandler(ModelDoc2 modDoc, DocEventManager owner) : base(modDoc, owner)
        {
            // Setta il documento di tipo "parte".
            PrtDoc = (PartDoc)Document;
        }

        #region MODDOC

        /// <summary>
        /// Handlers are detached first, so no further events from this document reach the owner
        /// once destruction starts. The owner's result is returned to SolidWorks.
        /// </summary>
        private Int32 PrtDoc_DestroyNotify2(Int32 DestroyType)
        {
            // Dissocia il puntatore agli eventi.
            DetachEventHandlers();

            // Restituisce il puntatore al PM.
            return Owner.OnPartDestroyNotify(PrtDoc, DestroyType);
        }

        /// <summary>
        /// Each handler below returns the owner's Int32 unchanged as the event result.
        /// </summary>
        private Int32 PrtDoc_FileSaveAsNotify2(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartFileSaveAsNotify(PrtDoc, FileName);
        }

        private Int32 PrtDoc_FileSaveNotify(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartFileSaveNotify(PrtDoc, FileName);
        }

        private Int32 PrtDoc_FileSavePostNotify(Int32 saveType, String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartFileSavePostNotify(PrtDoc, saveType, FileName);
        }

        private Int32 PrtDoc_FileSavePostCancelNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartFileSavePostCancelNotify(PrtDoc);
        }

        private Int32 PrtDoc_NewSelectionNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartNewSelectionNotify(PrtDoc);
        }

        private Int32 PrtDoc_UserSelectionPostNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartUserSelectionPostNotify(PrtDoc);
        }

        private Int32 PrtDoc_ClearSelectionsNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartClearSelectionsNotify(PrtDoc);
        }

        private Int32 PrtDoc_WeldmentCutListUpdatePostNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartWeldmentCutListUpdatePostNotify(PrtDoc);
        }

        /// <summary>
        /// This is the only part notification that passes no document to the owner.
        /// </summary>
        private Int32 PrtDoc_ActiveConfigChangePostNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnPartActiveConfigChangePostNotify();
        }

        #endregion MODDOC
    }
}
