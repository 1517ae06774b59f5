using Pelnelix.Lib.DM;
using Pelnelix.Lib.DM.ExtensionMethods;
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swdocumentmgr;
using SWSuite.LauncherComponent.Extensions;
using SWSuite.LauncherComponent.Locale;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace SWSuite.LauncherComponent.Model
{
    /// <summary>
    /// A SolidWorks file shown by the launcher: its configurations or sheets, display states, preview
    /// and references are read through the Document Manager; it is opened in SolidWorks with
    /// OpenDocumentSpecifications.
    /// </summary>
    public class SolidWorksFile : INotifyPropertyChanged
    {
        private readonly ISwDMApplication4 _DMApp;
        private List<SolidWorksFileReference> _References;

        public SolidWorksFile(string fullPath) : this(fullPath, Pelnelix.Lib.DM.AppUtility.Create())
        {
        }

        /// <summary>
        /// Reads the file through the given Document Manager application, which is null when its
        /// licence is refused; the file then cannot be read and this throws.
        /// </summary>
        public SolidWorksFile(string fullPath, ISwDMApplication4 dmApp)
        {
            _DMApp = dmApp;
            FullPath = fullPath;
            SwDocType = Pelnelix.Lib.SW.AppUtility.GetDocTypeFromFileName(fullPath);
            IsReadOnly = new FileInfo(fullPath).IsReadOnly;
            ConfigurationNames = new List<string>();
            SheetNames = new List<string>();
            DisplayStates = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);

            ISwDMDocument17 doc = OpenDMDocument(true);
            try
            {
                if (IsPartOrAssembly)
                {
                    ConfigurationNames = DocUtility.GetConfigurationNames(doc);
                    foreach (string name in ConfigurationNames)
                    {
                        var conf = doc.ConfigurationManager.GetConfigurationByName(name) as ISwDMConfiguration10;
                        DisplayStates[name] = ((conf?.GetDisplayStates() as string[]) ?? new string[0]).ToList();
                    }
                }
                else if (SwDocType == swDocumentTypes_e.swDocDRAWING)
                {
                    SheetNames = ((doc.GetSheetNames() as string[]) ?? new string[0]).ToList();
                }
                LoadPreview(doc, null);
            }
            finally
            {
                doc.CloseDoc();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string FullPath { get; private set; }
        public string FileName { get { return Path.GetFileName(FullPath); } }
        public swDocumentTypes_e SwDocType { get; private set; }
        public bool IsPartOrAssembly
        {
            get { return SwDocType == swDocumentTypes_e.swDocPART || SwDocType == swDocumentTypes_e.swDocASSEMBLY; }
        }
        public bool IsReadOnly { get; private set; }
        public List<string> ConfigurationNames { get; private set; }
        public List<string> SheetNames { get; private set; }

        /// <summary>The display states of each configuration, by configuration name.</summary>
        public Dictionary<string, List<string>> DisplayStates { get; private set; }

        /// <summary>
        /// The preview of the current configuration or sheet; when the file holds none, the
        /// SolidWorks image, with PreviewIsNull set.
        /// </summary>
        public Bitmap CurrentPreview { get; private set; }
        public bool PreviewIsNull { get; private set; }

        /// <summary>Options used by Open; set by the launcher window before opening.</summary>
        public NMSWDocumentSpecification OpenDocumentSpecifications { get; set; }

        /// <summary>The external references, read when first asked and again after a replacement.</summary>
        public List<SolidWorksFileReference> References
        {
            get
            {
                if (_References == null)
                {
                    _References = ReadReferences();
                }
                return _References;
            }
        }

        /// <summary>Shows the preview of the named configuration (or sheet of a drawing).</summary>
        public void ChangeCurrentPreview(string name)
        {
            ISwDMDocument17 doc = OpenDMDocument(true);
            try
            {
                LoadPreview(doc, name);
            }
            finally
            {
                doc.CloseDoc();
            }
            OnPropertyChanged("CurrentPreview");
            OnPropertyChanged("PreviewIsNull");
        }

        /// <summary>
        /// Starts the chosen SolidWorks version, or the highest installed one, or attaches to the
        /// running SolidWorks, and opens the file there with OpenDocumentSpecifications.
        /// </summary>
        public void Open(int? swVersion)
        {
            int version = swVersion ?? SolidWorksProcessUtility.GetAllSolidworksMajorVersionInstalled().OrderByDescending(x => x).First();
            Process process = SolidWorksProcessUtility.AttachOrStartSolidWorksProcess(version, false, out bool startNew);
            SldWorks swApp = SolidWorksProcessUtility.RetriveComObject(process.Id);
            if (swApp == null)
            {
                throw new Exception(Strings.ErrorRetrivingSolidWorksInstance);
            }
            OpenIn(swApp, version);
        }

        /// <summary>Opens the file in the running SolidWorks (starting one when none runs) and brings its window to the front.</summary>
        public void OpenJumpingToSolidWorks()
        {
            Open(null);
            Process process = SolidWorksProcessUtility.GetSolidWorksProcesses().FirstOrDefault();
            if (process != null)
            {
                SetForegroundWindow(process.MainWindowHandle);
            }
        }

        /// <summary>
        /// Opens the file in the given SolidWorks, whose major version is given as the release year
        /// (2020): the specification's options are copied onto the host's own open specification.
        /// </summary>
        public ModelDoc2 OpenIn(SldWorks swApp, int swVersion)
        {
            DocumentSpecification swDocSpec = (DocumentSpecification)swApp.GetOpenDocSpec(FullPath);
            swDocSpec.ImportValues(OpenDocumentSpecifications ?? new NMSWDocumentSpecification(FullPath), swVersion - 2000);
            ModelDoc2 doc = swApp.OpenDoc7(swDocSpec);
            if (doc == null)
            {
                throw new Exception(Strings.ErrorOpeningFile + ": " + FullPath);
            }
            return doc;
        }

        /// <summary>
        /// Points a reference of the file at another file and saves the file. The Document Manager
        /// replaces only after the document's references were read, so they are read first.
        /// </summary>
        public void ReplaceFileReference(SolidWorksFileReference reference, string newPath)
        {
            ISwDMDocument17 doc = OpenDMDocument(false);
            try
            {
                object brokenRefs = null;
                object virtuals = null;
                object timeStamps = null;
                doc.GetAllExternalReferences4(_DMApp.GetSearchOptionObject(), ref brokenRefs, ref virtuals, ref timeStamps);
                doc.ReplaceReference(reference.OriginalFullPath, newPath);
                if (doc.Save() != SwDmDocumentSaveError.swDmDocumentSaveErrorNone)
                {
                    throw new Exception(Strings.ErrorOpeningFile + ": " + FullPath);
                }
            }
            finally
            {
                doc.CloseDoc();
            }
            _References = null;
            OnPropertyChanged("References");
        }

        private List<SolidWorksFileReference> ReadReferences()
        {
            ISwDMDocument17 doc = OpenDMDocument(true);
            try
            {
                object brokenRefs = null;
                object virtuals = null;
                object timeStamps = null;
                string[] refs = (doc.GetAllExternalReferences4(_DMApp.GetSearchOptionObject(), ref brokenRefs, ref virtuals, ref timeStamps) as string[]) ?? new string[0];
                var broken = brokenRefs as SwDmReferenceStatus[];
                var isVirtual = virtuals as bool[];
                var times = timeStamps as int[];
                return refs.Select((r, i) => new SolidWorksFileReference(r, Path.GetDirectoryName(FullPath),
                    broken != null && broken[i] == SwDmReferenceStatus.swDmReferenceStatus_Broken,
                    isVirtual != null && isVirtual[i],
                    times != null ? times[i] : 0)).ToList();
            }
            finally
            {
                doc.CloseDoc();
            }
        }

        private void LoadPreview(ISwDMDocument17 doc, string name)
        {
            Bitmap preview = doc.GetPreview(name);
            PreviewIsNull = preview == null;
            CurrentPreview = preview ?? Properties.Resources.solidworks_128;
        }

        private ISwDMDocument17 OpenDMDocument(bool allowReadOnly)
        {
            SwDmDocumentOpenError err = SwDmDocumentOpenError.swDmDocumentOpenErrorFail;
            ISwDMDocument17 doc = _DMApp == null ? null : Pelnelix.Lib.DM.AppUtility.OpenDocument(_DMApp, FullPath, allowReadOnly, out err) as ISwDMDocument17;
            if (doc == null)
            {
                throw new Exception(Strings.ErrorOpeningFile + ": " + FullPath + " (" + err + ")");
            }
            return doc;
        }

        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
