/*
 * Adds a "save component as" feature to a SolidWorks host suite. It registers menu, toolbar and
 * right-click commands and reports when they are enabled. It then writes a chosen model under a
 * new path and carries its drawings along. Connect must run first: it stores the SolidWorks
 * application and the command ids that CallbackEnabled checks. The save methods take a
 * SaveAsViewModel, using its NewPath, SelectedDrawings and ReplicationMode. Either the top
 * assembly is saved through SolidWorks, or a component's file is copied on disk. Each selected
 * drawing is then copied and re-pointed at the new file through the Document Manager API, and the
 * component can optionally be replaced in the assembly.
 */
using Pelnelix.Lib.DM;
using Pelnelix.Lib.Extensions;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swdocumentmgr;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using SWSuite.SaveAsComponent.ModelView;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;

namespace SWSuite.SaveAsComponent
{
    public partial class MainClass : ISWSuiteComponent, ISWSuiteComponentCallbackResponder
    {
        #region Private Fields

        private ISWSuite _Suite;
        /// <summary>
        /// Parsed into the component's Guid identity in GetComponentInfo and reused as the key when
        /// recording usage statistics.
        /// </summary>
        private const string COMPONENT_ID = "45071C3C-2C5C-4D56-B323-D2DB38D96712";

        #endregion

        #region Private Properties

        /// <summary>
        /// Assigned in Connect and dereferenced by CallbackEnabled and
        /// GetParentModelDocFromComponent, so those calls need Connect to have run.
        /// </summary>
        private SldWorks SwApp { get; set; }
        /// <summary>
        /// These ids come back from the command manager in Connect, and CallbackEnabled compares
        /// incoming callback ids against all three.
        /// </summary>
        private int SaveComponentCommandIdPopUp { get; set; }
        private int SaveComponentCommandIdPopUpParts { get; set; }
        private int SaveComponentCommandId { get; set; }

        #endregion

        #region Public Properties

        public string Title
        {
            get
            {
                return Localization.Strings.SaveComponentAs;
            }
        }

        public Bitmap OptionIcon
        {
            get
            {
                return Properties.Resources.save_as_128;
            }
        }
        #endregion

        #region Public Methods

        public void Disconnect()
        {
        }

        public SWSuiteComponentInfo GetComponentInfo()
        {
            SWSuiteComponentInfo returnValue = new SWSuiteComponentInfo
            {
                ComponentId = Guid.Parse(COMPONENT_ID),
                Author = Localization.Strings.Author,
                Description = Localization.Strings.SaveComponentAsDescr,
                ComponentName = Localization.Strings.SaveComponentAs,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToPelnelixVersion(true)
            };
            return returnValue;
        }

        public void Connect(object swObject, int cookie, ISWSuite suite, ISWSuiteCommandManager cmdManager, bool isActive)
        {
            SwApp = (SldWorks)swObject;
            _Suite = suite;
            // Commands are registered only for an active component, so an inactive one adds no UI
            // and its ids keep their default value.
            if (isActive)
            {
                // Right-click entry shown when components are selected inside an assembly
                // document.
                SaveComponentCommandIdPopUp = cmdManager.AddMenuPopupItem(this, swDocumentTypes_e.swDocASSEMBLY,
                    swSelectType_e.swSelCOMPONENTS, Localization.Strings.SaveComponentAs,
                    Localization.Strings.SaveComponentAsDescr);

                // The same entry and text registered again for part documents.
                SaveComponentCommandIdPopUpParts = cmdManager.AddMenuPopupItem(this, swDocumentTypes_e.swDocPART,
                    swSelectType_e.swSelCOMPONENTS, Localization.Strings.SaveComponentAs,
                    Localization.Strings.SaveComponentAsDescr);

                // Menu and toolbar command for assemblies, combined through the flag values of
                // swCommandItemType_e.
                SaveComponentCommandId = cmdManager.AddCommand(this, SWSuiteDocType.Assembly,
                    swCommandItemType_e.swMenuItem | swCommandItemType_e.swToolbarItem,
                    Localization.Strings.SaveComponentAs, Localization.Strings.SaveComponentAsDescr,
                    Properties.Resources.save_as_128);
            }
        }

        /// <summary>
        /// Returns 1 to enable and 0 to disable; any callback id not owned by this component is
        /// always answered with 0.
        /// </summary>
        public int CallbackEnabled(int callBackId, IntPtr mainWindowHandle)
        {
            int retVal = 0;
            if (SaveComponentCommandIdPopUpParts == callBackId ||
                SaveComponentCommandIdPopUp == callBackId || SaveComponentCommandId == callBackId)
            {
                ModelDoc2 swModel = (ModelDoc2)SwApp.ActiveDoc;
                if (swModel != null)
                {
                    SelectionMgr swSelMgrNewItem = (SelectionMgr)swModel.SelectionManager;
                    // Index 1 is the first selected item, and mark -1 accepts it whatever
                    // selection mark it carries.
                    swSelectType_e type = (swSelectType_e)swSelMgrNewItem.GetSelectedObjectType2(1);
                    var selObj = swSelMgrNewItem.GetSelectedObject6(1, -1);
                    // With something selected, only a component counts; selecting a face, sketch
                    // or other type leaves the command disabled.
                    if (selObj != null)
                    {
                        if (type == swSelectType_e.swSelCOMPONENTS)
                        {
                            Component2 component = (Component2)selObj;
                            // A component with no backing file (blank path) has nothing to copy,
                            // so the command stays off.
                            if (!string.IsNullOrWhiteSpace(component.GetPathName()))
                            {
                                retVal = 1;
                            }
                        }
                    }
                    else
                    {
                        // With nothing selected the command targets the active document itself,
                        // which must already be saved to disk.
                        if (!string.IsNullOrWhiteSpace(swModel.GetPathName()))
                        {
                            retVal = 1;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// A component with no parent sits at the top level, so its containing document is taken to
        /// be the active one; isTopParent reports which case applied.
        /// </summary>
        private ModelDoc2 GetParentModelDocFromComponent(Component2 swComponent, out bool isTopParent)
        {
            ModelDoc2 retValue = null;
            Component2 parent = swComponent.GetParent();
            if (parent == null)
            {
                retValue = (ModelDoc2)SwApp.ActiveDoc;
                isTopParent = true;
            }
            else
            {
                retValue = (ModelDoc2)parent.GetModelDoc2();
                isTopParent = false;
            }
            return retValue;
        }

        public void SaveModelAs(ModelDoc2 assembly, SaveAsViewModel settings)
        {
            // Read before SaveAsSilent so the drawings can later be matched against the path the
            // assembly had before the save.
            string originalAssembly = assembly.GetPathName();
            string folder = Path.GetDirectoryName(settings.NewPath);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            assembly.SaveAsSilent(settings.NewPath, true);

            foreach (DrawingSaveAsModel item in settings.SelectedDrawings)
            {
                // Drawings are handled one at a time: copy, then re-point. The first failed
                // re-point throws, and later drawings are not processed.
                CreateCopyOfFile(item.OldDrawingPath, item.NewDrawingPath, true);

                if (!ReplaceReferenceDrawing(item.NewDrawingPath, originalAssembly,
                    settings.NewPath))
                {
                    throw new Exception(Localization.Strings.ChangeDrawingReferenceFailed);
                }
            }
        }

        public void SaveComponentAs(ModelDoc2 assembly, Component2 originalComponent, SaveAsViewModel settings)
        {
            // The "component" is the open assembly itself (paths equal ignoring case), so it is
            // saved through SolidWorks as in SaveModelAs rather than copied.
            if ((originalComponent.GetPathName()).Equals(assembly.GetPathName(), StringComparison.CurrentCultureIgnoreCase))
            {
                string originalAssembly = assembly.GetPathName();
                string folder = Path.GetDirectoryName(settings.NewPath);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                assembly.SaveAsSilent(settings.NewPath, true);

                foreach (DrawingSaveAsModel item in settings.SelectedDrawings)
                {
                    CreateCopyOfFile(item.OldDrawingPath, item.NewDrawingPath, true);

                    if (!ReplaceReferenceDrawing(item.NewDrawingPath, originalAssembly,
                        settings.NewPath))
                    {
                        throw new Exception(Localization.Strings.ChangeDrawingReferenceFailed);
                    }
                }
            }
            else
            {
                string originalDocument = GetComponentFile(originalComponent);
                if (!string.IsNullOrWhiteSpace(originalDocument))
                {
                    // A plain file copy, overwriting any existing target; the open SolidWorks
                    // document is not saved.
                    CreateCopyOfFile(originalDocument, settings.NewPath, true);

                    foreach (DrawingSaveAsModel item in settings.SelectedDrawings)
                    {
                        CreateCopyOfFile(item.OldDrawingPath, item.NewDrawingPath, true);

                        if (!ReplaceReferenceDrawing(item.NewDrawingPath, originalDocument,
                            settings.NewPath))
                        {
                            throw new Exception(Localization.Strings.ChangeDrawingReferenceFailed);
                        }
                    }

                    // None skips replacement. AllIstances passes true and OnlySelectedInstance
                    // passes false; a false result throws after the files and drawings were
                    // already written.
                    if (settings.ReplicationMode != ReplaceMode.None &&
                        !ReplaceComponentInAssembly(assembly, originalComponent, settings.NewPath,
                            settings.ReplicationMode == ReplaceMode.AllIstances))
                    {
                        throw new Exception(Localization.Strings.ComponentNotReplaced);
                    }
                }
                else
                {
                    throw new Exception(Localization.Strings.NoFileAttachedToComponent);
                }
            }
        }

        private bool IsReadOnlyFile(string fullPath)
        {
            // Bit test: true when the ReadOnly flag is present among the file's attributes.
            return ((File.GetAttributes(fullPath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);
        }

        private void RemoveReadOnlyAttribute(string fullPath)
        {
            FileAttributes attributes = File.GetAttributes(fullPath);
            attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
            File.SetAttributes(fullPath, attributes);
        }
        private void SetReadOnlyAttribute(string fullPath)
        {
            File.SetAttributes(fullPath, File.GetAttributes(fullPath) | FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Clears only the given bits, e.g. ReadOnly|Archive (1|32 = 33) with ReadOnly removed
        /// gives 32, leaving Archive intact.
        /// </summary>
        private FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
        {
            return attributes & ~attributesToRemove;
        }

        /// <summary>
        /// Opens the copied drawing with the Document Manager and swaps its reference from the
        /// original file to the new one. Returns true only when a matching reference was found and
        /// replaced. A failed open or no match returns false.
        /// </summary>
        private bool ReplaceReferenceDrawing(string newDrawing, string fileOrigineComponent, string newFileName)
        {
            bool retValue = false;
            object featureReferenceState = null;
            object entity_Reference = null;
            object referencedDocuments = null;
            SwDmDocumentOpenError opendocState = 0;
            ISwDMApplication4 swDocMgr = null;

            try
            {
                swDocMgr = Pelnelix.Lib.DM.AppUtility.Create();
                ISwDMDocument14 swDMDoc = null;
                try
                {
                    bool readOnlyFlag = false;
                    try
                    {
                        // The read-only flag is cleared so Save can write the drawing. The finally
                        // block below puts it back whether the method returns or throws.
                        if (IsReadOnlyFile(newDrawing))
                        {
                            readOnlyFlag = true;
                            RemoveReadOnlyAttribute(newDrawing);
                        }

                        swDMDoc = (ISwDMDocument14)swDocMgr.GetDocument(newDrawing,
                            SwDmDocumentType.swDmDocumentDrawing, false, out opendocState);

                        if (opendocState == SwDmDocumentOpenError.swDmDocumentOpenErrorNone)
                        {
                            string[] externalRefs = (string[])swDMDoc.GetAllExternalReferences4(swDocMgr.GetSearchOptionObject(), ref featureReferenceState,
                                ref entity_Reference, ref referencedDocuments);
                            // Exact full-path match first, ignoring case.
                            var foundPath = externalRefs.Where(x => x.Equals(fileOrigineComponent,
                                   StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                            if (foundPath != null)
                            {
                                swDMDoc.ReplaceReference(foundPath, newFileName);
                                swDMDoc.Save();
                                swDMDoc.CloseDoc();
                                retValue = true;
                                // Returning here still runs all three finally blocks: read-only is
                                // restored, then the document and the manager are released.
                                return retValue;
                            }
                            else
                            {
                                // Fallback on file name only, for a drawing whose stored reference
                                // points elsewhere. For example, a reference D:\Old\Bracket.sldprt
                                // matches the original C:\Work\Bracket.sldprt because both names
                                // are Bracket.sldprt.
                                foundPath = externalRefs.Where(x => Path.GetFileName(x).Equals(Path.GetFileName(fileOrigineComponent),
                                    StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                if (foundPath != null)
                                {
                                    swDMDoc.ReplaceReference(foundPath, newFileName);
                                    swDMDoc.Save();
                                    swDMDoc.CloseDoc();
                                    retValue = true;
                                }
                            }
                        }
                        return retValue;
                    }
                    finally
                    {
                        if (readOnlyFlag)
                        {
                            SetReadOnlyAttribute(newDrawing);
                        }
                    }
                }
                finally
                {
                    // COM objects are released innermost first: the document before the Document
                    // Manager that created it.
                    if (swDMDoc != null)
                    {
                        Marshal.ReleaseComObject(swDMDoc);
                        swDMDoc = null;
                    }
                }
            }
            finally
            {
                if (swDocMgr != null)
                {
                    Marshal.ReleaseComObject(swDocMgr);
                    swDocMgr = null;
                }
            }
        }

        private string GetComponentFile(Component2 componentToFind)
        {
            return componentToFind.GetPathName();
        }

        /// <summary>
        /// Creates the destination folder if needed, then copies. Overwrite is passed through, so a
        /// false value makes File.Copy throw when the target exists.
        /// </summary>
        private void CreateCopyOfFile(string fileOrigin, string fileDestination, bool overWrite)
        {
            string folder = Path.GetDirectoryName(fileDestination);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.Copy(fileOrigin, fileDestination, overWrite);
        }

        private string RemoveBar(string name)
        {
            if (name.LastIndexOf("/") == -1)
            {
                return name;
            }
            else
            {
                return name.Substring(name.LastIndexOf("/") + 1);
            }
        }

        public void SaveOption(FrameworkElement optionUIElement)
        {
        }

        public void DiscardOption(FrameworkElement optionUIElement)
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Records one use under feature id 0, the same id GetFeatureDescription maps to its text.
        /// </summary>
        private void IncrementStats()
        {
            //Inserisco l'utilizzo del comando nelle statistiche
            _Suite.IncrementUsageStats(Guid.Parse(COMPONENT_ID), 0, string.Empty, 1);
        }

        /// <summary>
        /// Only feature id 0 has a description; every other id yields an empty string.
        /// </summary>
        public string GetFeatureDescription(int featureId)
        {
            string retValue = string.Empty;
            if (featureId == 0)
            {
                retValue = Localization.Strings.SavedComponentAs;
            }
            return retValue;
        }

        public void LoginProcedureCompleted()
        {
        }

        public void LogoutProcedureCompleted()
        {
        }
        #endregion
    }
}
