/*
 * Holds the user-editable settings shared by the neutral export formats and turns them into
 * decisions for one component: whether to export it, which configurations or sheets to export, and
 * the target path. Naming, destination and filter settings are DevExpress criteria expressions.
 * Each method picks the 2D variant for drawings and the 3D variant for anything else, then
 * evaluates it against the component's property sets. Derived formats supply the compatible
 * document types, extension, label, export type and clone, and those compatible types drive both
 * AdjustExecuteFor and the naming rules Validate checks. Setters raise PropertyChanged only on
 * real changes, and the naming and ExecuteFor setters also revalidate into the _Errors map behind
 * INotifyDataErrorInfo.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <summary>
    /// These attributes let XmlSerializer recognize each listed derived format when it serializes
    /// or reads through the base type.
    /// </summary>
    [XmlInclude(typeof(ExportNeutralFormatDXFDWG))]
    [XmlInclude(typeof(ExportNeutralFormatEDrawing))]
    [XmlInclude(typeof(ExportNeutralFormatPDF))]
    [XmlInclude(typeof(ExportNeutralFormatPDF3D))]
    [XmlInclude(typeof(ExportNeutralFormatStep))]
    [XmlInclude(typeof(ExportNeutralFormatParasolid))]
    [XmlInclude(typeof(ExportNeutralFormatParasolidBinary))]
    [XmlInclude(typeof(ExportNeutralFormatIGES))]
    [XmlInclude(typeof(ExportNeutralFormatIFC))]
    [XmlInclude(typeof(ExportNeutralFormatSTL))]
    [XmlInclude(typeof(ExportNeutralFormatACIS))]
    [XmlInclude(typeof(ExportNeutralFormat3DManufacturing))]
    [XmlInclude(typeof(ExportNeutralFormatAdditiveManufacturing))]
    [XmlInclude(typeof(ExportNeutralFormatPolygon))]
    [XmlInclude(typeof(ExportNeutralFormatXML3D))]
    [XmlInclude(typeof(ExportNeutralFormatXAML))]
    [XmlInclude(typeof(ExportNeutralFormatCatia))]
    [XmlInclude(typeof(ExportNeutralFormatProE))]
    [XmlInclude(typeof(ExportNeutralFormatHCG))]
    [XmlInclude(typeof(ExportNeutralFormatHOOPS))]
    [XmlInclude(typeof(ExportNeutralFormatComposer))]
    [XmlInclude(typeof(ExportNeutralFormatPhotoshop))]
    [XmlInclude(typeof(ExportNeutralFormatIllustrator))]
    [XmlInclude(typeof(ExportNeutralFormatJPEG))]
    [XmlInclude(typeof(ExportNeutralFormatPNG))]
    [XmlInclude(typeof(ExportNeutralFormatTIF))]
    [XmlInclude(typeof(ExportNeutralFormatVDAFS))]
    [XmlInclude(typeof(ExportNeutralFormatVRML))]
    public abstract class ExportNeutralFormatBase : INotifyPropertyChanged, INotifyDataErrorInfo, ICloneable
    {
        private ExportConfigurationMode _Mode;
        private string _ExportConfigurationCriteria2D;
        private string _ExportConfigurationCriteria3D;
        // Maps a property name to its validation messages; only ValidateNamingRule adds entries,
        // and only for the four naming-rule properties, so HasErrors and GetErrors reflect blank
        // naming rules alone.
        private readonly Dictionary<string, List<string>> _Errors;
        private string _FileName2DWithoutExtension;
        private string _FileName3DWithoutExtension;
        private string _ApplicationCriteria3D;
        private string _ApplicationCriteria2D;
        private string _DestinationPath3D;
        private string _DestinationPath2D;
        private bool _ExecuteForParts;
        private bool _ExecuteForAssembly;
        private bool _ExecuteForDrawings;
        private string _CustomDescription;

        // Both overloads return the extension without a leading dot; GetDestinationFullPath calls
        // the ComponentInfo overload and adds the dot.
        public abstract string GetDestinationExtension(ModelDoc2 model);

        /// <summary>
        /// I need to overload the method in order to interface the older version
        /// </summary>
        public abstract string GetDestinationExtension(ComponentInfo model);

        public abstract ExportType_e GetExportType();

        // Derived formats return a new instance of their own type with the same settings;
        // RestoreFromClone copies such a snapshot back.
        public abstract object Clone();

        public ExportNeutralFormatBase()
        {
            // This map must exist before the assignments below, because those setters call
            // Validate, which reads and writes it.
            _Errors = new Dictionary<string, List<string>>();
            // Defaults are criteria expressions joining the file name, a quoted '_' and the sheet
            // (2D) or configuration (3D) name. Since these setters run Validate,
            // GetDocumentCompatibility overrides are called here, before the derived constructor
            // body, and must not depend on derived-class state.
            FileName2DWithoutExtension = "[File.NameWithoutExtension] + '_' + [File.CurrentSheet.Name]";
            FileName3DWithoutExtension = "[File.NameWithoutExtension] + '_' + [File.CurrentConfig.Name]";
            DestinationPath2D = DestinationPath3D = "[File.DirectoryFullName]";
            // By default only the entry matching ConfigurationName is exported; see
            // ApplicableForConfigurations.
            Mode = ExportConfigurationMode.OnlyReferenced;
        }

        /// <summary>
        /// Activates "Export for" checkboxes for all document types where the format is compatible
        /// and no checkbox has been selected yet. I mean: if the model is a part and the format is compatible
        /// and no other document type has been activated, I check "Export for Parts" checkbox.
        /// This behavior ensures that the user during "Copy format" or a format "Add" does note have to ensure
        /// that the format is active for the queried model.
        /// </summary>
        /// <param name="docType"></param>
        public void AdjustExecuteFor(swDocumentTypes_e docType)
        {
            // Example with ACIS (parts and assemblies): a part enables only ExecuteForParts. A
            // drawing matches nothing, so the fallback below enables both ExecuteForParts and
            // ExecuteForAssembly.
            var comp = GetDocumentCompatibility();
            bool selectionOcurred = false;

            // First enable only the flag for the queried type, if the format supports it; flags
            // that are already on are never cleared.
            switch (docType)
            {
                case swDocumentTypes_e.swDocPART:
                    if (comp.Contains(swDocumentTypes_e.swDocPART))
                    {
                        ExecuteForParts = true; selectionOcurred = true;
                    }
                    break;
                case swDocumentTypes_e.swDocASSEMBLY:
                    if (comp.Contains(swDocumentTypes_e.swDocASSEMBLY))
                    {
                        ExecuteForAssembly = true; selectionOcurred = true;
                    }
                    break;
                case swDocumentTypes_e.swDocDRAWING:
                    if (comp.Contains(swDocumentTypes_e.swDocDRAWING))
                    {
                        ExecuteForDrawings = true; selectionOcurred = true;
                    }
                    break;
            }

            // The queried type is unsupported or is not a part, assembly or drawing, so every type
            // the format does support is enabled.
            if (!selectionOcurred)
            {
                foreach (var dt in comp)
                {
                    switch (dt)
                    {
                        case swDocumentTypes_e.swDocPART:
                            ExecuteForParts = true;
                            break;
                        case swDocumentTypes_e.swDocASSEMBLY:
                            ExecuteForAssembly = true;
                            break;
                        case swDocumentTypes_e.swDocDRAWING:
                            ExecuteForDrawings = true;
                            break;
                    }
                }
            }
        }

        #region Props

        // Mode chooses how ApplicableForConfigurations selects entries. Any value other than
        // OnlyActive, OnlyReferenced and All falls through to the ExportConfigurationCriteria
        // expressions.
        public ExportConfigurationMode Mode
        {
            get { return _Mode; }
            set
            {
                if (value != _Mode)
                {
                    _Mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }

        // Criteria applied to each drawing sheet in criteria mode; a blank value selects every
        // sheet. This property is not validated.
        public string ExportConfigurationCriteria2D
        {
            get { return _ExportConfigurationCriteria2D; }
            set
            {
                if (value != _ExportConfigurationCriteria2D)
                {
                    _ExportConfigurationCriteria2D = value;
                    OnPropertyChanged("ExportConfigurationCriteria2D");
                }
            }
        }


        // Criteria applied to each part or assembly configuration in criteria mode; a blank value
        // selects every configuration. This property is not validated.
        public string ExportConfigurationCriteria3D
        {
            get { return _ExportConfigurationCriteria3D; }
            set
            {
                if (value != _ExportConfigurationCriteria3D)
                {
                    _ExportConfigurationCriteria3D = value;
                    OnPropertyChanged("ExportConfigurationCriteria3D");
                }
            }
        }

        // Part of INotifyDataErrorInfo; this stays true while any naming rule checked by Validate
        // is blank.
        public bool HasErrors
        {
            get { return _Errors.Count > 0; }
        }
        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        // Validate raises this once for each property whose error entry was added, replaced or
        // removed.
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        #endregion

        #region Abstract members 

        // Derived formats list the document types they export. The base null makes every
        // AvailableFor* property false, so Validate checks no rule.
        protected virtual IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return null;
        }

        // Returns that property's message list, or null when it has none. A null name
        // (whole-object errors) also gives null, since no such errors are stored.
        public IEnumerable GetErrors(string propertyName)
        {
            if (propertyName != null)
            {
                if (!_Errors.ContainsKey(propertyName)) { return null; }
                return _Errors[propertyName];
            }
            return null;
        }

        // ExecuteFor setters also announce the computed ExecuteFor3D, ExecuteFor2D and
        // ExecuteFor2DOr3D, so bindings on those refresh as well.
        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }



        // The label comes from the derived GetDescription; LongDescription prefixes it with the
        // localized Strings.Format text and a space.
        public string Description
        {
            get { return GetDescription(); }
        }

        public string LongDescription
        {
            get { return Strings.Format + " " + GetDescription(); }
        }

        // Naming rule for drawings; a change reruns Validate, which flags a blank value only when
        // the format supports drawings.
        public string FileName2DWithoutExtension
        {
            get { return _FileName2DWithoutExtension; }
            set
            {
                if (value != _FileName2DWithoutExtension)
                {
                    _FileName2DWithoutExtension = value;
                    OnPropertyChanged("FileName2DWithoutExtension");                    
                    Validate();
                }
            }
        }

        // Naming rule for parts and assemblies; a change reruns Validate, which flags a blank
        // value when parts or assemblies are supported.
        public string FileName3DWithoutExtension
        {
            get { return _FileName3DWithoutExtension; }
            set
            {
                if (value != _FileName3DWithoutExtension)
                {
                    _FileName3DWithoutExtension = value;
                    OnPropertyChanged("FileName3DWithoutExtension");                    
                    Validate();
                }
            }
        }

        // IsApplicable evaluates this for parts and assemblies to decide whether they are exported
        // at all; a blank value accepts every model.
        public string ApplicationCriteria3D
        {
            get { return _ApplicationCriteria3D; }
            set
            {
                if (value != _ApplicationCriteria3D)
                {
                    _ApplicationCriteria3D = value;
                    OnPropertyChanged("ApplicationCriteria3D");
                }
            }
        }

        // IsApplicable evaluates this for drawings; a blank value accepts every drawing.
        public string ApplicationCriteria2D
        {
            get { return _ApplicationCriteria2D; }
            set
            {
                if (value != _ApplicationCriteria2D)
                {
                    _ApplicationCriteria2D = value;
                    OnPropertyChanged("ApplicationCriteria2D");                    
                }
            }
        }

        // Folder rule that GetDestinationFullPath evaluates for non-drawings; a blank value is an
        // error when parts or assemblies are supported.
        public string DestinationPath3D
        {
            get { return _DestinationPath3D; }
            set
            {
                if (value != _DestinationPath3D)
                {
                    _DestinationPath3D = value;
                    OnPropertyChanged("DestinationPath3D");                    
                    Validate();
                }
            }
        }

        // Folder rule evaluated for drawings; a blank value is an error only when the format
        // supports drawings.
        public string DestinationPath2D
        {
            get { return _DestinationPath2D; }
            set
            {
                if (value != _DestinationPath2D)
                {
                    _DestinationPath2D = value;
                    OnPropertyChanged("DestinationPath2D");                    
                    Validate();
                }
            }
        }

        public bool ExecuteFor3D
        {
            get { return ExecuteForAssembly || ExecuteForParts; }
        }

        // This property and ExecuteFor2DOr3D are kept out of XML; both are computed from the
        // stored ExecuteFor flags.
        [XmlIgnore]
        public bool ExecuteFor2D
        {
            get { return ExecuteForDrawings; }
        }

        [XmlIgnore]
        public bool ExecuteFor2DOr3D
        {
            get { return ExecuteFor3D || ExecuteFor2D; }
        }

        /// <summary>
        /// Returns the string chain that represents: Path+Filename  where the criteria strings (FileName2D,3D..., DestinationPath2D,3D)
        /// </summary>
        public virtual string GetDestinationFullPath(ComponentInfo model, bool createDirectoryIfNotExists,
            out string folderName, out string fileName,
            Guid exportSerial, int exportCount, DateTime exportTimeStamp, string exportName, string exportCustomDescr)
        {
            // Anything that is not a drawing uses the 3D naming and destination rules.
            bool _3DMDoc = model.ModelDocType != (int)swDocumentTypes_e.swDocDRAWING;

            string selectedfileName = _3DMDoc ? FileName3DWithoutExtension : FileName2DWithoutExtension;
            string selectedDestinationPath = _3DMDoc ? DestinationPath3D : DestinationPath2D;

            // Rules are parsed as criteria expressions, so literal text in them must be quoted, as
            // the '_' in the default rules is.
            CriteriaOperator filterFilename = CriteriaOperator.Parse(selectedfileName);
            CriteriaOperator filterFolder = CriteriaOperator.Parse(selectedDestinationPath);

            ExpressionEvaluator e, f;

            if (_3DMDoc)
            {
                // Non-drawings get the document-level "@" property set plus the sets keyed by
                // ConfigurationName, ActiveConfiguration and CurrentConfiguration, so a rule can
                // read configuration-specific values.
                e = new ExpressionEvaluator(
                    new ComponentInfoEvaluatorContextDescriptorDefault(
                        System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)),
                        model.Properties["@"],
                        model.Properties[model.ConfigurationName],
                        model.Properties[model.ActiveConfiguration],
                        model.Properties[model.CurrentConfiguration],
                        exportSerial, exportCount, exportTimeStamp, exportName, exportCustomDescr),
                    filterFilename, false);

                f = new ExpressionEvaluator(
                    new ComponentInfoEvaluatorContextDescriptorDefault(
                        System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)), 
                        model.Properties["@"],
                        model.Properties[model.ConfigurationName],
                        model.Properties[model.ActiveConfiguration],
                        model.Properties[model.CurrentConfiguration],
                        exportSerial, exportCount, exportTimeStamp, exportName, exportCustomDescr),
                    filterFolder, false);
            }
            else
            {
                // Drawings pass the document-level "@" set in all four slots, so every slot reads
                // the same property set.
                e = new ExpressionEvaluator(
                    new ComponentInfoEvaluatorContextDescriptorDefault(
                        System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)), 
                        model.Properties["@"],
                        model.Properties["@"],
                        model.Properties["@"],
                        model.Properties["@"],
                        exportSerial, exportCount, exportTimeStamp, exportName, exportCustomDescr),
                    filterFilename, false);

                f = new ExpressionEvaluator(
                    new ComponentInfoEvaluatorContextDescriptorDefault(
                        System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)),
                        model.Properties["@"],
                        model.Properties["@"],
                        model.Properties["@"],
                        model.Properties["@"],
                        exportSerial, exportCount, exportTimeStamp, exportName, exportCustomDescr),
                    filterFolder, false);
            }

            // The folder result keeps its separators and is used as evaluated; only the file name
            // is cleaned below.
            folderName = (string)f.Evaluate(model);
            // The dot is added here, before cleaning, and '.' is not among the replaced
            // characters, so it survives.
            fileName = ((string)e.Evaluate(model)) + "." + this.GetDestinationExtension(model);
            // Each of < > | " ? * : / \ becomes '_'. Example: a rule giving "Bracket:1/Long" in
            // the ACIS format yields "Bracket_1_Long.sat".
            fileName = fileName.Replace("<", "_").Replace(">", "_").Replace("|", "_").Replace("\"", "_").Replace("?", "_").Replace("*", "_").Replace(":", "_").Replace("/", "_").Replace("\\", "_");            

            // With createDirectoryIfNotExists false, no folder is created and the returned path
            // may point into a directory that does not exist.
            if (createDirectoryIfNotExists)
            {
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
            }
            return Path.Combine(folderName, fileName);
        }

        // This fallback label is used only by formats that do not override GetDescription.
        protected virtual string GetDescription()
        {
            return "Rule base";
        }

        public bool ExecuteForParts
        {
            get { return _ExecuteForParts; }
            set
            {
                if (value != _ExecuteForParts)
                {
                    _ExecuteForParts = value;
                    OnPropertyChanged("ExecuteForParts");
                    OnPropertyChanged("ExecuteFor3D");
                    OnPropertyChanged("ExecuteFor2DOr3D");
                    // Validate checks rules by the format's compatibility, not by these flags, so
                    // toggling a flag does not change which rules are checked.
                    Validate();
                }
            }
        }

        public bool ExecuteForAssembly
        {
            get { return _ExecuteForAssembly; }
            set
            {
                if (value != _ExecuteForAssembly)
                {
                    _ExecuteForAssembly = value;
                    OnPropertyChanged("ExecuteForAssembly");
                    OnPropertyChanged("ExecuteFor3D");
                    OnPropertyChanged("ExecuteFor2DOr3D");
                    Validate();
                }
            }
        }

        public bool ExecuteForDrawings
        {
            get { return _ExecuteForDrawings; }
            set
            {
                if (value != _ExecuteForDrawings)
                {
                    _ExecuteForDrawings = value;
                    OnPropertyChanged("ExecuteForDrawings");
                    OnPropertyChanged("ExecuteFor2D");
                    OnPropertyChanged("ExecuteFor2DOr3D");
                    Validate();
                }
            }
        }

        // Free text carried over by Clone and RestoreFromClone; it has no validation.
        public string CustomDescription
        {
            get { return _CustomDescription; }
            set
            {
                if (value != _CustomDescription)
                {
                    _CustomDescription = value;
                    OnPropertyChanged("CustomDescription");
                }
            }

        }

        #endregion


        // Calls GetDocumentCompatibility on every read and looks for swDocPART; a null list gives
        // false.
        public bool AvailableForParts
        {
            get {
                var availableTypes = GetDocumentCompatibility();
                if (availableTypes != null)
                    return availableTypes.Where(x => { return x == swDocumentTypes_e.swDocPART; }).Count() > 0;
                return false;

            }
        }

        // Same lookup as AvailableForParts, for swDocASSEMBLY.
        public bool AvailableForAssemblies
        {
            get
            {
                var availableTypes = GetDocumentCompatibility();
                if (availableTypes != null)
                    return availableTypes.Where(x => { return x == swDocumentTypes_e.swDocASSEMBLY; }).Count() > 0;
                return false;
            }
        }

        // Same lookup as AvailableForParts, for swDocDRAWING.
        public bool AvailableForDrawings
        {
            get
            {
                var availableTypes = GetDocumentCompatibility();
                if (availableTypes != null)
                    return availableTypes.Where(x => { return x == swDocumentTypes_e.swDocDRAWING; }).Count() > 0;
                return false;
            }
        }

        #region Methods

        // A blank rule (null, empty or whitespace) stores a single InvalidNamingRule message and
        // is always reported, even if it was already in error, so repeated validation raises
        // ErrorsChanged again. A non-blank rule clears an existing error and reports the change;
        // otherwise nothing is reported.
        private void ValidateNamingRule(List<string> propHasValidationChanged, string prop, string propName)
        {
            if (string.IsNullOrWhiteSpace(prop))
            {
                if (!_Errors.ContainsKey(propName))
                {
                    _Errors.Add(propName, new List<string>() { Strings.InvalidNamingRule});
                    propHasValidationChanged.Add(propName);
                }
                else
                {
                    // Remove then Add swaps in a fresh one-message list in place of the old one.
                    _Errors.Remove(propName);
                    _Errors.Add(propName, new List<string>() { Strings.InvalidNamingRule });
                    propHasValidationChanged.Add(propName);
                }
            }
            else
            {
                if (_Errors.ContainsKey(propName))
                {
                    _Errors.Remove(propName);
                    propHasValidationChanged.Add(propName);
                }
            }
        }

        // Only the rules of document families the format can export are checked. For example, ACIS
        // supports no drawings, so a blank FileName2DWithoutExtension is never flagged.
        public virtual void Validate()
        {
            List<string> propHasValidationChanged = new List<string>();
            // naming rule(s)            
            if (this.AvailableForParts || this.AvailableForAssemblies)
            {
                ValidateNamingRule(propHasValidationChanged, this.FileName3DWithoutExtension, "FileName3DWithoutExtension");
                ValidateNamingRule(propHasValidationChanged, this.DestinationPath3D, "DestinationPath3D");
            }

            if (this.AvailableForDrawings)
            {
                ValidateNamingRule(propHasValidationChanged, this.FileName2DWithoutExtension, "FileName2DWithoutExtension");
                ValidateNamingRule(propHasValidationChanged, this.DestinationPath2D, "DestinationPath2D");
            }

            // Events are raised only after every rule is checked, so handlers see the final
            // _Errors state.
            foreach (string prop in propHasValidationChanged.Distinct())
            {
                if (ErrorsChanged != null)
                {
                    ErrorsChanged(this, new DataErrorsChangedEventArgs(prop));
                }
            }
        }       
        #endregion


        #region Scripts

        // Writes a snapshot, such as one from Clone, back through the setters. Listeners get
        // PropertyChanged for each differing value, and naming-rule or flag changes rerun
        // Validate; clone must not be null.
        public virtual void RestoreFromClone(ExportNeutralFormatBase clone)
        {
            this.ExportConfigurationCriteria3D = clone.ExportConfigurationCriteria3D;
            this.ExportConfigurationCriteria2D = clone.ExportConfigurationCriteria2D;
            this.Mode = clone.Mode;
            this.CustomDescription = clone.CustomDescription;
            this.ApplicationCriteria2D = clone.ApplicationCriteria2D;
            this.ApplicationCriteria3D = clone.ApplicationCriteria3D;
            this.DestinationPath2D = clone.DestinationPath2D;
            this.DestinationPath3D = clone.DestinationPath3D;
            this.FileName2DWithoutExtension = clone.FileName2DWithoutExtension;
            this.FileName3DWithoutExtension = clone.FileName3DWithoutExtension;            
            this.ExecuteForAssembly = clone.ExecuteForAssembly;
            this.ExecuteForDrawings = clone.ExecuteForDrawings;
            this.ExecuteForParts = clone.ExecuteForParts;            
        }

        // Walks every configuration (3D) or sheet (drawing) name and keeps the ones Mode selects,
        // in model order, comparing names case-insensitively with the current culture. Example:
        // with Default, Long and Short, and Long active, OnlyActive gives [Long], All gives all
        // three, and OnlyReferenced with ConfigurationName "Short" gives [Short].
        public virtual List<string> ApplicableForConfigurations(ComponentInfo model)
        {
            List<string> selectedConfigurationsOrSheets = new List<string>();

            bool _2DDoc = model.ModelDocType == (int)swDocumentTypes_e.swDocDRAWING;
            string _filtervalue = _2DDoc ? this.ExportConfigurationCriteria2D : this.ExportConfigurationCriteria3D;

            foreach (string configurationOrSheet in model.AllConfigurationsOrSheets)
            {
                // CurrentConfiguration is set first so the criteria evaluator sees this entry's
                // property set. After the loop, the model is left on the last entry.
                model.CurrentConfiguration = configurationOrSheet;

                if(Mode == ExportConfigurationMode.OnlyActive)
                {
                    if (configurationOrSheet.Equals(model.ActiveConfiguration, StringComparison.CurrentCultureIgnoreCase))
                    {
                        selectedConfigurationsOrSheets.Add(configurationOrSheet);
                    }
                }
                else if (Mode == ExportConfigurationMode.OnlyReferenced)
                {
                    // An entry read by file reference, or a drawing, is recorded with "@"; its
                    // active configuration or sheet stands for the referenced one.
                    if (configurationOrSheet.Equals(model.ConfigurationName == "@" ? model.ActiveConfiguration : model.ConfigurationName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        selectedConfigurationsOrSheets.Add(configurationOrSheet);
                    }
                }
                else if (Mode == ExportConfigurationMode.All)
                {
                    selectedConfigurationsOrSheets.Add(configurationOrSheet);
                }
                else if (string.IsNullOrWhiteSpace(_filtervalue))
                {
                    selectedConfigurationsOrSheets.Add(configurationOrSheet);
                }
                else
                {
                    // The criteria is parsed again for each entry.
                    CriteriaOperator filter = CriteriaOperator.Parse(_filtervalue);
                        ExpressionEvaluator evaluator;

                    if (!_2DDoc)
                    {
                        // This uses the same four property-set slots as GetDestinationFullPath.
                        // The export fields get a new Guid, a count of 0, the current time, and
                        // null name and description.
                        evaluator = new ExpressionEvaluator(new ComponentInfoEvaluatorContextDescriptorDefault(
                            System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)),
                            model.Properties["@"], model.Properties[model.ConfigurationName], model.Properties[model.ActiveConfiguration],
                            model.Properties[model.CurrentConfiguration],
                            Guid.NewGuid(), 0, DateTime.Now, null, null), filter, false);
                    }
                    else
                    {
                        evaluator = new ExpressionEvaluator(new ComponentInfoEvaluatorContextDescriptorDefault(
                            System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)),
                            model.Properties["@"], model.Properties["@"], model.Properties["@"], model.Properties["@"],
                            Guid.NewGuid(), 0, DateTime.Now, null, null), filter, false);
                    }

                    // Fit is true when the expression holds for the model under this entry's
                    // property sets.
                    if (evaluator.Fit(model))                    
                        selectedConfigurationsOrSheets.Add(configurationOrSheet);        
                }
            }

            return selectedConfigurationsOrSheets;
        }

        public virtual bool IsApplicable(ComponentInfo model)
        {
            // Decides whether the component is exported at all, from ApplicationCriteria2D for
            // drawings or ApplicationCriteria3D otherwise.
            bool _2DDoc = model.ModelDocType == (int)swDocumentTypes_e.swDocDRAWING;
            string _filterValue = _2DDoc ? ApplicationCriteria2D : ApplicationCriteria3D;
            if (string.IsNullOrWhiteSpace(_filterValue))
                return true;

            CriteriaOperator filter = CriteriaOperator.Parse(_filterValue);
            ExpressionEvaluator evaluator;

            if (!_2DDoc)
            {
                // Unlike ApplicableForConfigurations, the current-configuration slot falls back to
                // the document-level "@" set when CurrentConfiguration is blank.
                evaluator = new ExpressionEvaluator(new ComponentInfoEvaluatorContextDescriptorDefault(
                    System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)),
                    model.Properties["@"], model.Properties[model.ConfigurationName], model.Properties[model.ActiveConfiguration],
                    string.IsNullOrWhiteSpace(model.CurrentConfiguration) ? model.Properties["@"] : model.Properties[model.CurrentConfiguration],
                    Guid.NewGuid(), 0, DateTime.Now, null, null), filter, false);
            }
            else
            {
                evaluator = new ExpressionEvaluator(new ComponentInfoEvaluatorContextDescriptorDefault(
                    System.ComponentModel.TypeDescriptor.GetProperties(typeof(ComponentInfo)),
                    model.Properties["@"], model.Properties["@"], model.Properties["@"], model.Properties["@"],
                    Guid.NewGuid(), 0, DateTime.Now, null, null), filter, false);
            }

            return evaluator.Fit(model);
        }
        #endregion
    }
}
