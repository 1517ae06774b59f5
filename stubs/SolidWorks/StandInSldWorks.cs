// Stand-in for the SolidWorks application (the host program): an application object that opens
// stand-in XML documents (StandInFile), keeps them in a list, hands out their configurations,
// custom properties, components, sheets, views and feature tree, saves them back as XML and
// exports them as small text files. No geometry, no user interface.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.StandIn;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>The host application stand-in.</summary>
    public partial class SldWorksClass : MarshalByRefObject, SldWorks
    {
        private readonly List<SwDocument> documents = new List<SwDocument>();
        private SwDocument active;
        private readonly SwFrame frame;

        /// <param name="baseVersion">Base build, e.g. "27.0.0".</param>
        /// <param name="currentVersion">Current build, e.g. "27.3.0".</param>
        /// <param name="hotFixes">Installed hot fixes, may be empty.</param>
        public SldWorksClass(string baseVersion = "", string currentVersion = "", string hotFixes = "")
        {
            BaseVersion = baseVersion;
            CurrentVersion = currentVersion;
            HotFixes = hotFixes;
            frame = new SwFrame(this);
        }

        public string BaseVersion { get; set; }
        public string CurrentVersion { get; set; }
        public string HotFixes { get; set; }

        /// <summary>The answer SendMsgToUser2 gives (a swMessageBoxResult_e value), as the user would click it.</summary>
        public int MessageReply { get; set; }

        /// <summary>Messages shown through SendMsgToUser2.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The object and cookie given to SetAddinCallbackInfo2.</summary>
        public object AddinCallbacks { get; private set; }
        public int AddinCookie { get; private set; }

        /// <summary>True after ExitApp.</summary>
        public bool Exited { get; private set; }

        internal IList<SwDocument> Documents { get { return documents; } }

        public override object InitializeLifetimeService() { return null; }

        public object ActiveDoc { get { return active; } }
        public ModelDoc2 IActiveDoc2 { get { return active; } }

        /// <summary>Opens a stand-in document (or returns it when already open) and makes it active.
        /// Returns null and sets Errors to 2 when the file is missing or unreadable.</summary>
        public ModelDoc2 OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings)
        {
            var doc = Open(FileName, Configuration);
            Errors = doc == null ? 2 : 0;
            return doc;
        }

        /// <summary>A new open specification for the file, with the defaults of the host.</summary>
        public object GetOpenDocSpec(string FileName) { return new SwDocumentSpecification { FileName = FileName, Silent = true }; }

        /// <summary>Opens the document of the specification in its configuration (or sheet); the
        /// specification is kept on the document. Returns null when the file is missing or unreadable.</summary>
        public ModelDoc2 OpenDoc7(DocumentSpecification Specification)
        {
            var doc = Open(Specification.FileName, Specification.ConfigurationName);
            if (doc != null) doc.ActivateSheet(Specification.SheetName);
            if (doc != null) doc.OpenSpecification = Specification;
            return doc;
        }

        internal SwDocument Open(string fileName, string configuration = null)
        {
            var doc = Find(fileName);
            if (doc == null)
            {
                StandInFile file;
                try { file = StandInFile.Load(fileName); }
                catch (Exception) { return null; }
                doc = new SwDocument(this, file);
                // A requested configuration takes effect only when the file is first loaded, and
                // only if it exists. An already open document keeps its current configuration.
                if (!string.IsNullOrEmpty(configuration) && file.Configuration(configuration) != null) doc.ActiveConfigurationName = configuration;
                documents.Add(doc);
                DocumentLoadNotify2?.Invoke(doc.GetTitle(), doc.GetPathName());
                FileOpenPostNotify?.Invoke(doc.GetPathName());
            }
            Activate(doc);
            return doc;
        }

        /// <summary>Makes an open document the active one.</summary>
        public void ActivateDoc(ModelDoc2 doc) { Activate(doc as SwDocument); }

        private void Activate(SwDocument doc)
        {
            // Activating the document that is already active raises no change events.
            if (doc == active) return;
            active = doc;
            ActiveDocChangeNotify?.Invoke();
            ActiveModelDocChangeNotify?.Invoke();
        }

        private SwDocument Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // A full-path match is tried first, then a match on the file name alone. Two open
            // files with the same name in different folders resolve to the first one opened.
            return documents.FirstOrDefault(d => string.Equals(d.GetPathName(), Path.GetFullPath(name), StringComparison.OrdinalIgnoreCase))
                ?? documents.FirstOrDefault(d => string.Equals(d.GetTitle(), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Closes an open document (by path or title); its DestroyNotify2 is raised.</summary>
        public void CloseDoc(string Name)
        {
            var doc = Find(Name);
            if (doc == null) return;
            documents.Remove(doc);
            doc.RaiseDestroy();
            // When the active document is closed, the most recently opened one that remains
            // becomes active, or none if the list is empty.
            if (doc == active) Activate(documents.LastOrDefault());
        }

        public bool CloseAllDocuments(bool IncludeUnsaved)
        {
            foreach (var doc in documents.Where(d => IncludeUnsaved || !d.GetSaveFlag()).ToList()) CloseDoc(doc.GetPathName());
            return documents.Count == 0;
        }

        public void ExitApp()
        {
            CloseAllDocuments(true);
            // ExitApp only closes the documents and sets Exited. The real application shuts down,
            // and its object is then no longer usable.
            Exited = true;
        }

        public object Frame() { return frame; }
        public Frame IFrameObject() { return frame; }

        public void GetBuildNumbers2(out string BaseVersion, out string CurrentVersion, out string HotFixes)
        {
            BaseVersion = this.BaseVersion;
            CurrentVersion = this.CurrentVersion;
            HotFixes = this.HotFixes;
        }

        public object GetFirstDocument() { return documents.FirstOrDefault(); }

        public object GetOpenDocumentByName(string DocumentName) { return Find(DocumentName); }

        internal object NextDocument(SwDocument doc)
        {
            int i = documents.IndexOf(doc);
            return i >= 0 && i + 1 < documents.Count ? documents[i + 1] : null;
        }

        public int SendMsgToUser2(string Message, int Icon, int Buttons)
        {
            // No dialog is shown and Icon and Buttons are ignored. The reply is whatever
            // MessageReply was set to, rather than the user's click.
            Messages.Add(Message);
            return MessageReply;
        }

        public bool SetAddinCallbackInfo2(int ModuleHandle, object AddinCallbacks, int Cookie)
        {
            this.AddinCallbacks = AddinCallbacks;
            // The callbacks are only stored. The stub never invokes add-in callbacks, unlike
            // SolidWorks.
            AddinCookie = Cookie;
            return true;
        }

        /// <summary>Version history of a file on disk (the "history" entries of the stand-in document).</summary>
        public object VersionHistory(string FileName)
        {
            try { return StandInFile.Load(FileName).History; }
            catch (Exception) { return null; }
        }

        /// <summary>Raises OnIdleNotify, as the host does when it has nothing to do.</summary>
        public void RaiseIdle() { OnIdleNotify?.Invoke(); }

        public event DSldWorksEvents_ActiveDocChangeNotifyEventHandler ActiveDocChangeNotify;
        public event DSldWorksEvents_DocumentLoadNotify2EventHandler DocumentLoadNotify2;
        public event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;
        public event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;
        public event DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler ActiveModelDocChangeNotify;
        public event DSldWorksEvents_OnIdleNotifyEventHandler OnIdleNotify;
    }

    internal class SwFrame : MarshalByRefObject, Frame
    {
        private readonly SldWorksClass app;
        public SwFrame(SldWorksClass app) { this.app = app; }
        /// <summary>
        /// There is no window, so both handles are 0. SolidWorks returns the main window's handle.
        /// </summary>
        public int GetHWnd() { return 0; }
        public long GetHWndx64() { return 0; }
        public object ModelWindows { get { return app.Documents.Select(d => (object)new SwModelWindow(d)).ToArray(); } }
    }

    internal class SwModelWindow : MarshalByRefObject, ModelWindow
    {
        public SwModelWindow(ModelDoc2 doc) { ModelDoc = doc; }
        public ModelDoc2 ModelDoc { get; private set; }
    }

    /// <summary>An open document: part, assembly or drawing.</summary>
    public partial class SwDocument : MarshalByRefObject, ModelDoc2, PartDoc, AssemblyDoc, DrawingDoc, IDrawingDocSheetIndexer
    {
        private readonly SldWorksClass app;
        private readonly SwModelView view;
        private bool dirty;

        internal SwDocument(SldWorksClass app, StandInFile file)
        {
            this.app = app;
            File = file;
            ActiveConfigurationName = StandInFile.Name(file.ActiveConfiguration);
            ActiveSheetName = StandInFile.Name(file.ActiveSheet);
            view = new SwModelView();
            Selection = new SwSelectionMgr();
        }

        internal StandInFile File { get; private set; }
        internal string ActiveConfigurationName { get; set; }
        internal string ActiveSheetName { get; set; }
        internal SldWorksClass App { get { return app; } }
        internal SwSelectionMgr Selection { get; private set; }

        /// <summary>The specification the document was opened with through OpenDoc7, else null.</summary>
        public DocumentSpecification OpenSpecification { get; internal set; }

        public override object InitializeLifetimeService() { return null; }

        public new int GetType() { return File.Type; }
        public string GetPathName() { return File.Path; }
        public string GetTitle() { return Path.GetFileName(File.Path); }
        public bool GetSaveFlag() { return dirty; }
        internal void SetDirty() { dirty = true; }

        public ConfigurationManager ConfigurationManager { get { return new SwConfigurationManager(this); } }
        public ModelDocExtension Extension { get { return new SwExtension(this); } }

        public object FirstFeature() { return SwFeature.First(File.Root, this); }

        public object GetActiveConfiguration() { return GetConfigurationByName(ActiveConfigurationName); }

        public object GetConfigurationByName(string Name)
        {
            var c = File.Configuration(Name);
            return c == null ? null : new SwConfiguration(this, c);
        }

        public object GetConfigurationNames() { return File.Configurations.Select(StandInFile.Name).ToArray(); }

        public object GetFirstModelView() { return view; }
        public object GetNext() { return app.NextDocument(this); }
        public object SelectionManager { get { return Selection; } }
        public object VersionHistory() { return File.History; }

        /// <summary>Saves the document to its own file, raising the save notifications.</summary>
        public bool Save3(int Options, ref int Errors, ref int Warnings)
        {
            FileSaveNotify?.Invoke(File.Path);
            // Options are ignored and Warnings is left as passed. A write failure throws here
            // instead of giving false with an error code.
            File.Save();
            dirty = false;
            FileSavePostNotify?.Invoke(0, File.Path);
            Errors = 0;
            return true;
        }

        /// <summary>Saves to another document path, or exports to any other extension, without asking.</summary>
        public int SaveAsSilent(string NewName, bool SaveAsCopy)
        {
            try
            {
                if (!StandInFile.IsDocumentExtension(NewName) || SaveAsCopy)
                {
                    File.SaveOrExport(NewName, ActiveConfigurationName, GetType() == 3 ? ActiveSheetName : null);
                }
                else
                {
                    FileSaveAsNotify2?.Invoke(NewName);
                    File.Save(NewName);
                    dirty = false;
                    FileSavePostNotify?.Invoke(1, File.Path);
                }
                return 0;
            }
            catch (Exception) { return 1; }
        }

        internal void RaiseDestroy() { DestroyNotify2?.Invoke(0); }

        /// <summary>Opens a file this document refers to in the application, leaving the active document as it was; null when missing.</summary>
        internal SwDocument OpenReference(string reference, string configuration)
        {
            var path = File.Resolve(reference);
            var current = app.ActiveDoc as ModelDoc2;
            var result = path == null ? null : app.Open(path, configuration);
            // Re-activating the previous document undoes the activation that Open performs.
            app.ActivateDoc(current);
            return result;
        }

        /// <summary>The part's "body" elements of the given swBodyType_e kind ("solid" 0, "sheet" 1); null when none.</summary>
        public object GetBodies2(int BodyType, bool BVisibleOnly)
        {
            var bodies = File.Root.Elements("body")
                .Where(b => ((string)b.Attribute("kind") ?? "solid") == (BodyType == 1 ? "sheet" : "solid"))
                .Where(b => !BVisibleOnly || ((bool?)b.Attribute("visible") ?? true))
                .Select(b => (object)new SwBody(b)).ToArray();
            return bodies.Length == 0 ? null : bodies;
        }

        // AssemblyDoc
        public object GetComponents(bool ToplevelOnly)
        {
            var config = File.Configuration(ActiveConfigurationName);
            if (config == null) return null;
            var top = config.Elements("component").Select(c => new SwComponent(this, c, null)).ToList();
            if (ToplevelOnly) return top.Cast<object>().ToArray();
            var all = new List<object>();
            foreach (var c in top) c.Collect(all);
            return all.ToArray();
        }

        /// <summary>Points the components selected in the active document (all instances of their file
        /// in their assembly, or only them) at another file; false when nothing is selected or the file is missing.</summary>
        public bool ReplaceComponents2(string FileName, string ConfigName, bool ReplaceAllInstance, int UseConfigChoice, bool ReAttachMates)
        {
            var selection = (app.ActiveDoc as SwDocument)?.Selection;
            var selected = selection == null ? new List<SwComponent>() : Enumerable.Range(1, selection.GetSelectedObjectCount2(-1))
                .Select(i => selection.GetSelectedObject6(i, -1) as SwComponent).Where(c => c != null).ToList();
            if (selected.Count == 0 || !System.IO.File.Exists(FileName)) return false;
            foreach (var component in selected) component.ReplaceWith(FileName, ReplaceAllInstance);
            return true;
        }

        // DrawingDoc
        public object GetCurrentSheet() { return this[ActiveSheetName]; }
        public object GetSheetNames() { return File.Sheets.Select(StandInFile.Name).ToArray(); }
        public IDrawingDocSheetIndexer Sheet { get { return this; } }

        public Sheet this[string Name]
        {
            get { var s = File.Sheet(Name); return s == null ? null : new SwSheet(this, s); }
        }

        public event DocDestroyNotify2EventHandler DestroyNotify2;
        public event DocFileNameNotifyEventHandler FileSaveAsNotify2;
        public event DocFileNameNotifyEventHandler FileSaveNotify;
        public event DocFileSavePostNotifyEventHandler FileSavePostNotify;
        public event DocNotifyEventHandler FileSavePostCancelNotify;
        public event DocNotifyEventHandler NewSelectionNotify;
        public event DocNotifyEventHandler UserSelectionPostNotify;
        public event DocNotifyEventHandler ClearSelectionsNotify;
        public event DocNotifyEventHandler WeldmentCutListUpdatePostNotify;
        public event DocNotifyEventHandler ActiveConfigChangePostNotify;
        public event DocFileNameNotifyEventHandler FileDropNotify;
        public event DAssemblyDocEvents_ComponentStateChangeNotify2EventHandler ComponentStateChangeNotify2;
        public event DAssemblyDocEvents_ComponentNotifyEventHandler ComponentDisplayStateChangeNotify;
        public event DAssemblyDocEvents_ComponentNotifyEventHandler ComponentVisualPropertiesChangeNotify;

        internal void RaiseNewSelection() { NewSelectionNotify?.Invoke(); }
    }

    internal class SwModelView : MarshalByRefObject, ModelView
    {
        /// <summary>
        /// Each document has exactly one model view, so there is never a next view.
        /// </summary>
        public object GetNext() { return null; }
        public event DModelViewEvents_DestroyNotify2EventHandler DestroyNotify2;
        public event DModelViewEvents_RepaintNotifyEventHandler RepaintNotify;
    }

    internal class SwConfigurationManager : MarshalByRefObject, ConfigurationManager
    {
        private readonly SwDocument doc;
        public SwConfigurationManager(SwDocument doc) { this.doc = doc; }
        public Configuration ActiveConfiguration { get { return doc.GetActiveConfiguration() as Configuration; } }
    }

    internal class SwConfiguration : MarshalByRefObject, Configuration
    {
        private readonly SwDocument doc;
        private readonly XElement element;

        public SwConfiguration(SwDocument doc, XElement element) { this.doc = doc; this.element = element; }

        public string Name { get { return StandInFile.Name(element); } }
        public CustomPropertyManager CustomPropertyManager { get { return new SwCustomPropertyManager(doc, element); } }

        /// <summary>The root of the assembly structure: its children are this configuration's components.</summary>
        public object GetRootComponent3(bool Resolve) { return doc.GetType() == 2 ? new SwComponent(doc, element, null) : null; }
    }

    internal partial class SwExtension : MarshalByRefObject, ModelDocExtension
    {
        private readonly SwDocument doc;
        public SwExtension(SwDocument doc) { this.doc = doc; }

        /// <summary>Custom properties of a configuration, or of the file for an empty name.</summary>
        public CustomPropertyManager get_CustomPropertyManager(string ConfigName)
        {
            var owner = string.IsNullOrEmpty(ConfigName) ? doc.File.Root : doc.File.Configuration(ConfigName);
            return owner == null ? null : new SwCustomPropertyManager(doc, owner);
        }

        /// <summary>No geometry: there is nothing to weigh, so no values and the no-body status.</summary>
        public object GetMassProperties(int Accuracy, ref int Status)
        {
            Status = 2;
            return null;
        }

        /// <summary>Read from the document's "rebuild" attribute (bits of swModelRebuildStatus_e), 0 when absent.</summary>
        public int NeedsRebuild2 { get { return (int?)doc.File.Root.Attribute("rebuild") ?? 0; } }
    }

    internal class SwCustomPropertyManager : MarshalByRefObject, CustomPropertyManager
    {
        private readonly SwDocument doc;
        private readonly StandInProperties props;

        public SwCustomPropertyManager(SwDocument doc, XElement owner) { this.doc = doc; props = new StandInProperties(owner); }

        // Return codes follow swCustomInfoAddResult_e / swCustomInfoGetResult_e / swCustomInfoSetResult_e.
        public int Add3(string FieldName, int FieldType, string FieldValue, int OverwriteExisting)
        {
            var p = props.Find(FieldName);
            if (p != null)
            {
                if (OverwriteExisting == 0) return 1;
                if (OverwriteExisting == 2)
                {
                    if (props.TypeOf(p) != FieldType) return 2;
                    p.SetAttributeValue("value", FieldValue ?? "");
                    doc.SetDirty();
                    return 0;
                }
                props.Delete(FieldName);
            }
            if (!StandInProperties.Fits(FieldType, FieldValue)) return 3;
            props.Add(FieldName, FieldType, FieldValue);
            doc.SetDirty();
            return 0;
        }

        public int Get5(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut, out bool WasResolved)
        {
            var p = props.Find(FieldName);
            ValOut = p == null ? "" : props.Value(p);
            ResolvedValOut = ValOut;
            WasResolved = p != null;
            // UseCached is ignored. Values hold no expressions, so the resolved value is always
            // the stored one, whereas SolidWorks evaluates linked and equation values.
            return p == null ? 2 : 1;
        }

        public int GetAll2(ref object PropNames, ref object PropTypes, ref object PropValues, ref object Resolved)
        {
            var list = props.Names.Select(props.Find).ToList();
            PropNames = list.Select(p => (string)p.Attribute("name")).ToArray();
            PropTypes = list.Select(props.TypeOf).ToArray();
            PropValues = list.Select(props.Value).ToArray();
            // Resolved is given the same array as PropValues, not a copy.
            Resolved = PropValues;
            return list.Count;
        }

        public object GetNames() { var n = props.Names; return n.Length == 0 ? null : n; }

        public int Set2(string FieldName, string FieldValue)
        {
            int result = props.Set(FieldName, FieldValue);
            if (result == 0) doc.SetDirty();
            return result;
        }
    }

    /// <summary>A feature of the tree ("feature" elements; nested ones are sub-features).</summary>
    internal class SwFeature : MarshalByRefObject, Feature
    {
        private readonly XElement element;
        private readonly SwDocument doc;

        private SwFeature(XElement element, SwDocument doc) { this.element = element; this.doc = doc; }

        internal static SwFeature First(XElement parent, SwDocument doc)
        {
            var e = parent?.Element("feature");
            return e == null ? null : new SwFeature(e, doc);
        }

        private object Next()
        {
            var e = element.ElementsAfterSelf("feature").FirstOrDefault();
            return e == null ? null : new SwFeature(e, doc);
        }

        /// <summary>
        /// The feature tree here has no parent or child links; both calls give null, whereas
        /// SolidWorks returns the related features.
        /// </summary>
        public object GetChildren() { return null; }
        public object GetParents() { return null; }
        public object GetFirstSubFeature() { return First(element, doc); }
        // A top-level feature has a next feature, a sub-feature a next sub-feature.
        private bool IsTopLevel { get { return element.Parent?.Name != "feature"; } }
        public object GetNextFeature() { return IsTopLevel ? Next() : null; }
        public object GetNextSubFeature() { return IsTopLevel ? null : Next(); }
        /// <summary>
        /// The feature itself is returned. SolidWorks returns the type-specific feature object
        /// instead.
        /// </summary>
        public object GetSpecificFeature2() { return this; }
        public string GetTypeName2() { return (string)element.Attribute("type") ?? ""; }

        /// <summary>Suppression per configuration ("suppressed" lists the configurations, comma separated).</summary>
        public object IsSuppressed2(int Config_opt, object Config_names)
        {
            var suppressedIn = ((string)element.Attribute("suppressed") ?? "").Split(',').Select(s => s.Trim()).ToList();
            IEnumerable<string> names;
            if (Config_opt == 3 && Config_names is Array given) names = given.Cast<object>().Select(o => o as string);
            else if (Config_opt == 2) names = doc.File.Configurations.Select(StandInFile.Name);
            else names = new[] { doc.ActiveConfigurationName };
            return names.Select(n => suppressedIn.Contains(n, StringComparer.OrdinalIgnoreCase)).ToArray();
        }

        public override bool Equals(object obj) { return obj is SwFeature f && f.element == element; }
        public override int GetHashCode() { return element.GetHashCode(); }
    }

    /// <summary>A component of an assembly configuration ("component" elements).</summary>
    internal class SwComponent : MarshalByRefObject, Component2
    {
        private readonly SwDocument owner;
        private readonly XElement element;
        private readonly SwComponent parent;

        public SwComponent(SwDocument owner, XElement element, SwComponent parent) { this.owner = owner; this.element = element; this.parent = parent; }

        /// <summary>
        /// A configuration element stands for the root component of the assembly; its children are
        /// that configuration's components.
        /// </summary>
        private bool IsRoot { get { return element.Name == "configuration"; } }

        public bool ExcludeFromBOM { get { return (bool?)element.Attribute("excludeFromBOM") ?? false; } }
        public string ReferencedConfiguration { get { return (string)element.Attribute(IsRoot ? "name" : "configuration") ?? ""; } }
        public string GetPathName() { return IsRoot ? owner.GetPathName() : owner.File.Resolve((string)element.Attribute("path")) ?? (string)element.Attribute("path"); }
        public bool IsEnvelope() { return (bool?)element.Attribute("envelope") ?? false; }

        /// <summary>swComponentSuppressionState_e: 0 suppressed, 2 fully resolved.</summary>
        public int GetSuppression2() { return (bool?)element.Attribute("suppressed") == true ? 0 : 2; }

        public Component2 GetParent() { return parent; }

        /// <summary>Selects the component in the active document.</summary>
        public bool Select4(bool Append, SelectData Data, bool ShowPopup)
        {
            var selection = (owner.App.ActiveDoc as SwDocument)?.Selection;
            if (selection == null) return false;
            if (!Append) selection.Clear();
            // Data and ShowPopup are ignored, and no selection notification is raised.
            selection.Select(this, 8);
            return true;
        }

        /// <summary>Points this component (or every component of the same file in its document) at another file.</summary>
        internal void ReplaceWith(string path, bool allInstances)
        {
            string old = (string)element.Attribute("path");
            var targets = allInstances
                ? owner.File.Root.Descendants("component").Where(c => string.Equals((string)c.Attribute("path"), old, StringComparison.OrdinalIgnoreCase)).ToList()
                : new List<XElement> { element };
            foreach (var target in targets) target.SetAttributeValue("path", path);
            owner.SetDirty();
        }
        /// <summary>The component's "mate" elements, each with its number of mated entities.</summary>
        public object GetMates() { var m = element.Elements("mate").Select(e => (object)new SwMate(e)).ToArray(); return m.Length == 0 ? null : m; }

        /// <summary>The referenced document, opened in the application; null when suppressed or missing.</summary>
        public object GetModelDoc2()
        {
            if (IsRoot) return owner;
            if (GetSuppression2() == 0) return null;
            return owner.OpenReference((string)element.Attribute("path"), ReferencedConfiguration);
        }

        public object GetModelDoc() { return GetModelDoc2(); }

        public Feature FirstFeature() { var doc = GetModelDoc2() as SwDocument; return doc == null ? null : SwFeature.First(doc.File.Root, doc); }

        public object GetChildren()
        {
            if (IsRoot) return element.Elements("component").Select(c => (object)new SwComponent(owner, c, this)).ToArray();
            var doc = GetModelDoc2() as SwDocument;
            // Children come from the referenced assembly's named configuration, or from its active
            // configuration when that name is missing. Opening them loads the file into the
            // application.
            var config = doc?.GetType() == 2 ? doc.File.Configuration(ReferencedConfiguration) ?? doc.File.ActiveConfiguration : null;
            return config == null ? new object[0] : config.Elements("component").Select(c => (object)new SwComponent(doc, c, this)).ToArray();
        }

        internal void Collect(List<object> all)
        {
            all.Add(this);
            // GetChildren of a non-root component always returns an object array, so this cast
            // holds. Recursion goes depth-first, with each parent added before its children.
            foreach (SwComponent child in (object[])GetChildren()) child.Collect(all);
        }

        public override bool Equals(object obj) { return obj is SwComponent c && c.element == element && Equals(c.parent, parent); }
        public override int GetHashCode() { return element.GetHashCode(); }
    }

    internal class SwMate : MarshalByRefObject, Mate2
    {
        private readonly XElement element;
        public SwMate(XElement element) { this.element = element; }
        public int GetMateEntityCount() { return (int?)element.Attribute("entities") ?? 0; }
        /// <summary>
        /// Mate entities carry no data; there are only as many placeholder objects as the
        /// "entities" count.
        /// </summary>
        public MateEntity2 MateEntity(int Index) { return Index >= 0 && Index < GetMateEntityCount() ? new SwMateEntity() : null; }
    }

    internal class SwMateEntity : MarshalByRefObject, MateEntity2 { }

    internal class SwBody : MarshalByRefObject, Body2
    {
        private readonly XElement element;
        public SwBody(XElement element) { this.element = element; }
        public bool IsSheetMetal() { return (bool?)element.Attribute("sheetMetal") ?? false; }
    }

    internal class SwSheet : MarshalByRefObject, Sheet
    {
        private readonly SwDocument doc;
        private readonly XElement element;
        public SwSheet(SwDocument doc, XElement element) { this.doc = doc; this.element = element; }
        public string GetName() { return StandInFile.Name(element); }
        public object GetViews() { return element.Elements("view").Select(v => (object)new SwView(doc, v)).ToArray(); }
    }

    internal class SwView : MarshalByRefObject, View
    {
        private readonly SwDocument doc;
        private readonly XElement element;
        public SwView(SwDocument doc, XElement element) { this.doc = doc; this.element = element; }
        public string Name { get { return StandInFile.Name(element); } }
        public string ReferencedConfiguration { get { return (string)element.Attribute("configuration") ?? ""; } }

        /// <summary>The document shown in the view, opened in the application; null when missing.</summary>
        public ModelDoc2 ReferencedDocument { get { return doc.OpenReference((string)element.Attribute("document"), ReferencedConfiguration); } }
    }

    /// <summary>The user's selection: the stand-in's user selects through Select.</summary>
    public class SwSelectionMgr : MarshalByRefObject, SelectionMgr
    {
        private readonly List<KeyValuePair<object, int>> items = new List<KeyValuePair<object, int>>();

        /// <summary>Adds an object of the given swSelectType_e value to the selection.</summary>
        public void Select(object obj, int type) { items.Add(new KeyValuePair<object, int>(obj, type)); }

        public void Clear() { items.Clear(); }

        private object At(int index) { return index >= 1 && index <= items.Count ? items[index - 1].Key : null; }

        public object GetSelectedObject6(int Index, int Mark) { return At(Index); }
        public int GetSelectedObjectCount2(int Mark) { return items.Count; }
        public Component2 GetSelectedObjectsComponent3(int Index, int Mark) { return At(Index) as Component2; }
        public View GetSelectedObjectsDrawingView2(int Index, int Mark) { return At(Index) as View; }
        public int GetSelectedObjectType2(int Index) { return Index >= 1 && Index <= items.Count ? items[Index - 1].Value : 0; }
        public int GetSelectedObjectType3(int Index, int Mark) { return GetSelectedObjectType2(Index); }
    }

    /// <summary>The options a document is opened with (GetOpenDocSpec, OpenDoc7).</summary>
    public class SwDocumentSpecification : MarshalByRefObject, DocumentSpecification
    {
        public bool AutoMissingConfig { get; set; }
        public bool AutoRepair { get; set; }
        public object ComponentList { get; set; }
        public string ConfigurationName { get; set; }
        public bool CriticalDataRepair { get; set; }
        public bool DetailingMode { get; set; }
        public string DisplayState { get; set; }
        public int DocumentType { get; set; }
        public string FileName { get; set; }
        public bool IgnoreHiddenComponents { get; set; }
        public bool InteractiveAdvancedOpen { get; set; }
        public bool InteractiveComponentSelection { get; set; }
        public bool LightWeight { get; set; }
        public bool LoadExternalReferencesInMemory { get; set; }
        public bool LoadModel { get; set; }
        public bool Query { get; set; }
        public bool ReadOnly { get; set; }
        public bool Selective { get; set; }
        public string SheetName { get; set; }
        public bool Silent { get; set; }
        public bool UseLightWeightDefault { get; set; }
        public bool UseSpeedPak { get; set; }
        public bool ViewOnly { get; set; }
    }
}
