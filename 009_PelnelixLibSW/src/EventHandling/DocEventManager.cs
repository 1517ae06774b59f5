using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Pelnelix.Lib.SW.EventHandling
{
    // Notes:
    // No need to add Insert Solid notify because FileSaveAs and FileSave are fired after inserting.


    /// <summary>
    /// Event handling managing class for model documents (parts, assemblies, and drawings).
    /// </summary>
    /// <remarks>
    /// The DocEventManager class illustrates how to respond to events in an open
    /// document and in SOLIDWORKS.
    /// No events are processed by default ; you must attach the handler for each event you want to receive.
    /// The pointer to each attached document is saved in OpenDocs.
    /// </remarks>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class DocEventManager
    {
        #region PartDoc delegates and events
        /// <summary>
        /// Every handler returns an int that is passed back as the notification result; when no
        /// subscriber is attached, the On... methods return S_OK.
        /// </summary>
        public delegate int PartDestroyNotifyEventHandler(PartDoc prtDoc, int DestroyType);
        public delegate int PartFileSaveAsNotifyEventHandler(PartDoc prtDoc, string fileName);
        public delegate int PartFileSaveNotifyEventHandler(PartDoc prtDoc, string fileName);
        public delegate int PartFileSavePostNotifyEventHandler(PartDoc prtDoc, swFileSaveTypes_e saveType, string fileName);
        public delegate int PartFileSavePostCancelNotifyEventHandler(PartDoc prtDoc);
        public delegate int PartNewSelectionNotifyEventHandler(PartDoc prtDoc);
        public delegate int PartUserSelectionPostNotifyEventHandler(PartDoc prtDoc);
        public delegate int PartClearSelectionsNotifyEventHandler(PartDoc prtDoc);
        public delegate int PartWeldmentCutListUpdatePostNotifyEventHandler(PartDoc prtDoc);
        public delegate int PartActiveConfigChangePostNotifyEventHandler();

        /// <summary>
        /// Notifies that a part document is about to be destroyed.
        /// </summary>
        /// <remarks>
        /// The PartDestroyNotify method must return S_OK to open the document.If it does not, the user is asked whether to keep the document in memory.If the user chooses to keep it, the document is considered open.
        /// </remarks>
        public event PartDestroyNotifyEventHandler PartDestroyNotify;
        /// <summary>
        /// True only while at least one subscriber is attached, so the raise below never invokes a
        /// null delegate.
        /// </summary>
        protected internal bool IsRegisteredPartDestroyNotify { get { return PartDestroyNotify != null; } }

        /// <summary>
        /// Part destroy notify. Invokes All registered event handlers.
        /// </summary>
        /// <param name="prtDoc"></param>
        /// <param name="DestroyType"></param>
        /// <returns></returns>
        protected internal int OnPartDestroyNotify(PartDoc prtDoc, int DestroyType)
        {
            // With several subscribers, a multicast delegate returns only the last handler's
            // result, so earlier handlers cannot decide what is returned. The same holds for every
            // raise in this class.
            if (IsRegisteredPartDestroyNotify) return PartDestroyNotify(prtDoc, DestroyType); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies that a part document has been saved.
        /// </summary>
        public event PartFileSaveAsNotifyEventHandler PartFileSaveAsNotify;
        protected internal bool IsRegisteredPartFileSaveAsNotify { get { return PartFileSaveAsNotify != null; } }
        protected internal int OnPartFileSaveAsNotify(PartDoc prtDoc, string fileName)
        {
            if (IsRegisteredPartFileSaveAsNotify) return PartFileSaveAsNotify(prtDoc, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies that a part document is about to be saved.
        /// </summary>
        public event PartFileSaveNotifyEventHandler PartFileSaveNotify;
        protected internal bool IsRegisteredPartFileSaveNotify { get { return PartFileSaveNotify != null; } }
        protected internal int OnPartFileSaveNotify(PartDoc prtDoc, string fileName)
        {
            if (IsRegisteredPartFileSaveNotify) return PartFileSaveNotify(prtDoc, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies immediately after a part document is saved.
        /// </summary>
        public event PartFileSavePostNotifyEventHandler PartFileSavePostNotify;
        protected internal bool IsRegisteredPartFileSavePostNotify { get { return PartFileSavePostNotify != null; } }
        /// <summary>
        /// saveType arrives as a raw int and is cast to swFileSaveTypes_e before subscribers see
        /// it. A value outside the enumeration is passed through unchanged.
        /// </summary>
        protected internal int OnPartFileSavePostNotify(PartDoc prtDoc, int saveType, string fileName)
        {
            if (IsRegisteredPartFileSavePostNotify) return PartFileSavePostNotify(prtDoc, (swFileSaveTypes_e)saveType, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies saving a document that was canceled after the PartFileSavePostNotify notification.
        /// </summary>
        public event PartFileSavePostCancelNotifyEventHandler PartFileSavePostCancelNotify;
        protected internal bool IsRegisteredPartFileSavePostCancelNotify { get { return PartFileSavePostCancelNotify != null; } }
        protected internal int OnPartFileSavePostCancelNotify(PartDoc prtDoc)
        {
            if (IsRegisteredPartFileSavePostCancelNotify) return PartFileSavePostCancelNotify(prtDoc); else return (int)Constants.S_OK;
        }


        public event PartNewSelectionNotifyEventHandler PartNewSelectionNotify;
        protected internal bool IsRegisteredPartNewSelectionNotify { get { return PartNewSelectionNotify != null; } }
        protected internal int OnPartNewSelectionNotify(PartDoc prtDoc)
        {
            if (IsRegisteredPartNewSelectionNotify) return PartNewSelectionNotify(prtDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies when the user selects something.
        /// </summary>
        public event PartUserSelectionPostNotifyEventHandler PartUserSelectionPostNotify;
        protected internal bool IsRegisteredPartUserSelectionPostNotify { get { return PartUserSelectionPostNotify != null; } }
        protected internal int OnPartUserSelectionPostNotify(PartDoc prtDoc)
        {
            if (IsRegisteredPartUserSelectionPostNotify) return PartUserSelectionPostNotify(prtDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notify that the user clicked Edit > Clear Selections.
        /// </summary>
        public event PartClearSelectionsNotifyEventHandler PartClearSelectionsNotify;
        protected internal bool IsRegisteredPartClearSelectionsNotify { get { return PartClearSelectionsNotify != null; } }
        protected internal int OnPartClearSelectionsNotify(PartDoc prtDoc)
        {
            if (IsRegisteredPartClearSelectionsNotify) return PartClearSelectionsNotify(prtDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies that the weldment cut list of a part document has been updated.
        /// </summary>
        public event PartWeldmentCutListUpdatePostNotifyEventHandler PartWeldmentCutListUpdatePostNotify;
        protected internal bool IsRegisteredPartWeldmentCutListUpdatePostNotify { get { return PartWeldmentCutListUpdatePostNotify != null; } }
        protected internal int OnPartWeldmentCutListUpdatePostNotify(PartDoc prtDoc)
        {
            if (IsRegisteredPartWeldmentCutListUpdatePostNotify) return PartWeldmentCutListUpdatePostNotify(prtDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies part stand clicked and active configuration is changed.
        /// </summary>
        /// <returns>S_OK to continue; any other value to cancel.</returns>
        public event PartActiveConfigChangePostNotifyEventHandler PartActiveConfigChangePostNotify;
        protected internal bool IsRegisteredPartActiveConfigChangePostNotify { get { return PartActiveConfigChangePostNotify != null; } }
        /// <summary>
        /// Takes no document argument, so subscribers cannot tell from this call which part changed
        /// configuration.
        /// </summary>
        protected internal int OnPartActiveConfigChangePostNotify()
        {
            if (IsRegisteredPartActiveConfigChangePostNotify) return PartActiveConfigChangePostNotify(); else return (int)Constants.S_OK;
        }
        #endregion

        #region AssemblyDoc delegates and evens
        public delegate int AssemblyDestroyNotifyEventHandler(AssemblyDoc asmDoc, int DestroyType);
        public delegate int AssemblyFileSaveAsNotifyEventHandler(AssemblyDoc asmDoc, string fileName);
        public delegate int AssemblyFileSaveNotifyEventHandler(AssemblyDoc asmDoc, string fileName);
        public delegate int AssemblyFileSavePostNotifyEventHandler(AssemblyDoc asmDoc, swFileSaveTypes_e saveType, string fileName);
        public delegate int AssemblyFileSavePostCancelNotifyEventHandler(AssemblyDoc asmDoc);
        public delegate int AssemblyNewSelectionNotifyEventHandler(AssemblyDoc asmDoc);
        public delegate int AssemblyUserSelectionPostNotifyEventHandler(AssemblyDoc asmDoc);
        public delegate int AssemblyClearSelectionsNotifyEventHandler(AssemblyDoc asmDoc);
        public delegate int AssemblyFileDropNotifyEventHandler(AssemblyDoc asmDoc, string fileName);
        public delegate int AssemblyActiveConfigChangePostNotifyEventHandler();

        /// <summary>
        /// Notifies that a assembly document is about to be destroyed.
        /// </summary>
        /// <remarks>
        /// The AssemblyDestroyNotify method must return S_OK to open the document.If it does not, the user is asked whether to keep the document in memory.If the user chooses to keep it, the document is considered open.
        /// </remarks>
        public event AssemblyDestroyNotifyEventHandler AssemblyDestroyNotify;
        protected internal bool IsRegisteredAssemblyDestroyNotify { get { return AssemblyDestroyNotify != null; } }

        /// <summary>
        /// Assembly destroy notify. Invokes All registered event handlers.
        /// </summary>
        /// <param name="asmDoc"></param>
        /// <param name="DestroyType"></param>
        /// <returns></returns>
        protected internal int OnAssemblyDestroyNotify(AssemblyDoc asmDoc, int DestroyType)
        {
            if (IsRegisteredAssemblyDestroyNotify) return AssemblyDestroyNotify(asmDoc, DestroyType); else return (int)Constants.S_OK;
        }

        /// <summary>
        /// Notifies that a assemly document has been saved.
        /// Invokes all registered event handlers.
        /// </summary>
        public event AssemblyFileSaveAsNotifyEventHandler AssemblyFileSaveAsNotify;
        protected internal bool IsRegisteredAssemblyFileSaveAsNotify { get { return AssemblyFileSaveAsNotify != null; } }
        protected internal int OnAssemblyFileSaveAsNotify(AssemblyDoc asmDoc, string fileName)
        {
            if (IsRegisteredAssemblyFileSaveAsNotify) return AssemblyFileSaveAsNotify(asmDoc, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies that a assemly document is about to be saved.
        /// </summary>
        public event AssemblyFileSaveNotifyEventHandler AssemblyFileSaveNotify;
        protected internal bool IsRegisteredAssemblyFileSaveNotify { get { return AssemblyFileSaveNotify != null; } }
        protected internal int OnAssemblyFileSaveNotify(AssemblyDoc asmDoc, string fileName)
        {
            if (IsRegisteredAssemblyFileSaveNotify) return AssemblyFileSaveNotify(asmDoc, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies immediately after a assemly document is saved.
        /// </summary>
        public event AssemblyFileSavePostNotifyEventHandler AssemblyFileSavePostNotify;
        protected internal bool IsRegisteredAssemblyFileSavePostNotify { get { return AssemblyFileSavePostNotify != null; } }
        /// <summary>
        /// saveType is cast from int to swFileSaveTypes_e. Unknown values pass through as they are.
        /// </summary>
        protected internal int OnAssemblyFileSavePostNotify(AssemblyDoc asmDoc, int saveType, string fileName)
        {
            if (IsRegisteredAssemblyFileSavePostNotify) return AssemblyFileSavePostNotify(asmDoc, (swFileSaveTypes_e)saveType, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies saving a document that was canceled after the AssemblyFileSavePostNotify notification.
        /// </summary>
        public event AssemblyFileSavePostCancelNotifyEventHandler AssemblyFileSavePostCancelNotify;
        protected internal bool IsRegisteredAssemblyFileSavePostCancelNotify { get { return AssemblyFileSavePostCancelNotify != null; } }
        protected internal int OnAssemblyFileSavePostCancelNotify(AssemblyDoc asmDoc)
        {
            if (IsRegisteredAssemblyFileSavePostCancelNotify) return AssemblyFileSavePostCancelNotify(asmDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies when the user selects something.
        /// </summary>
        public event AssemblyNewSelectionNotifyEventHandler AssemblyNewSelectionNotify;
        protected internal bool IsRegisteredAssemblyNewSelectionNotify { get { return AssemblyNewSelectionNotify != null; } }
        protected internal int OnAssemblyNewSelectionNotify(AssemblyDoc asmDoc)
        {
            if (IsRegisteredAssemblyNewSelectionNotify) return AssemblyNewSelectionNotify(asmDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies when the user selects something.
        /// </summary>
        public event AssemblyUserSelectionPostNotifyEventHandler AssemblyUserSelectionPostNotify;
        protected internal bool IsRegisteredAssemblyUserSelectionPostNotify { get { return AssemblyUserSelectionPostNotify != null; } }
        protected internal int OnAssemblyUserSelectionPostNotify(AssemblyDoc asmDoc)
        {
            if (IsRegisteredAssemblyUserSelectionPostNotify) return AssemblyUserSelectionPostNotify(asmDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notify that the user clicked Edit > Clear Selections.
        /// </summary>
        public event AssemblyClearSelectionsNotifyEventHandler AssemblyClearSelectionsNotify;
        protected internal bool IsRegisteredAssemblyClearSelectionsNotify { get { return AssemblyClearSelectionsNotify != null; } }
        protected internal int OnAssemblyClearSelectionsNotify(AssemblyDoc asmDoc)
        {
            if (IsRegisteredAssemblyClearSelectionsNotify) return AssemblyClearSelectionsNotify(asmDoc); else return (int)Constants.S_OK;
        }

        /// <summary>
        /// Notifies when a file is dropped onto a SOLIDWORKS document.
        /// </summary>
        public event AssemblyFileDropNotifyEventHandler AssemblyFileDropNotify;
        protected internal bool IsRegisteredAssemblyFileDropNotify { get { return AssemblyFileDropNotify != null; } }
        /// <summary>
        /// The dropped file's name is forwarded unchanged. Without subscribers the drop is answered
        /// with S_OK.
        /// </summary>
        protected internal int OnAssemblyFileDropNotify(AssemblyDoc asmDoc, string FileName)
        {
            if (IsRegisteredAssemblyFileDropNotify) return AssemblyFileDropNotify(asmDoc, FileName); else return (int)Constants.S_OK;
        }

        /// <summary>
        /// Notifies Configuration Publisher that the assembly part stand clicked and the active configuration is changed.
        /// </summary>
        public event AssemblyActiveConfigChangePostNotifyEventHandler AssemblyActiveConfigChangePostNotify;
        protected internal bool IsRegisteredAssemblyActiveConfigChangePostNotify { get { return AssemblyActiveConfigChangePostNotify != null; } }
        /// <summary>
        /// Takes no document argument, like the part version, so the assembly is not identified to
        /// subscribers.
        /// </summary>
        protected internal int OnAssemblyActiveConfigChangePostNotify()
        {
            if (IsRegisteredAssemblyActiveConfigChangePostNotify) return AssemblyActiveConfigChangePostNotify(); else return (int)Constants.S_OK;
        }
        #endregion

        #region DrawingDoc delegates and events handling
        public delegate int DrawingDestroyNotifyEventHandler(DrawingDoc drwDoc, int DestroyType);
        public delegate int DrawingFileSaveAsNotifyEventHandler(DrawingDoc drwDoc, string fileName);
        public delegate int DrawingFileSaveNotifyEventHandler(DrawingDoc drwDoc, string fileName);
        public delegate int DrawingFileSavePostNotifyEventHandler(DrawingDoc drwDoc, swFileSaveTypes_e saveType, string fileName);
        public delegate int DrawingFileSavePostCancelNotifyEventHandler(DrawingDoc drwDoc);
        public delegate int DrawingNewSelectionNotifyEventHandler(DrawingDoc drwDoc);
        public delegate int DrawingUserSelectionPostNotifyEventHandler(DrawingDoc drwDoc);
        public delegate int DrawingClearSelectionsNotifyEventHandler(DrawingDoc drwDoc);

        /// <summary>
        /// Notifies that a drawing document is about to be destroyed.
        /// </summary>
        /// <remarks>
        /// The DrawingDestroyNotify method must return S_OK to open the document.If it does not, the user is asked whether to keep the document in memory.If the user chooses to keep it, the document is considered open.
        /// </remarks>
        public event DrawingDestroyNotifyEventHandler DrawingDestroyNotify;
        protected internal bool IsRegisteredDrawingDestroyNotify { get { return DrawingDestroyNotify != null; } }

        /// <summary>
        /// Drawing destroy notify. Invokes All registered event handlers.
        /// </summary>
        /// <param name="drwDoc"></param>
        /// <param name="DestroyType"></param>
        /// <returns></returns>
        protected internal int OnDrawingDestroyNotify(DrawingDoc drwDoc, int DestroyType)
        {
            if (IsRegisteredDrawingDestroyNotify) return DrawingDestroyNotify(drwDoc, DestroyType); else return (int)Constants.S_OK;
        }

        /// <summary>
        /// Notifies that a drawing document has been saved.
        /// Invokes all registered event handlers.
        /// </summary>
        public event DrawingFileSaveAsNotifyEventHandler DrawingFileSaveAsNotify;
        protected internal bool IsRegisteredDrawingFileSaveAsNotify { get { return DrawingFileSaveAsNotify != null; } }
        protected internal int OnDrawingFileSaveAsNotify(DrawingDoc drwDoc, string fileName)
        {
            if (IsRegisteredDrawingFileSaveAsNotify) return DrawingFileSaveAsNotify(drwDoc, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies that a drawing document is about to be saved.
        /// </summary>
        public event DrawingFileSaveNotifyEventHandler DrawingFileSaveNotify;
        protected internal bool IsRegisteredDrawingFileSaveNotify { get { return DrawingFileSaveNotify != null; } }
        protected internal int OnDrawingFileSaveNotify(DrawingDoc drwDoc, string fileName)
        {
            if (IsRegisteredDrawingFileSaveNotify) return DrawingFileSaveNotify(drwDoc, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies immediately after a drawing document is saved.
        /// </summary>
        public event DrawingFileSavePostNotifyEventHandler DrawingFileSavePostNotify;
        protected internal bool IsRegisteredDrawingFileSavePostNotify { get { return DrawingFileSavePostNotify != null; } }
        /// <summary>
        /// saveType is cast from int to swFileSaveTypes_e before being handed to subscribers.
        /// </summary>
        protected internal int OnDrawingFileSavePostNotify(DrawingDoc drwDoc, int saveType, string fileName)
        {
            if (IsRegisteredDrawingFileSavePostNotify) return DrawingFileSavePostNotify(drwDoc, (swFileSaveTypes_e)saveType, fileName); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies saving a document that was canceled after the DrawingFileSavePostNotify notification.
        /// </summary>
        public event DrawingFileSavePostCancelNotifyEventHandler DrawingFileSavePostCancelNotify;
        protected internal bool IsRegisteredDrawingFileSavePostCancelNotify { get { return DrawingFileSavePostCancelNotify != null; } }
        protected internal int OnDrawingFileSavePostCancelNotify(DrawingDoc drwDoc)
        {
            if (IsRegisteredDrawingFileSavePostCancelNotify) return DrawingFileSavePostCancelNotify(drwDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies when the user selects something.
        /// </summary>
        public event DrawingNewSelectionNotifyEventHandler DrawingNewSelectionNotify;
        protected internal bool IsRegisteredDrawingNewSelectionNotify { get { return DrawingNewSelectionNotify != null; } }
        protected internal int OnDrawingNewSelectionNotify(DrawingDoc drwDoc)
        {
            if (IsRegisteredDrawingNewSelectionNotify) return DrawingNewSelectionNotify(drwDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notifies when the user clicks any selectable item in the modela selection mode. Does not notify when the application program adds items to the selection list.
        /// </summary>
        public event DrawingUserSelectionPostNotifyEventHandler DrawingUserSelectionPostNotify;
        protected internal bool IsRegisteredDrawingUserSelectionPostNotify { get { return DrawingUserSelectionPostNotify != null; } }
        protected internal int OnDrawingUserSelectionPostNotify(DrawingDoc drwDoc)
        {
            if (IsRegisteredDrawingUserSelectionPostNotify) return DrawingUserSelectionPostNotify(drwDoc); else return (int)Constants.S_OK;
        }


        /// <summary>
        /// Notify that the user clicked Edit > Clear Selections.
        /// </summary>
        public event DrawingClearSelectionsNotifyEventHandler DrawingClearSelectionsNotify;
        protected internal bool IsRegisteredDrawingClearSelectionsNotify { get { return DrawingClearSelectionsNotify != null; } }
        protected internal int OnDrawingClearSelectionsNotify(DrawingDoc drwDoc)
        {
            if (IsRegisteredDrawingClearSelectionsNotify) return DrawingClearSelectionsNotify(drwDoc); else return (int)Constants.S_OK;
        }

        #endregion

        /// <summary>
        /// Referenced SolidWorks application.
        /// </summary>
        public SldWorks App { get; protected set; }
        /// <summary>
        /// Maps each ModelDoc2 to the DocumentEventHandler attached to it. Membership here is what
        /// prevents a document from being hooked twice.
        /// </summary>
        internal Hashtable OpenDocs { get; private set; }

        /// <summary>
        /// Limit event handling to active documents only.
        /// </summary>
        /// <remarks>
        /// Attaches active document event handlers only.
        /// This is useful when you want to focus on what updates a user is applying within the application.
        /// If the event handling manager is attached to all events, when one document is activated - the handling manager
        /// will receive all user selection events from all open documents.
        /// </remarks>
        public bool AttachToActiveDocumentEventsOnly { get; set; }

        /// <summary>
        /// app must not be null. OpenDocs starts empty, and no events are received until
        /// StartListening is called.
        /// </summary>
        public DocEventManager(SldWorks app, bool attachToActiveDocumentEventsOnly = false)
        {

            if ((app == null)) throw new ArgumentNullException("app");

            this.App = app;
            this.OpenDocs = new Hashtable();
            this.AttachToActiveDocumentEventsOnly = attachToActiveDocumentEventsOnly;
        }

        public void StartListening()
        {
            // Safe to call repeatedly for documents: any document already in OpenDocs is skipped,
            // so it never gets a second handler.
            AttachEventHandlers();
        }

        public void StopListening()
        {
            DetachEventHandlers();
        }

        private void AttachEventHandlers()
        {
            // Application-level events are attached first, and then the document handlers.
            AttachSwEvents();

            // In active-only mode, only the document active at this moment is hooked. Other open
            // documents are left unattached here.
            if (AttachToActiveDocumentEventsOnly)
            {
                // ActiveDoc is null when no document is open. The as-cast also yields null for a
                // non-ModelDoc2 object, and both cases are skipped.
                var mdoc = App.ActiveDoc as ModelDoc2;
                if ((mdoc != null) && !OpenDocs.Contains(mdoc))
                {
                    AttachModelDocEventHandler(mdoc);
                }
            }
            else
            {
                AttachEventsToAllDocuments();
            }
        }

        private void DetachEventHandlers()
        {
            // Application events are detached before the per-document handlers are torn down.
            DetachSwEvents();

            DocumentEventHandler module;
            int count = OpenDocs.Count;
            // The keys are copied into an array so that entries can be removed from OpenDocs while
            // this loop runs. Enumerating the Hashtable directly would then throw.
            object[] keys = new object[count];
            //Get a copy of the keys because the Remove method updates the OpenDocs.
            OpenDocs.Keys.CopyTo(keys, 0);
            foreach (ModelDoc2 dModelDoc in keys)
            {
                // Every value stored in OpenDocs is a DocumentEventHandler, so this cast does not
                // yield null for entries added by AttachModelDocEventHandler.
                module = OpenDocs[dModelDoc] as DocumentEventHandler;
                module.DetachEventHandlers();
                module = null;
            }
        }

        internal void AttachModelDocEventHandler(ModelDoc2 modDoc)
        {
            // A null document is ignored rather than throwing.
            if (modDoc == null) return;

            DocumentEventHandler docHandler = null;

            if (!OpenDocs.Contains(modDoc))
            {
                // Only parts, assemblies and drawings get a handler. Any other document type
                // returns early and is not recorded in OpenDocs, so it is checked again on later
                // attach passes.
                switch (modDoc.GetType())
                {
                    case (int)swDocumentTypes_e.swDocPART:
                        docHandler = new PartEventHandler(modDoc, this);
                        break;

                    case (int)swDocumentTypes_e.swDocASSEMBLY:
                        docHandler = new AssemblyEventHandler(modDoc, this);
                        break;

                    case (int)swDocumentTypes_e.swDocDRAWING:
                        docHandler = new DrawingEventHandler(modDoc, this);
                        break;

                    default:
                        return;
                }

                // Handlers are attached before the document is added to OpenDocs. If attaching
                // throws, the document stays unrecorded and can be retried.
                docHandler.AttachEventHandlers();
                // Hashtable.Add throws on a duplicate key; the Contains check above prevents that.
                OpenDocs.Add(modDoc, docHandler);
            }
        }

        internal void DetachModelEventHandler(ModelDoc2 modDoc)
        {
            // Removing a document that is not present is a no-op for Hashtable, so a repeated
            // detach does not throw.
            OpenDocs.Remove(modDoc);
        }


        /// <summary>
        /// Walks the application's document chain from GetFirstDocument through GetNext until null,
        /// hooking every document not yet tracked. If nothing is open, the loop body never runs.
        /// </summary>
        private void AttachEventsToAllDocuments()
        {
            var modDoc = App.GetFirstDocument() as ModelDoc2;
            while (modDoc != null)
            {
                if (!OpenDocs.Contains(modDoc))
                {
                    AttachModelDocEventHandler(modDoc);
                }
                modDoc = modDoc.GetNext() as ModelDoc2;
            }
        }

        private void AttachEventsToDocument(string docPath)
        {
            // Returns without action when no open document matches docPath or when it is already
            // tracked.
            var modDoc = App.GetOpenDocumentByName(docPath) as ModelDoc2;
            if ((modDoc != null) && (!OpenDocs.Contains(modDoc))) AttachModelDocEventHandler(modDoc);
        }


        private int OnDocChange()
        {
            return (int)Constants.S_OK;
        }


        private int OnDocLoad(string docTitle, string docPath)
        {
            // An empty or null path is skipped, so unsaved new documents are not looked up by name
            // here.
            if (!string.IsNullOrEmpty(docPath)) AttachEventsToDocument(docPath);
            return (int)Constants.S_OK;
        }


        private int FileOpenPostNotify(string FileName)
        {
            // Rescans all open documents instead of looking up FileName, so referenced documents
            // opened alongside the file are hooked too. Documents already tracked are skipped.
            AttachEventsToAllDocuments();
            return (int)Constants.S_OK;
        }

        private int OnFileNew(object newDoc, int docType, string templateName)
        {
            // newDoc is not used directly; the full rescan picks up the new document together with
            // any others not yet tracked.
            AttachEventsToAllDocuments();
            return (int)Constants.S_OK;
        }

        private int OnModelChange()
        {
            return (int)Constants.S_OK;
        }

    }
}
