using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections;
using System.Linq;

#pragma warning disable IDE1006 // (Sopprime messaggio di avviso per i metodi che prendono il nome dalle classi)

namespace Pelnelix.Lib.SW.EventHandling
{
    /// <summary>
    /// Base for the per-document handlers. Subclasses hook the document's own events. This class
    /// keeps one DocView per open model view in OpenModelViews, keyed by the view object.
    /// </summary>
    internal abstract class DocumentEventHandler
    {
        // Costruttore di base.
        public DocumentEventHandler(ModelDoc2 modDoc, DocEventManager owner)
        {
            // Imposta il documento attuale.
            Document = modDoc;

            // Imposta il documento padre.
            Owner = owner;

            // Crea la lista delle View del documento corrente.
            OpenModelViews = new Hashtable();
        }

        // Entità documento di SolidWorks.
        protected ModelDoc2 Document { get; set; }

        // Documento padre.
        protected DocEventManager Owner { get; set; }

        // Lista delle View del documento corrente.
        protected Hashtable OpenModelViews { get; set; }

        // Metodo di override per attribuire gli eventi ai documenti..
        public abstract void AttachEventHandlers();

        // Metodo di override per dissociare gli eventi ai documenti..
        public abstract void DetachEventHandlers();

        // Setta il documento corrente ed attribuisce gli eventi alle View corrispondenti.
        public void ConnectModelViews()
        {
            // Walks the document's view chain until GetNext returns null. Views already in
            // OpenModelViews are skipped, so calling this again after a new window opens hooks
            // only the new views and never hooks one twice.
            for (IModelView mv = Document.GetFirstModelView() as IModelView; mv != null; mv = mv.GetNext() as IModelView)
            {
                // Se la View è diversa dalle precedenti...
                if (OpenModelViews.Contains(mv) == false)
                {
                    // Allora crea una nuova View di documento...
                    DocView docView = new DocView(mv, this);

                    // ...e connetti la View corrente attribuendole gli eventi.
                    docView.AttachEventHandlers();

                    // Aggiungi la View alla lista.
                    OpenModelViews.Add(mv, docView);
                }
            }
        }

        // Setta il documento corrente e dissocia gli eventi alle View corrispondenti.
        public void DisconnectModelViews()
        {
            // Controlla se esiste almeno una View associata al documento corrente.
            Int32 docViewsCount = OpenModelViews.Count;

            // Se zero, allora non procedere ad alcuna dissociazione.
            if (docViewsCount == 0) return;

            // Crea un array di puntatori tipo "Object".
            Object[] mViews = new Object[docViewsCount];

            // Copia gli elementi all'interno di questo array.
            OpenModelViews.Keys.CopyTo(mViews, 0);

            // Dissocia gli eventi ad ogni View.
            foreach (ModelView mView in mViews)
            {
                // The loop runs over the copied key array, so removing entries from OpenModelViews
                // here does not disturb a live Hashtable enumerator.
                DocView docView = (DocView)OpenModelViews[mView];
                // Events are unhooked while the DocView is still reachable, before its entry is
                // removed.
                docView.DetachEventHandlers();    // Event unhooking for the model view
                OpenModelViews.Remove(mView);    // I. remove the model view from
                docView = null;                // II.release the pointer
            }
        }

        // Dissocia gli eventi sulla View corrente di documento.
        public void DetachModelViewEventHandler(ModelView mView)
        {
            // A view that was never connected or was already removed is ignored, so repeated calls
            // are harmless.
            if (OpenModelViews.Contains(mView))
            {
                DocView docView = ((DocView)(OpenModelViews[mView]));
                OpenModelViews.Remove(mView);
                docView.DetachEventHandlers();
                mView = null;
                docView = null;
            }
        }
    }
}
