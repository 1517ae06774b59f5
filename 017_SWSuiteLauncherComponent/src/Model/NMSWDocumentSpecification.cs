/*
 * Describes one document to open: the file name is fixed when the object is built, and the open
 * options are settable properties with defaults. The document type is not stored but recomputed
 * from the file name on every read via AppUtility.GetDocTypeFromFileName, and the IsPart,
 * IsAssembly, IsPartOrAssembly, IsDrawing and DocumentTypeString helpers all derive from it. Three
 * subclasses each add properties and override Clone, so cloning through a base reference returns
 * the most derived type. Each Clone lists every property by hand, so a property added to any class
 * must also be added to its own Clone and to every subclass's Clone, or copies silently fall back
 * to the default.
 */
using Pelnelix.Lib.SW;
using SolidWorks.Interop.swconst;

namespace SWSuite.LauncherComponent.Model
{
    public class NMSWDocumentSpecification
    {
        public bool AutoMissingConfig { get; set; } = false;
        public bool ComponentList { get; set; } = false;
        public string ConfigurationName { get; set; } = "";
        /// <summary>
        /// Evaluated on each access with no caching, so every Is* helper parses the file name
        /// again; a changed FileName changes the type at once.
        /// </summary>
        public swDocumentTypes_e DocumentType
        {
            get
            {
                return AppUtility.GetDocTypeFromFileName(FileName);
            }
        }
        public string DisplayState { get; set; } = "";
        /// <summary>
        /// The protected setter means only the constructor and code inside this class hierarchy can
        /// change the name; Clone passes it to the constructor and then assigns the same value
        /// again in the initializer.
        /// </summary>
        public string FileName { get; protected set; }
        /// <summary>
        /// One of only three base properties that default to true, along with Silent and
        /// UseLightWeightDefault; all the other flags start false and the strings start empty.
        /// </summary>
        public bool IgnoreHiddenComponents { get; set; } = true;
        public bool InteractiveAdvancedOpen { get; set; } = false;
        public bool InteractiveComponentSelection { get; set; } = false;
        public bool IsPart
        {
            get
            {
                return DocumentType == swDocumentTypes_e.swDocPART;
            }
        }
        public bool IsAssembly
        {
            get
            {
                return DocumentType == swDocumentTypes_e.swDocASSEMBLY;
            }
        }
        /// <summary>
        /// Reads DocumentType twice, so the file name is parsed up to two times per call.
        /// </summary>
        public bool IsPartOrAssembly
        {
            get
            {
                return DocumentType == swDocumentTypes_e.swDocPART || DocumentType == swDocumentTypes_e.swDocASSEMBLY;
            }
        }
        public bool IsDrawing
        {
            get
            {
                return DocumentType == swDocumentTypes_e.swDocDRAWING;
            }
        }
        public bool LightWeight { get; set; } = false;
        public bool LoadModel { get; set; } = false;
        public bool Query { get; set; } = false;
        public bool ReadOnly { get; set; } = false;
        public bool Selective { get; set; } = false;
        public string SheetName { get; set; } = "";
        public bool Silent { get; set; } = true;
        public bool UseLightWeightDefault { get; set; } = true;
        public bool UseSpeedPak { get; set; } = false;
        public bool ViewOnly { get; set; } = false;

        /// <summary>
        /// Maps the derived type to a localized label; any type other than part, assembly or
        /// drawing, including whatever GetDocTypeFromFileName returns for an unrecognized
        /// extension, gets the unknown-document label.
        /// </summary>
        public string DocumentTypeString
        {
            get
            {
                switch (DocumentType)
                {
                    case swDocumentTypes_e.swDocPART:
                        return Locale.Strings.SWPartDocument;
                    case swDocumentTypes_e.swDocASSEMBLY:
                        return Locale.Strings.SWAsmDocument;
                    case swDocumentTypes_e.swDocDRAWING:
                        return Locale.Strings.SWDrawingDocument;
                    default:
                        return Locale.Strings.SWUnknownDocument;
                }
            }
        }

        /// <summary>
        /// The name is stored as given, with no check for null, empty or a missing file.
        /// </summary>
        public NMSWDocumentSpecification(string fileName)
        {
            this.FileName = fileName;
        }

        /// <summary>
        /// All copied properties are bools or strings, so the clone shares no mutable state with
        /// the source and can be changed freely.
        /// </summary>
        public virtual NMSWDocumentSpecification Clone()
        {
            return new NMSWDocumentSpecification(FileName)
            {
                AutoMissingConfig = AutoMissingConfig,
                ComponentList = ComponentList,
                ConfigurationName = ConfigurationName,
                DisplayState = DisplayState,
                FileName = FileName,
                IgnoreHiddenComponents = IgnoreHiddenComponents,
                InteractiveAdvancedOpen = InteractiveAdvancedOpen,
                InteractiveComponentSelection = InteractiveComponentSelection,
                LightWeight = LightWeight,
                LoadModel = LoadModel,
                Query = Query,
                ReadOnly = ReadOnly,
                Selective = Selective,
                SheetName = SheetName,
                Silent = Silent,
                UseLightWeightDefault = UseLightWeightDefault,
                UseSpeedPak = UseSpeedPak,
                ViewOnly = ViewOnly
            };
        }
    }

    /// <summary>
    /// Adds the two repair flags on top of the base options; both default to false.
    /// </summary>
    public class NMSWDocumentSpecification2018 : NMSWDocumentSpecification
    {
        public bool AutoRepair { get; set; } = false;
        public bool CriticalDataRepair { get; set; } = false;

        public NMSWDocumentSpecification2018(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Declared return type stays the base class, so callers that need AutoRepair or
        /// CriticalDataRepair must cast the result.
        /// </summary>
        public override NMSWDocumentSpecification Clone()
        {
            return new NMSWDocumentSpecification2018(FileName)
            {
                AutoMissingConfig = AutoMissingConfig,
                AutoRepair = AutoRepair,
                ComponentList = ComponentList,
                ConfigurationName = ConfigurationName,
                CriticalDataRepair = CriticalDataRepair,
                DisplayState = DisplayState,
                FileName = FileName,
                IgnoreHiddenComponents = IgnoreHiddenComponents,
                InteractiveAdvancedOpen = InteractiveAdvancedOpen,
                InteractiveComponentSelection = InteractiveComponentSelection,
                LightWeight = LightWeight,
                LoadModel = LoadModel,
                Query = Query,
                ReadOnly = ReadOnly,
                Selective = Selective,
                SheetName = SheetName,
                Silent = Silent,
                UseLightWeightDefault = UseLightWeightDefault,
                UseSpeedPak = UseSpeedPak,
                ViewOnly = ViewOnly
            };
        }
    }

    /// <summary>
    /// Inherits the repair flags from the 2018 class and adds LoadExternalReferencesInMemory.
    /// </summary>
    public class NMSWDocumentSpecification2019 : NMSWDocumentSpecification2018
    {
        public NMSWDocumentSpecification2019(string fileName) : base(fileName)
        {
        }

        public bool LoadExternalReferencesInMemory { get; set; } = false;

        /// <summary>
        /// Copies both inherited repair flags as well as the new property; dropping either here
        /// would reset it to false in the copy.
        /// </summary>
        public override NMSWDocumentSpecification Clone()
        {
            return new NMSWDocumentSpecification2019(FileName)
            {
                AutoMissingConfig = AutoMissingConfig,
                AutoRepair = AutoRepair,
                ComponentList = ComponentList,
                ConfigurationName = ConfigurationName,
                CriticalDataRepair = CriticalDataRepair,
                DisplayState = DisplayState,
                FileName = FileName,
                IgnoreHiddenComponents = IgnoreHiddenComponents,
                InteractiveAdvancedOpen = InteractiveAdvancedOpen,
                InteractiveComponentSelection = InteractiveComponentSelection,
                LightWeight = LightWeight,
                LoadExternalReferencesInMemory = LoadExternalReferencesInMemory,
                LoadModel = LoadModel,
                Query = Query,
                ReadOnly = ReadOnly,
                Selective = Selective,
                SheetName = SheetName,
                Silent = Silent,
                UseLightWeightDefault = UseLightWeightDefault,
                UseSpeedPak = UseSpeedPak,
                ViewOnly = ViewOnly
            };
        }
    }

    public class NMSWDocumentSpecification2020 : NMSWDocumentSpecification2019
    {
        public NMSWDocumentSpecification2020(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Has no initializer, so it starts false like the other flags.
        /// </summary>
        public bool DetailingMode { get; set; }

        /// <summary>
        /// The most complete copy: all base options, both repair flags,
        /// LoadExternalReferencesInMemory and DetailingMode.
        /// </summary>
        public override NMSWDocumentSpecification Clone()
        {
            return new NMSWDocumentSpecification2020(FileName)
            {
                AutoMissingConfig = AutoMissingConfig,
                DetailingMode = DetailingMode,
                AutoRepair = AutoRepair,
                ComponentList = ComponentList,
                ConfigurationName = ConfigurationName,
                CriticalDataRepair = CriticalDataRepair,
                DisplayState = DisplayState,
                FileName = FileName,
                IgnoreHiddenComponents = IgnoreHiddenComponents,
                InteractiveAdvancedOpen = InteractiveAdvancedOpen,
                InteractiveComponentSelection = InteractiveComponentSelection,
                LightWeight = LightWeight,
                LoadExternalReferencesInMemory = LoadExternalReferencesInMemory,
                LoadModel = LoadModel,
                Query = Query,
                ReadOnly = ReadOnly,
                Selective = Selective,
                SheetName = SheetName,
                Silent = Silent,
                UseLightWeightDefault = UseLightWeightDefault,
                UseSpeedPak = UseSpeedPak,
                ViewOnly = ViewOnly
            };
        }
    }
}
