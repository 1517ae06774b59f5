// Stand-in for the SolidWorks Document Manager application: reads and writes the same stand-in XML
// documents as the host stand-in (StandInFile). Tests and tries construct SwDMApplicationClass
// directly; the class factory (SwDMClassFactoryClass) refuses every licence key.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.StandIn;

namespace SolidWorks.Interop.swdocumentmgr
{
    /// <summary>The Document Manager application stand-in.</summary>
    public class SwDMApplicationClass : MarshalByRefObject, ISwDMApplication4
    {
        public override object InitializeLifetimeService() { return null; }

        /// <summary>Opens a stand-in document. The type must match the file's own type unless it is unknown.</summary>
        public ISwDMDocument GetDocument(string FullPathName, SwDmDocumentType docType, bool allowReadOnly, out SwDmDocumentOpenError result)
        {
            if (!File.Exists(FullPathName)) { result = SwDmDocumentOpenError.swDmDocumentOpenErrorFileNotFound; return null; }
            StandInFile file;
            try { file = StandInFile.Load(FullPathName); }
            catch (Exception) { result = SwDmDocumentOpenError.swDmDocumentOpenErrorNonSW; return null; }
            if (docType != SwDmDocumentType.swDmDocumentUnknown && (int)docType != file.Type) { result = SwDmDocumentOpenError.swDmDocumentOpenErrorFail; return null; }
            if (!allowReadOnly && new FileInfo(FullPathName).IsReadOnly) { result = SwDmDocumentOpenError.swDmDocumentOpenErrorFileReadOnly; return null; }
            result = SwDmDocumentOpenError.swDmDocumentOpenErrorNone;
            return new DMDocument(this, file);
        }

        public SwDMSearchOption GetSearchOptionObject() { return new DMSearchOption(); }
    }

    internal class DMSearchOption : MarshalByRefObject, SwDMSearchOption
    {
        public List<string> Paths { get; } = new List<string>();
        public void AddSearchPath(string newPath) { Paths.Add(newPath); }
        /// <summary>
        /// SearchFilters is stored but never read. GetAllExternalReferences4 searches only the
        /// document's folder and the paths added here, whereas the Document Manager uses the
        /// filters to choose where to look.
        /// </summary>
        public int SearchFilters { get; set; }
    }

    internal class DMDocument : MarshalByRefObject, ISwDMDocument19, SwDMDocument17
    {
        private readonly SwDMApplicationClass app;
        private readonly StandInFile file;
        private readonly StandInProperties props;
        private readonly List<string[]> pendingChanges = new List<string[]>();
        private bool referencesRead;

        public DMDocument(SwDMApplicationClass app, StandInFile file)
        {
            this.app = app;
            this.file = file;
            props = new StandInProperties(file.Root);
        }

        public override object InitializeLifetimeService() { return null; }

        internal StandInFile File { get { return file; } }

        public object Application { get { return app; } }
        public string FullName { get { return file.Path; } }
        /// <summary>
        /// CloseDoc does nothing in this stub, so the document stays readable and writable
        /// afterwards; the Document Manager closes the document and releases the file.
        /// </summary>
        public void CloseDoc() { }
        public ISwDMConfigurationMgr ConfigurationManager { get { return new DMConfigurationMgr(this); } }
        public int GetVersion() { return file.Version; }

        public bool AddCustomProperty(string FieldName, SwDmCustomInfoType FieldType, string FieldValue) { return props.Add(FieldName, (int)FieldType, FieldValue); }
        public bool DeleteCustomProperty(string FieldName) { return props.Delete(FieldName); }
        public string GetCustomProperty2(string FieldName, out SwDmCustomInfoType FieldType) { return DMProperties.Get(props, FieldName, out FieldType); }
        public object GetCustomPropertyNames() { var n = props.Names; return n.Length == 0 ? null : n; }
        public bool SetCustomProperty(string FieldName, string FieldValue) { return DMProperties.Set(props, FieldName, FieldValue); }

        public string GetCustomPropertyValues(string FieldName, ref SwDmCustomInfoType FieldType, ref string LinkedTo)
        {
            LinkedTo = "";
            return DMProperties.Get(props, FieldName, out FieldType);
        }

        public string GetActiveSheetName() { return StandInFile.Name(file.ActiveSheet); }
        public object GetSheetNames() { return file.Sheets.Select(StandInFile.Name).ToArray(); }
        public object GetSheets() { return file.Sheets.Select(s => (object)new DMSheet(this, s)).ToArray(); }
        public object GetViews() { return file.Sheets.SelectMany(s => s.Elements("view")).Select(v => (object)new DMView(v)).ToArray(); }

        /// <summary>References with their status (SwDmReferenceStatus[]), virtual flags (bool[]) and file times (int[]).</summary>
        public object GetAllExternalReferences4(SwDMSearchOption pSearchOption, ref object BrokenRefVar, ref object IsVirtual, ref object TimeStamp)
        {
            var folders = (pSearchOption as DMSearchOption)?.Paths;
            // Setting this flag is what lets ReplaceReference record changes on this document.
            referencesRead = true;
            var refs = file.References;
            var found = refs.Select(r => file.Resolve(r, folders)).ToArray();
            BrokenRefVar = found.Select(f => f == null ? SwDmReferenceStatus.swDmReferenceStatus_Broken : SwDmReferenceStatus.swDmReferenceStatus_None).ToArray();
            // Every reference is reported as non-virtual; the stub has no virtual components,
            // unlike SolidWorks.
            IsVirtual = refs.Select(r => false).ToArray();
            TimeStamp = found.Select(f => f == null ? 0 : (int)(System.IO.File.GetLastWriteTimeUtc(f) - new DateTime(1970, 1, 1)).TotalSeconds).ToArray();
            // A broken reference is returned as written, and a found one as its resolved full
            // path. For example, "sub\a.sldprt" that exists becomes its absolute path, while a
            // missing one keeps "sub\a.sldprt".
            return refs.Select((r, i) => found[i] ?? r).ToArray();
        }

        object ISwDMDocument19.GetAllExternalReferences4(SwDMSearchOption pSearchOption, out object BrokenRefVar, out object IsVirtual, out object TimeStamp)
        {
            BrokenRefVar = IsVirtual = TimeStamp = null;
            return GetAllExternalReferences4(pSearchOption, ref BrokenRefVar, ref IsVirtual, ref TimeStamp);
        }

        /// <summary>Pairs of references replaced and saved so far ("changedReference" elements).</summary>
        public void GetChangedReferences(ref object OldReferences, ref object NewReferences)
        {
            var changes = file.Root.Elements("changedReference").ToList();
            OldReferences = changes.Select(c => (string)c.Attribute("old")).ToArray();
            NewReferences = changes.Select(c => (string)c.Attribute("new")).ToArray();
        }

        /// <summary>Writes the document's references as first stored (before any replacement) as XML: one swFile
        /// element with an swPath per reference.</summary>
        public void GetXmlStream(string FileName, ref SwDmXmlDataError Error)
        {
            try
            {
                var changes = file.Root.Elements("changedReference").ToList();
                Func<string, string> original = r =>
                {
                    for (int i = 0; i < changes.Count; i++)
                    {
                        // Follows the chain of replacements backwards, one hop per pass. For
                        // example, a→b then b→c turns "c" into "b" and then into "a". The loop is
                        // bounded by the number of changes.
                        var back = changes.LastOrDefault(c => string.Equals((string)c.Attribute("new"), r, StringComparison.OrdinalIgnoreCase));
                        if (back == null) break;
                        r = (string)back.Attribute("old");
                    }
                    return r;
                };
                new XDocument(new XElement("swXmlStream", file.References.Select(r => new XElement("swFile", new XAttribute("swPath", original(r)))))).Save(FileName);
                Error = SwDmXmlDataError.swDmXmlDataErrorNone;
            }
            catch (Exception) { Error = SwDmXmlDataError.swDmXmlDataErrorFail; }
        }

        /// <summary>Replaces a reference; it is written by Save. As in SolidWorks, nothing is replaced unless
        /// GetAllExternalReferences4 was called on this document first.</summary>
        public void ReplaceReference(string CurrentReferenceName, string NewReferenceName)
        {
            if (referencesRead) pendingChanges.Add(new[] { CurrentReferenceName, NewReferenceName });
        }

        public SwDmDocumentSaveError Save()
        {
            try
            {
                // Each pending replacement is both applied and logged as a changedReference
                // element, so GetChangedReferences and GetXmlStream can see it after the save.
                foreach (var change in pendingChanges)
                {
                    file.ReplaceReference(change[0], change[1]);
                    file.Root.Add(new XElement("changedReference", new XAttribute("old", change[0]), new XAttribute("new", change[1])));
                }
                pendingChanges.Clear();
                file.Save();
                return SwDmDocumentSaveError.swDmDocumentSaveErrorNone;
            }
            catch (UnauthorizedAccessException) { return SwDmDocumentSaveError.swDmDocumentSaveErrorReadOnly; }
            catch (Exception) { return SwDmDocumentSaveError.swDmDocumentSaveErrorFail; }
        }
    }

    internal static class DMProperties
    {
        /// <summary>Value of a property, or null with the unknown type when there is none.</summary>
        public static string Get(StandInProperties props, string name, out SwDmCustomInfoType type)
        {
            var p = props.Find(name);
            type = p == null ? SwDmCustomInfoType.swDmCustomInfoUnknown : (SwDmCustomInfoType)props.TypeOf(p);
            return p == null ? null : props.Value(p);
        }

        /// <summary>Sets an existing property; false when it is missing or the value does not fit its type.</summary>
        public static bool Set(StandInProperties props, string name, string value)
        {
            return props.Set(name, value) == 0;
        }

        public static object Image(byte[] data, out SwDmPreviewError result)
        {
            result = data == null ? SwDmPreviewError.swDmPreviewErrorNoPreview : SwDmPreviewError.swDmPreviewErrorNone;
            return data == null ? null : new Bitmap(new MemoryStream(data));
        }
    }

    internal class DMConfigurationMgr : MarshalByRefObject, ISwDMConfigurationMgr
    {
        private readonly DMDocument doc;
        public DMConfigurationMgr(DMDocument doc) { this.doc = doc; }
        public string GetActiveConfigurationName() { return StandInFile.Name(doc.File.ActiveConfiguration) ?? ""; }
        public object GetConfigurationByName(string ConfigName) { var c = doc.File.Configuration(ConfigName); return c == null ? null : new DMConfiguration(doc, c); }
        public int GetConfigurationCount() { return doc.File.Configurations.Count(); }
        public object GetConfigurationNames() { return doc.File.Configurations.Select(StandInFile.Name).ToArray(); }
    }

    internal class DMConfiguration : MarshalByRefObject, ISwDMConfiguration14
    {
        private readonly DMDocument doc;
        private readonly XElement element;
        private readonly StandInProperties props;

        public DMConfiguration(DMDocument doc, XElement element) { this.doc = doc; this.element = element; props = new StandInProperties(element); }

        public object GetComponents() { return element.Elements("component").Select(c => (object)new DMComponent(doc, c)).ToArray(); }

        public bool AddCustomProperty(string FieldName, SwDmCustomInfoType FieldType, string FieldValue) { return props.Add(FieldName, (int)FieldType, FieldValue); }
        public bool DeleteCustomProperty(string FieldName) { return props.Delete(FieldName); }
        public string GetCustomProperty2(string FieldName, out SwDmCustomInfoType FieldType) { return DMProperties.Get(props, FieldName, out FieldType); }
        public object GetCustomPropertyNames() { var n = props.Names; return n.Length == 0 ? null : n; }
        public bool SetCustomProperty(string FieldName, string FieldValue) { return DMProperties.Set(props, FieldName, FieldValue); }

        public void GetAllCustomPropertyNamesAndValues(out object Names, out object Types, out object LinkedTo, out object Values)
        {
            var list = props.Names.Select(props.Find).ToList();
            Names = list.Select(p => (string)p.Attribute("name")).ToArray();
            Types = list.Select(p => (SwDmCustomInfoType)props.TypeOf(p)).ToArray();
            LinkedTo = list.Select(p => "").ToArray();
            Values = list.Select(props.Value).ToArray();
        }

        /// <summary>The configuration's "preview" element (base64 PNG) as an image.</summary>
        public object GetPreviewBitmap(out SwDmPreviewError result) { return DMProperties.Image(StandInFile.Preview(element), out result); }
        public object GetPreviewPNGBitmap(out SwDmPreviewError result) { return DMProperties.Image(StandInFile.Preview(element), out result); }

        /// <summary>Names of the configuration's "displayState" elements.</summary>
        public object GetDisplayStates() { return element.Elements("displayState").Select(StandInFile.Name).ToArray(); }
    }

    internal class DMComponent : MarshalByRefObject, ISwDMComponent9
    {
        private readonly DMDocument doc;
        private readonly XElement element;
        public DMComponent(DMDocument doc, XElement element) { this.doc = doc; this.element = element; }

        public string ConfigurationName { get { return (string)element.Attribute("configuration") ?? ""; } }
        public int ExcludeFromBOM { get { return (bool?)element.Attribute("excludeFromBOM") == true ? 1 : 0; } }
        public bool IsEnvelope() { return (bool?)element.Attribute("envelope") ?? false; }
        public bool IsSuppressed() { return (bool?)element.Attribute("suppressed") ?? false; }

        public object GetDocument(bool AllowReadOnly, ref SwDmDocumentOpenError Error)
        {
            var path = doc.File.Resolve((string)element.Attribute("path"));
            if (path == null) { Error = SwDmDocumentOpenError.swDmDocumentOpenErrorFileNotFound; return null; }
            return ((SwDMApplicationClass)doc.Application).GetDocument(path, SwDmDocumentType.swDmDocumentUnknown, AllowReadOnly, out Error);
        }
    }

    internal class DMSheet : MarshalByRefObject, ISwDMSheet4
    {
        private readonly DMDocument doc;
        private readonly XElement element;
        public DMSheet(DMDocument doc, XElement element) { this.doc = doc; this.element = element; }
        public string Name { get { return StandInFile.Name(element); } }
        public object GetViews() { return element.Elements("view").Select(v => (object)new DMView(v)).ToArray(); }
        public object GetPreviewPNGBitmap(out SwDmPreviewError result) { return DMProperties.Image(StandInFile.Preview(element), out result); }
    }

    internal class DMView : MarshalByRefObject, ISwDMView2
    {
        private readonly XElement element;
        public DMView(XElement element) { this.element = element; }
        public string ReferencedConfiguration { get { return (string)element.Attribute("configuration") ?? ""; } }
        public string ReferencedDocument { get { return (string)element.Attribute("document") ?? ""; } }
    }
}
