using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;

namespace Pelnelix.Lib.SW.EventHandling
{
    /// <summary>
    /// One instance per ModelView, owned by the DocumentEventHandler that created it and stored in
    /// its OpenModelViews.
    /// </summary>
    internal class DocView
    {
        // View del documento.
        protected ModelView View { get; set; }

        // Documento padre.
        protected DocumentEventHandler Parent { get; set; }

        public DocView(IModelView mv, DocumentEventHandler doc)
        {
            // Collega la vista al dispositivo logico.
            View = (ModelView)mv;

            // Setta il documento padre.
            Parent = doc;
        }

        // Attribuisce gli eventi alla View.
        public void AttachEventHandlers()
        {
            View.DestroyNotify2 += OnDestroy;
            View.RepaintNotify += OnRepaint;
        }

        // Dissocia gli eventi dalla View.
        public void DetachEventHandlers()
        {
            View.DestroyNotify2 -= OnDestroy;
            View.RepaintNotify -= OnRepaint;
        }

        // Il metodo di distruzione della View è ancora implementata con 
        // l'interfaccia RCW e non con la dispatch.
        public Int32 OnDestroy(Int32 destroyType)
        {
            // Both handlers do nothing and report 0 as the event result.
            return 0;
        }

        public Int32 OnRepaint(Int32 repaintType)
        {
            return 0;
        }
    }
}
