using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Linq;

namespace Pelnelix.Lib.SW.EventHandling
{
    internal partial class AssemblyEventHandler : DocumentEventHandler
    {
        /// <summary>
        /// This is the same object as Document, typed as AssemblyDoc. The constructor cast throws
        /// InvalidCastException if the document is not an assembly.
        /// </summary>
        protected AssemblyDoc AsmDoc { get; set; }

        // Metodo costruttore.
        public AssemblyEventHandler(ModelDoc2 modDoc, DocEventManager owner) : base(modDoc, owner)
        {
            // Setta il documento di tipo "assieme".
            AsmDoc = (AssemblyDoc)Document;
        }

        #region MODDOC

        /// <summary>
        /// Handlers are detached first, so no further events from this document reach the owner
        /// once destruction starts.
        /// </summary>
        private Int32 AsmDoc_DestroyNotify2(Int32 DestroyType)
        {
            // Dissocia il puntatore agli eventi.
            DetachEventHandlers();

            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyDestroyNotify(AsmDoc, DestroyType);
        }

        private Int32 AsmDoc_FileSaveAsNotify2(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyFileSaveAsNotify(AsmDoc, FileName);
        }

        private Int32 AsmDoc_FileSaveNotify(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyFileSaveNotify(AsmDoc, FileName);
        }

        private Int32 AsmDoc_FileSavePostNotify(Int32 saveType, String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyFileSavePostNotify(AsmDoc, saveType, FileName);
        }

        private Int32 AsmDoc_FileSavePostCancelNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyFileSavePostCancelNotify(AsmDoc);
        }

        private Int32 AsmDoc_NewSelectionNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyNewSelectionNotify(AsmDoc);
        }

        private Int32 AsmDoc_UserSelectionPostNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyUserSelectionPostNotify(AsmDoc);
        }

        private Int32 AsmDoc_ClearSelectionsNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyClearSelectionsNotify(AsmDoc);
        }

        /// <summary>
        /// The dropped file name is passed to the owner along with the assembly.
        /// </summary>
        private Int32 AsmDoc_FileDropNotify(String FileName)
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyFileDropNotify(AsmDoc, FileName);
        }

        private Int32 AsmDoc_ActiveConfigChangePostNotify()
        {
            // Restituisce il puntatore al PM.
            return Owner.OnAssemblyActiveConfigChangePostNotify();
        }

        #endregion MODDOC

        #region Component

        /// <summary>
        /// Used for display and visual property changes, which carry no suppression state. Passing
        /// 2 makes the model be treated as resolved. The inner result is discarded, and this always
        /// returns 0.
        /// </summary>
        private Int32 ComponentStateChange(Object componentModel)
        {
            // Simula il valore di stato componente "2" (swComponentSuppressionState_e.swComponentResolved).
            ComponentStateChange(componentModel, (Int16)2);

            // Restituisce "zero" come valore di ritorno di default.
            return 0;
        }

        /// <summary>
        /// Only the new state is used; the component name and old state are ignored.
        /// </summary>
        private Int32 ComponentStateChangeNotify2(Object componentModel, String CompName, Int16 oldCompState, Int16 newCompState)
        {
            // Aggiorna lo stato componente.
            return ComponentStateChange(componentModel, newCompState);
        }

        // Metodo di ridefinizione per l'aggiunta dell'evento alla lista dei documenti
        // aperti di SW, nel momento in cui il componente logico dell'assieme è correttamente
        // caricato in memoria.
        private Int32 ComponentStateChange(Object componentModel, Int16 newCompState)
        {
            // A non-null object that is not a ModelDoc2 throws InvalidCastException here. A null
            // passes through and is skipped by the checks below.
            ModelDoc2 swModelCurrent = (ModelDoc2)componentModel;

            // Effettua un filtro sul TIPO di stato componente.
            switch ((swComponentSuppressionState_e)newCompState)
            {
                // The resolved and fully resolved branches do the same thing. Any other state,
                // such as suppressed, does nothing. The OpenDocs check keeps a model from being
                // attached twice when several notifications arrive for it.
                case swComponentSuppressionState_e.swComponentResolved:     // ...verde

                    // Se resolved, e documento non già attaccato...
                    if (swModelCurrent != null && !Owner.OpenDocs.Contains(swModelCurrent))
                    {
                        // ...allora attacca gli EVENTI.
                        Owner.AttachModelDocEventHandler(swModelCurrent);

                    }
                    break;

                case swComponentSuppressionState_e.swComponentFullyResolved:    // ...blu

                    // Se resolved, e documento non già attaccato...
                    if (swModelCurrent != null && !Owner.OpenDocs.Contains(swModelCurrent))
                    {
                        // ...allora attacca gli EVENTI.
                        Owner.AttachModelDocEventHandler(swModelCurrent);

                    }
                    break;
            }

            // Restituisce "zero" come valore di ritorno di default.
            return 0;
        }

        /// <summary>
        /// The cast throws if the object is not a Component2. A null from GetModelDoc is passed on
        /// and ignored by the null check in ComponentStateChange.
        /// </summary>
        private Int32 ComponentDisplayStateChangeNotify(Object swObject)
        {
            // Effettua il cast a "Component2".
            Component2 swComp = (Component2)swObject;

            // Ottiene il device logico di tipo "ModelDoc2".
            ModelDoc2 swComponentModel = (ModelDoc2)swComp.GetModelDoc();

            // Restituisce il valore di ritorno.
            return ComponentStateChange(swComponentModel);
        }

        /// <summary>
        /// Follows the same path as a display state change, so a visual change on a loaded
        /// component can also attach its model.
        /// </summary>
        private Int32 ComponentVisualPropertiesChangeNotify(Object swObject)
        {
            // Effettua il cast a "Component2".
            Component2 swComp = (Component2)swObject;

            // Ottiene il device logico di tipo "ModelDoc2".
            ModelDoc2 swComponentModel = (ModelDoc2)swComp.GetModelDoc();

            // Restituisce il valore di ritorno.
            return ComponentStateChange(swComponentModel);
        }

        #endregion Component
    }
}
