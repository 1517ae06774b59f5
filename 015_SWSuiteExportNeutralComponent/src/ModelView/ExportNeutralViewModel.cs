/*
 * Holds one export profile's settings (which neutral formats to write for parts, assemblies and
 * drawings, their file naming rules, output folder options and flat-pattern options) and reports
 * their validity to a data-bound view. Most setters that change a value call Validate before
 * raising PropertyChanged, so a bound view sees the updated errors together with the new value.
 * Validate rebuilds the _Errors entries for seven naming rules, the output folder and the profile
 * name, then raises ErrorsChanged once for each affected property. The profile name check needs
 * Parent, the collection that owns the sibling profiles, to detect duplicate names. ToObjectString
 * and FromObjectString convert a profile to and from an XML string, without Parent and HasErrors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Pelnelix.Lib.Serialization;
using SWSuite.ExportNeutralComponent.Localization;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <summary>
    /// Serves as both the bound view model and the stored profile. INotifyDataErrorInfo is met by
    /// HasErrors, GetErrors and ErrorsChanged, all backed by _Errors.
    /// </summary>
    public class ExportNeutralViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        #region Privates

        #region Exports

        /// <summary>
        /// These backing fields hold the profile's state. The constructor writes defaults to them
        /// directly, and later changes are meant to go through the properties so that validation
        /// and notification run.
        /// </summary>
        private bool _CreateDXFForDrawing;
        private bool _CreateDXFForPart;
        private bool _CreatePDF;
        private string _OutputFolder;

        private bool _AddSubFolderToOutput;
        private ExportModel _ExportType;

        #region Validations
        /// <summary>
        /// Maps a property name to its error messages. Validate stores a one-message list for each
        /// invalid property and removes the key once the property is valid, so a key exists only
        /// while that property has an error; HasErrors and GetErrors both rely on this.
        /// </summary>
        private readonly Dictionary<String, List<String>> _Errors;
        #endregion
        private bool _DeleteAllContentsOfOutDirectoryBeforeExport;
        private string _DWGDrawingNamingRule;
        private string _DXFDrawingNamingRule;
        private string _DXFPartNamingRule;
        private string _DWGPartNamingRule;
        private string _StepPartNamingRule;
        private string _PDFDrawingNamingRule;
        private string _StepAssemblyNamingRule;
        private bool _CreateStepsForParts;
        private bool _CreateStepsForAssembly;
        private bool _CreateDWGForParts;
        private bool _CreateDWGForDrawings;
        private bool _CreateEDrawingsForParts;
        private bool _CreateEDrawingsForAssembly;
        private bool _CreateEDrawingsForDrawings;
        private string _EDrawingsPartNamingRule;
        private string _EDrawingsAssemblyNamingRule;
        private string _EDrawingDrawingsNamingRule;
        private bool _ExportFlatPatternGeometry;
        private bool _ExportFormingTools;
        private bool _ExportBoundingBox;
        private bool _ExportLibraryFeatures;
        private bool _MergeCoplanarFaces;
        private bool _IncludeSketches;
        private bool _ExportBendLines;
        private bool _IncludeHiddenEdges;

        /// <summary>
        /// The constructor leaves this null and does not call Validate, so a new profile reports no
        /// error for it until a setter or a caller runs Validate.
        /// </summary>
        private String _ProfileName;

        #endregion

        #endregion

        public String ProfileName
        {
            get { return _ProfileName; }
            set
            {
                // Assigning the current value again returns early, so binding the same value again
                // runs neither validation nor events; the same guard opens every setter here.
                if (value != _ProfileName)
                {
                    _ProfileName = value;
                    // Validate runs before PropertyChanged so that a handler reading HasErrors or
                    // GetErrors already sees the errors that follow from the new value; most
                    // setters keep this order.
                    Validate();
                    OnPropertyChanged("ProfileName");
                }
            }
        }

        public bool IncludeHiddenEdges
        {
            get { return _IncludeHiddenEdges; }
            set
            {
                if (value != _IncludeHiddenEdges)
                {
                    _IncludeHiddenEdges = value;
                    // Validate checks none of the flat-pattern options. Calling it here still
                    // refreshes the other properties' errors, such as whether the output folder
                    // exists.
                    Validate();
                    OnPropertyChanged("IncludeHiddenEdges");
                }
            }
        }

        /// <summary>
        /// This setter raises PropertyChanged without calling Validate, so errors stay as they were
        /// until another setter or a caller revalidates.
        /// </summary>
        public bool ExportBendLines
        {
            get { return _ExportBendLines; }
            set
            {
                if (value != _ExportBendLines)
                {
                    _ExportBendLines = value;
                    OnPropertyChanged("ExportBendLines");
                }
            }
        }

        public bool IncludeSketches
        {
            get { return _IncludeSketches; }
            set
            {
                if (value != _IncludeSketches)
                {
                    _IncludeSketches = value;
                    Validate();
                    OnPropertyChanged("IncludeSketches");
                }
            }
        }

        public bool MergeCoplanarFaces
        {
            get { return _MergeCoplanarFaces; }
            set
            {
                if (value != _MergeCoplanarFaces)
                {
                    _MergeCoplanarFaces = value;
                    Validate();
                    OnPropertyChanged("MergeCoplanarFaces");
                }
            }
        }

        public bool ExportLibraryFeatures
        {
            get { return _ExportLibraryFeatures; }
            set
            {
                if (value != _ExportLibraryFeatures)
                {
                    _ExportLibraryFeatures = value;
                    Validate();
                    OnPropertyChanged("ExportLibraryFeatures");
                }
            }
        }

        public bool ExportFormingTools
        {
            get { return _ExportFormingTools; }
            set
            {
                if (value != _ExportFormingTools)
                {
                    _ExportFormingTools = value;
                    Validate();
                    OnPropertyChanged("ExportFormingTools");
                }
            }
        }

        public bool ExportBoundingBox
        {
            get { return _ExportBoundingBox; }
            set
            {
                if (value != _ExportBoundingBox)
                {
                    _ExportBoundingBox = value;
                    Validate();
                    OnPropertyChanged("ExportBoundingBox");
                }
            }
        }

        /// <summary>
        /// Like ExportBendLines, this setter notifies without revalidating.
        /// </summary>
        public bool ExportFlatPatternGeometry
        {
            get { return _ExportFlatPatternGeometry; }
            set
            {
                if (value != _ExportFlatPatternGeometry)
                {
                    _ExportFlatPatternGeometry = value;
                    OnPropertyChanged("ExportFlatPatternGeometry");
                }
            }
        }

        /// <summary>
        /// Validate checks no eDrawings naming rule, so a blank value here produces no error even
        /// though this setter revalidates.
        /// </summary>
        public string EDrawingDrawingsNamingRule
        {
            get { return _EDrawingDrawingsNamingRule; }
            set
            {
                if (value != _EDrawingDrawingsNamingRule)
                {
                    _EDrawingDrawingsNamingRule = value;
                    Validate();
                    OnPropertyChanged("EDrawingDrawingsNamingRule");
                }
            }
        }

        /// <summary>
        /// Notifies without revalidating; a blank value here is never flagged.
        /// </summary>
        public string EDrawingsAssemblyNamingRule
        {
            get { return _EDrawingsAssemblyNamingRule; }
            set
            {
                if (value != _EDrawingsAssemblyNamingRule)
                {
                    _EDrawingsAssemblyNamingRule = value;
                    OnPropertyChanged("EDrawingsAssemblyNamingRule");
                }
            }
        }

        public string EDrawingsPartNamingRule
        {
            get { return _EDrawingsPartNamingRule; }
            set
            {
                if (value != _EDrawingsPartNamingRule)
                {
                    _EDrawingsPartNamingRule = value;
                    Validate();
                    OnPropertyChanged("EDrawingsPartNamingRule");
                }
            }
        }

        /// <summary>
        /// Notifies without revalidating.
        /// </summary>
        public bool CreateEDrawingsForDrawings
        {
            get { return _CreateEDrawingsForDrawings; }
            set
            {
                if (value != _CreateEDrawingsForDrawings)
                {
                    _CreateEDrawingsForDrawings = value;
                    OnPropertyChanged("CreateEDrawingsForDrawings");
                }
            }
        }

        public bool CreateEDrawingsForAssembly
        {
            get { return _CreateEDrawingsForAssembly; }
            set
            {
                if (value != _CreateEDrawingsForAssembly)
                {
                    _CreateEDrawingsForAssembly = value;
                    Validate();
                    OnPropertyChanged("CreateEDrawingsForAssembly");
                }
            }
        }

        public bool CreateEDrawingsForParts
        {
            get { return _CreateEDrawingsForParts; }
            set
            {
                if (value != _CreateEDrawingsForParts)
                {
                    _CreateEDrawingsForParts = value;
                    Validate();
                    OnPropertyChanged("CreateEDrawingsForParts");
                }
            }
        }

        /// <summary>
        /// Defaults to true in the constructor; Validate does not read it.
        /// </summary>
        public bool DeleteAllContentsOfOutDirectoryBeforeExport
        {
            get { return _DeleteAllContentsOfOutDirectoryBeforeExport; }
            set
            {
                if (value != _DeleteAllContentsOfOutDirectoryBeforeExport)
                {
                    _DeleteAllContentsOfOutDirectoryBeforeExport = value;
                    Validate();
                    OnPropertyChanged("DeleteAllContentsOfOutDirectoryBeforeExport");
                }
            }
        }

        /// <summary>
        /// One of the seven naming rules Validate checks. A null, empty or whitespace-only value
        /// gets the InvalidNamingRule message under this property's name, and any other text clears
        /// it; the rule's syntax is not checked.
        /// </summary>
        public string DWGDrawingNamingRule
        {
            get { return _DWGDrawingNamingRule; }
            set
            {
                if (value != _DWGDrawingNamingRule)
                {
                    _DWGDrawingNamingRule = value;
                    Validate();
                    OnPropertyChanged("DWGDrawingNamingRule");
                }
            }
        }

        public string DXFDrawingNamingRule
        {
            get { return _DXFDrawingNamingRule; }
            set
            {
                if (value != _DXFDrawingNamingRule)
                {
                    _DXFDrawingNamingRule = value;
                    Validate();
                    OnPropertyChanged("DXFDrawingNamingRule");
                }
            }
        }

        public string DXFPartNamingRule
        {
            get { return _DXFPartNamingRule; }
            set
            {
                if (value != _DXFPartNamingRule)
                {
                    _DXFPartNamingRule = value;
                    Validate();
                    OnPropertyChanged("DXFPartNamingRule");
                }
            }
        }

        public string DWGPartNamingRule
        {
            get { return _DWGPartNamingRule; }
            set
            {
                if (value != _DWGPartNamingRule)
                {
                    _DWGPartNamingRule = value;
                    Validate();
                    OnPropertyChanged("DWGPartNamingRule");
                }
            }
        }

        public string StepPartNamingRule
        {
            get { return _StepPartNamingRule; }
            set
            {
                if (value != _StepPartNamingRule)
                {
                    _StepPartNamingRule = value;
                    Validate();
                    OnPropertyChanged("StepPartNamingRule");
                }
            }
        }

        public string PDFDrawingNamingRule
        {
            get { return _PDFDrawingNamingRule; }
            set
            {
                if (value != _PDFDrawingNamingRule)
                {
                    _PDFDrawingNamingRule = value;
                    Validate();
                    OnPropertyChanged("PDFDrawingNamingRule");
                }
            }
        }

        public string StepAssemblyNamingRule
        {
            get { return _StepAssemblyNamingRule; }
            set
            {
                if (value != _StepAssemblyNamingRule)
                {
                    _StepAssemblyNamingRule = value;
                    Validate();
                    OnPropertyChanged("StepAssemblyNamingRule");
                }
            }
        }

        /// <summary>
        /// Validate ties no rule to this flag: StepPartNamingRule is checked whether or not STEP
        /// output for parts is turned on.
        /// </summary>
        public bool CreateStepsForParts
        {
            get { return _CreateStepsForParts; }
            set
            {
                if (value != _CreateStepsForParts)
                {
                    _CreateStepsForParts = value;
                    Validate();
                    OnPropertyChanged("CreateStepsForParts");
                }
            }
        }

        public bool CreateStepsForAssembly
        {
            get { return _CreateStepsForAssembly; }
            set
            {
                if (value != _CreateStepsForAssembly)
                {
                    _CreateStepsForAssembly = value;
                    Validate();
                    OnPropertyChanged("CreateStepsForAssembly");
                }
            }
        }


        public bool CreatePDF
        {
            get { return _CreatePDF; }
            set
            {
                if (value != _CreatePDF)
                {
                    _CreatePDF = value;
                    Validate();
                    OnPropertyChanged("CreatePDF");
                }
            }
        }

        public bool CreateDXFForPart
        {
            get { return _CreateDXFForPart; }
            set
            {
                if (value != _CreateDXFForPart)
                {
                    _CreateDXFForPart = value;
                    Validate();
                    OnPropertyChanged("CreateDXFForPart");
                }
            }
        }

        public bool CreateDXFForDrawing
        {
            get { return _CreateDXFForDrawing; }
            set
            {
                if (value != _CreateDXFForDrawing)
                {
                    _CreateDXFForDrawing = value;
                    Validate();
                    OnPropertyChanged("CreateDXFForDrawing");
                }
            }
        }

        public bool CreateDWGForParts
        {
            get { return _CreateDWGForParts; }
            set
            {
                if (value != _CreateDWGForParts)
                {
                    _CreateDWGForParts = value;
                    Validate();
                    OnPropertyChanged("CreateDWGForParts");
                }
            }
        }

        public bool CreateDWGForDrawings
        {
            get { return _CreateDWGForDrawings; }
            set
            {
                if (value != _CreateDWGForDrawings)
                {
                    _CreateDWGForDrawings = value;
                    Validate();
                    OnPropertyChanged("CreateDWGForDrawings");
                }
            }
        }

        /// <summary>
        /// Validate requires this to be non-blank and an existing directory. Every validating
        /// setter checks the disk again, so this error can appear or clear when the folder is
        /// created or deleted elsewhere.
        /// </summary>
        public string OutputFolder
        {
            get { return _OutputFolder; }
            set
            {
                if (value != _OutputFolder)
                {
                    _OutputFolder = value;
                    Validate();
                    OnPropertyChanged("OutputFolder");
                }
            }
        }

        public bool AddSubFolderToOutput
        {
            get { return _AddSubFolderToOutput; }
            set
            {
                if (value != _AddSubFolderToOutput)
                {
                    _AddSubFolderToOutput = value;
                    Validate();
                    OnPropertyChanged("AddSubFolderToOutput");
                }
            }
        }

        /// <summary>
        /// Defaults to ExportModel.AllLevels; Validate does not read it.
        /// </summary>
        public ExportModel ExportType
        {
            get { return _ExportType; }
            set
            {
                if (value != _ExportType)
                {
                    _ExportType = value;
                    Validate();
                    OnPropertyChanged("ExportType");
                }
            }
        }

        #region PropertyChange

        /// <summary>
        /// Copies the event to a local first, so a handler removed between the null check and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Data Validation Errors
        /// <summary>
        /// True while any property has an entry in _Errors. XmlIgnore keeps this computed value out
        /// of the XML form.
        /// </summary>
        [XmlIgnore]
        public bool HasErrors
        {
            get
            {
                return _Errors.Count > 0;
            }
        }

        /// <summary>
        /// Raised only from Validate, once for each property whose error entry was added, replaced
        /// or removed.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        #endregion

        #region Methods
        /// <summary>
        /// Produces the XML form of this profile through the library helper; members marked
        /// XmlIgnore, namely Parent and HasErrors, are left out.
        /// </summary>
        public String ToObjectString()
        {
            return XmlSerializationUtility.SerializeToString(this);
        }

        /// <summary>
        /// Rebuilds a profile from a string produced by ToObjectString. Parent is not part of that
        /// form, so it must be assigned again before the duplicate-name check can work.
        /// </summary>
        public static ExportNeutralViewModel FromObjectString(String objStr)
        {
            return XmlSerializationUtility
                .DeserializeFromString<ExportNeutralViewModel>(objStr);
        }

        /// <summary>
        /// Returns the stored message list itself for an invalid property, or null when the name
        /// has no entry, which callers must treat as no errors.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (_Errors.ContainsKey(propertyName))
                return _Errors[propertyName];
            else
                return null;
        }

        #endregion

        private ExportNeutralCollectionViewModel _Parent;

        /// <summary>
        /// Gets or sets the profiles list parent
        /// This is done so that we can compare if the profile name is duplicated among all items
        /// </summary>
        [XmlIgnore]
        public ExportNeutralCollectionViewModel Parent
        {
            get { return _Parent; }
            set
            {
                // Changing Parent does not rerun Validate, so the duplicate-name error still
                // reflects the previous siblings until Validate is called again.
                if (value != _Parent)
                {
                    _Parent = value;
                    OnPropertyChanged("Parent");
                }
            }
        }
        /// <summary>
        /// Writes defaults straight into the fields, so no validation or events run during
        /// construction and _Errors starts empty.
        /// </summary>
        public ExportNeutralViewModel()
        {
            // _Errors must exist before anything calls Validate or HasErrors, because both
            // dereference it.
            _Errors = new Dictionary<string, List<string>>();

            _CreateDXFForPart = true;
            _CreatePDF = true;
            _AddSubFolderToOutput = true;
            _ExportType = ExportModel.AllLevels;
            // Builds the default output path under the user's Personal special folder;
            // SpecialFolderOption.Create asks the system to create that special folder if it is
            // missing.
            _OutputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create),
                                  "Pelnelix SolidWorks Suite");

            // Creating the folder here means a new profile passes the OutputFolder existence check
            // the first time Validate runs; every construction has this side effect on disk.
            if (!Directory.Exists(_OutputFolder)) { Directory.CreateDirectory(_OutputFolder); }

            // The default rules join bracketed placeholders and quoted literals with '+'; Validate
            // only checks that each rule is not blank.
            _DXFPartNamingRule = "[FileName] + '_' + [ConfigurationName] + '.dxf'";
            _DWGPartNamingRule = "[FileName] + '_' + [ConfigurationName] + '.dwg'";
            _DXFDrawingNamingRule = "[FileName] + '_' + [SheetName] + '.dxf'";
            _DWGDrawingNamingRule = "[FileName] + '_' + [SheetName] + '.dwg'";
            _StepAssemblyNamingRule = "[FileName] + '_' + [ConfigurationName] + '.step'";
            _StepPartNamingRule = "[FileName] + '_' + [ConfigurationName] + '.step'";
            _PDFDrawingNamingRule = "[FileName] + '_' + [SheetName] + '.pdf'";
            _EDrawingDrawingsNamingRule = "[FileName] + '.edrw'";
            _EDrawingsPartNamingRule = "[FileName] + '.eprt'";
            _EDrawingsAssemblyNamingRule = "[FileName] + '.easm'";
            // Flat-pattern geometry, bend lines and clearing the output directory start enabled,
            // along with part DXF, PDF and the output subfolder set above.
            _ExportFlatPatternGeometry = true;
            _ExportBendLines = true;
            _DeleteAllContentsOfOutDirectoryBeforeExport = true;
        }


        #region Validations

        /// <summary>
        /// Recomputes the errors for seven naming rules, OutputFolder and ProfileName from the
        /// current values, then raises ErrorsChanged for each property it touched. It can be called
        /// at any time; setters call it after storing a new value.
        /// </summary>
        public void Validate()
        {
            // Collects the names whose entry changed, so events fire only after all checks, when
            // _Errors is already consistent.
            var propHasValidationChanged = new List<string>();

            // Only these seven rules are checked; the eDrawings rules are not.
            ValidateNamingRule(propHasValidationChanged, DWGDrawingNamingRule, "DWGDrawingNamingRule");
            ValidateNamingRule(propHasValidationChanged, DWGPartNamingRule, "DWGPartNamingRule");
            ValidateNamingRule(propHasValidationChanged, DXFDrawingNamingRule, "DXFDrawingNamingRule");
            ValidateNamingRule(propHasValidationChanged, DXFPartNamingRule, "DXFPartNamingRule");
            ValidateNamingRule(propHasValidationChanged, PDFDrawingNamingRule, "PDFDrawingNamingRule");
            ValidateNamingRule(propHasValidationChanged, StepAssemblyNamingRule, "StepAssemblyNamingRule");
            ValidateNamingRule(propHasValidationChanged, StepPartNamingRule, "StepPartNamingRule");

            // A null, empty or whitespace-only folder gets InsertOutputPath, and the disk is not
            // consulted.
            if (string.IsNullOrWhiteSpace(OutputFolder))
            {
                if (!_Errors.ContainsKey("OutputFolder"))
                {
                    _Errors.Add("OutputFolder", new List<string> { Strings.InsertOutputPath });
                    propHasValidationChanged.Add("OutputFolder");
                }
                else
                {
                    // Removing and then adding replaces whatever message was there, for example an
                    // earlier InvalidPath. The property is reported as changed on every run, even
                    // when the message was already the same.
                    _Errors.Remove("OutputFolder");
                    _Errors.Add("OutputFolder", new List<string> { Strings.InsertOutputPath });
                    propHasValidationChanged.Add("OutputFolder");
                }
            }
            else
            {
                bool pathExists = false;

                // Any exception from the existence check is swallowed and leaves pathExists false,
                // so the folder is reported as InvalidPath.
                try
                {
                    pathExists = Directory.Exists(OutputFolder);
                }
                catch
                {

                }

                // An existing folder clears the error, and a change is reported only when there
                // was an entry to remove.
                if (pathExists)
                {
                    if (_Errors.ContainsKey("OutputFolder"))
                    {
                        _Errors.Remove("OutputFolder");
                        propHasValidationChanged.Add("OutputFolder");
                    }
                }
                else
                {
                    if (!_Errors.ContainsKey("OutputFolder"))
                    {
                        _Errors.Add("OutputFolder", new List<string> { Strings.InvalidPath });
                        propHasValidationChanged.Add("OutputFolder");
                    }
                    else
                    {
                        _Errors.Remove("OutputFolder");
                        _Errors.Add("OutputFolder", new List<string> { Strings.InvalidPath });
                        propHasValidationChanged.Add("OutputFolder");
                    }
                }
            }

            // A blank name gets InsertProfileName whether or not a Parent is set.
            if (string.IsNullOrWhiteSpace(ProfileName))
            {
                if (!_Errors.ContainsKey("ProfileName"))
                {
                    _Errors.Add("ProfileName", new List<string> { Strings.InsertProfileName });
                    propHasValidationChanged.Add("ProfileName");
                }
                else
                {
                    _Errors.Remove("ProfileName");
                    _Errors.Add("ProfileName", new List<string> { Strings.InsertProfileName });
                    propHasValidationChanged.Add("ProfileName");
                }
            }
            else
            {
                // Starts false, so if the query below throws, the name is treated as a duplicate.
                var profileNameIsNotDuplicated = false;
                // With no Parent the duplicate check is skipped, and any existing ProfileName
                // error is left as it was.
                if (Parent != null)
                {
                    try
                    {
                        // Compares the trimmed names ignoring case and skips this profile by
                        // reference, so " Steel " and "steel" clash. A sibling with a null name
                        // is skipped.
                        profileNameIsNotDuplicated = Parent.Profiles
                            .Where(x => x != this && x.ProfileName != null && x.ProfileName.Trim()
                                .Equals(ProfileName.Trim(),
                                        StringComparison.CurrentCultureIgnoreCase))
                            .Count() == 0;
                    }
                    catch
                    {

                    }

                    // No sibling shares the name, so the error is cleared, and a change is
                    // signalled only if an entry existed.
                    if (profileNameIsNotDuplicated)
                    {
                        if (_Errors.ContainsKey("ProfileName"))
                        {
                            _Errors.Remove("ProfileName");
                            propHasValidationChanged.Add("ProfileName");
                        }
                    }
                    else
                    {
                        // A clash adds DuplicateProfileName, or replaces a previous message such
                        // as InsertProfileName.
                        if (!_Errors.ContainsKey("ProfileName"))
                        {
                            _Errors.Add("ProfileName", new List<string> { Strings.DuplicateProfileName });
                            propHasValidationChanged.Add("ProfileName");
                        }
                        else
                        {
                            _Errors.Remove("ProfileName");
                            _Errors.Add("ProfileName", new List<string> { Strings.DuplicateProfileName });
                            propHasValidationChanged.Add("ProfileName");
                        }
                    }
                }
            }

            // Distinct makes each property raise one event. With no subscriber nothing is raised,
            // but _Errors has already been updated.
            foreach (var err in propHasValidationChanged.Distinct())
                if (ErrorsChanged != null)
                    ErrorsChanged(this, new DataErrorsChangedEventArgs(err));
        }

        /// <summary>
        /// Shared check for one naming rule: prop is the rule's current text and propName is the
        /// key used in _Errors and in the event. Changed names are appended to
        /// propHasValidationChanged for Validate to raise.
        /// </summary>
        private void ValidateNamingRule(
            List<string> propHasValidationChanged,
            string prop, string propName)
        {
            if (string.IsNullOrWhiteSpace(prop))
            {
                if (!_Errors.ContainsKey(propName))
                {
                    _Errors.Add(propName, new List<string> { Strings.InvalidNamingRule });
                    propHasValidationChanged.Add(propName);
                }
                else
                {
                    // Replaces the existing entry and reports it again, so a rule that is still
                    // blank raises ErrorsChanged on every Validate.
                    _Errors.Remove(propName);
                    _Errors.Add(propName, new List<string> { Strings.InvalidNamingRule });
                    propHasValidationChanged.Add(propName);
                }
            }
            else
            {
                // Non-blank text is accepted as it is; the entry is dropped and reported only if
                // it was present.
                if (_Errors.ContainsKey(propName))
                {
                    _Errors.Remove(propName);
                    propHasValidationChanged.Add(propName);
                }
            }
        }

        #endregion
    }
}
