/*
 * Export profile: a named set of export format rules plus settings for reading the bill of
 * materials, bound to a UI through change notification. Validate keeps an error table for the
 * profile name (blank, or duplicated among the Parent's profiles) and for the specific
 * configuration, then raises ErrorsChanged once for each field whose entry it touched. Errors of
 * the child export rules are not stored here: HasErrors and GetErrors("Exports") ask the children
 * directly, and a child's ErrorsChanged is re-raised under "Exports". AddExport wires that
 * forwarding for each rule it creates. Rules already in the collection need AttachEvents, and the
 * duplicate check needs Parent to be set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralProfile : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        /// <summary>
        /// Maps a property name to its messages. Only "ProfileName" and
        /// "SpecificConfigurationForBomReader" are ever added.
        /// </summary>
        readonly Dictionary<string, List<string>> _Errors;

        /// <summary>
        /// No validation runs here, so a new profile with a null name reports no errors until
        /// Validate is called.
        /// </summary>
        public ExportNeutralProfile()
        {
            _Errors = new Dictionary<string, List<string>>();
            Exports = new ObservableCollection<ExportNeutralFormatBase>();
            IncludeDrawings = true;
            ReaderMode = BomReaderMode.CurrentConfigurationOrSheet;
        }

        #region INotifyPropertyChanged + INotifyDataErrorInfo Members
        public bool HasErrors
        {
            get
            {
                // True if this profile has its own entries or any export rule reports errors.
                return _Errors.Count > 0 ? true : Exports.Where(x => x.HasErrors).Count() > 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// A null name means errors for the whole object; none are reported at that level.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (propertyName != null)
            {
                switch (propertyName)
                {
                    case "Exports":
                        // Reports one generic message instead of the children's own messages.
                        return Exports.Where(x => x.HasErrors).Count() > 0 ? 
                            new List<string> { Strings.InvalidExport } : null;
                    default:
                        return _Errors.ContainsKey(propertyName) ? 
                            _Errors[propertyName] : null;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Subscribes to every rule already in Exports. Calling it twice adds a second handler per
        /// rule, and ErrorsChanged then fires twice.
        /// </summary>
        public void AttachEvents()
        {
            foreach (ExportNeutralFormatBase ertf in Exports)
            {
                ertf.ErrorsChanged += Export_ErrorsChanged;
            }
        }
        #endregion

        bool _IncludeDrawings;
        public bool IncludeDrawings
        {
            get { return _IncludeDrawings; }
            set { if (value != _IncludeDrawings)
                {
                    _IncludeDrawings = value;
                    OnPropertyChanged("IncludeDrawings");
                }
            }
        }

        string _ProfileName;
        public string ProfileName
        {
            get { return _ProfileName; }
            set
            {
                if (value != _ProfileName)
                {
                    _ProfileName = value;
                    // Validation runs before PropertyChanged, so bindings that refresh on the
                    // notification already see the new errors. Only this profile is checked;
                    // sibling profiles with the same name are revalidated by the parent view
                    // model.
                    Validate();
                    OnPropertyChanged("ProfileName");
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly: each field's entry is added, replaced or removed to match the
        /// current values.
        /// </summary>
        public void Validate()
        {
            var changedList = new List<string>();
            // The error applies only in the mode that needs a named configuration or sheet.
            if (ReaderMode == BomReaderMode.SpecifyConfigurationOrSheet &&
                string.IsNullOrWhiteSpace(SpecificConfigurationForBomReader))
            {
                if (!_Errors.ContainsKey("SpecificConfigurationForBomReader"))
                {
                    _Errors.Add("SpecificConfigurationForBomReader", 
                        new List<string> { Strings.InsertSpecificConfiguration });
                    changedList.Add("SpecificConfigurationForBomReader");
                }
                else
                {
                    // An existing entry is replaced, not kept, and still counts as changed, so
                    // listeners re-read the message.
                    _Errors.Remove("SpecificConfigurationForBomReader");
                    _Errors.Add("SpecificConfigurationForBomReader", new List<string> { Strings.InsertSpecificConfiguration });
                    changedList.Add("SpecificConfigurationForBomReader");
                }
            }
            else
            {
                if (_Errors.ContainsKey("SpecificConfigurationForBomReader"))
                {
                    _Errors.Remove("SpecificConfigurationForBomReader");
                    changedList.Add("SpecificConfigurationForBomReader");
                }
            }

            // A blank or whitespace name takes precedence, so a blank name is never also reported
            // as a duplicate.
            if (string.IsNullOrWhiteSpace(ProfileName))
            {
                if (!_Errors.ContainsKey("ProfileName"))
                {
                    _Errors.Add("ProfileName", new List<string> { Strings.InsertProfileName });
                    changedList.Add("ProfileName");
                }
                else
                {
                    _Errors.Remove("ProfileName");
                    _Errors.Add("ProfileName", new List<string> { Strings.InsertProfileName });
                    changedList.Add("ProfileName");
                }
            }
            else
            {
                // True when no other profile has the same trimmed name, ignoring case.
                bool profileNameIsNotDuplicated = false;

                // Without a Parent the duplicate check is skipped, and any existing ProfileName
                // entry stays as it was.
                if (Parent != null)
                {
                    try
                    {
                        // A profile with a null name is skipped; if the query throws, the flag
                        // stays false and the name is reported as a duplicate.
                        profileNameIsNotDuplicated = Parent.Profiles.Where(x => x != this && x.ProfileName != null && x.ProfileName.Trim().Equals(ProfileName.Trim(), StringComparison.CurrentCultureIgnoreCase)).Count() == 0;
                    }
                    catch { }

                    // A name that was a duplicate but is now unique clears its entry. Example:
                    // renaming the second "Export" to "Export 2".
                    if (profileNameIsNotDuplicated)
                    {
                        if (_Errors.ContainsKey("ProfileName"))
                        {
                            _Errors.Remove("ProfileName");
                            changedList.Add("ProfileName");
                        }                            
                    }
                    else
                    {
                        if (!_Errors.ContainsKey("ProfileName"))
                        {
                            _Errors.Add("ProfileName", new List<string> { Strings.DuplicateProfileName });
                            changedList.Add("ProfileName");
                        }
                        else
                        {
                            _Errors.Remove("ProfileName");
                            _Errors.Add("ProfileName", new List<string> { Strings.DuplicateProfileName });
                            changedList.Add("ProfileName");
                        }                            
                    }
                }                
            }

            // Events fire only after the whole table is updated; Distinct keeps each field to one
            // event per call.
            foreach (string fieldName in changedList.Distinct())
            {
                if (ErrorsChanged != null)
                {
                    ErrorsChanged(this, new DataErrorsChangedEventArgs(fieldName));
                }
            }
        }

        ObservableCollection<ExportNeutralFormatBase> _Exports;
        /// <summary>
        /// Assigning a new collection does not subscribe to its rules; AttachEvents does that.
        /// </summary>
        public ObservableCollection<ExportNeutralFormatBase> Exports
        {
            get { return _Exports; }
            set { if (value != _Exports)
                {
                    _Exports = value;
                    OnPropertyChanged("Exports");
                }
            }
        }

        ExportNeutralFormatBase _SelectedExport;
        /// <summary>
        /// Selection is UI state and is not written to XML.
        /// </summary>
        [XmlIgnore]
        public ExportNeutralFormatBase SelectedExport
        {
            get { return _SelectedExport; }
            set
            {
                if (value != _SelectedExport)
                {
                    _SelectedExport = value;
                    OnPropertyChanged("SelectedExport");
                }
            }
        }

        /// <summary>
        /// The handler is removed before the rule leaves the collection, so a discarded rule no
        /// longer raises "Exports" errors here.
        /// </summary>
        public void RemoveSelectedRule()
        {
            if (SelectedExport != null)
            {
                SelectedExport.ErrorsChanged -= Export_ErrorsChanged;

                Exports.Remove(SelectedExport);
                SelectedExport = null;
                // ExportCount is computed from Exports, so its change has to be announced by hand.
                OnPropertyChanged("ExportCount");
            }
        }

        /// <summary>
        /// Derived from Exports.Count and not serialized.
        /// </summary>
        [XmlIgnore]
        public int ExportCount { get { return Exports.Count; } }

        ExportModel _ExportType;
        public ExportModel ExportType
        {
            get { return _ExportType; }
            set { if (value != _ExportType)
                {
                    _ExportType = value;
                    OnPropertyChanged("ExportType");
                }
            }
        }

        #region Parent
        /// <summary>
        /// Not serialized. The owning view model sets it in AddProfile and AttachEvents, and the
        /// duplicate-name check depends on it.
        /// </summary>
        [XmlIgnore]
        public ExportNeutralViewModel2 Parent { get; set; }
        #endregion

        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Maps each format value to its concrete rule class. The new rule is then added, selected,
        /// subscribed, and the count change announced.
        /// </summary>
        public void AddExport(Utility.ExportType_e value)
        {
            ExportNeutralFormatBase newExport = null;

                switch (value)
                {
                    case ExportType_e.PDF:
                        newExport = new ExportNeutralFormatPDF();
                        
                        break;
                    case ExportType_e.DXF:
                        newExport = new ExportNeutralFormatDXF();
                        
                        break;
                    case ExportType_e.DWG:
                        newExport = new ExportNeutralFormatDWG();
                        
                        break;
                    case ExportType_e.STEP:
                        newExport = new ExportNeutralFormatStep();
                        
                        break;
                    case ExportType_e.Parasolid:
                        newExport = new ExportNeutralFormatParasolid();
                        
                        break;
                    case ExportType_e.ParasolidBinary:
                        newExport = new ExportNeutralFormatParasolidBinary();
                        
                        break;
                    case ExportType_e.AdditiveManufacturing:
                        newExport = new ExportNeutralFormatAdditiveManufacturing();
                        
                        break;
                    case ExportType_e.HOOPS:
                        newExport = new ExportNeutralFormatHOOPS();
                        
                        break;
                    case ExportType_e.PNG:
                        newExport = new ExportNeutralFormatPNG();
                        
                        break;
                    case ExportType_e.TIF:
                        newExport = new ExportNeutralFormatTIF();
                        
                        break;
                    case ExportType_e.VDAFS:
                        newExport = new ExportNeutralFormatVDAFS();
                        
                        break;
                    case ExportType_e.VRML:
                        newExport = new ExportNeutralFormatVRML();
                        
                        break;
                    case ExportType_e.Illustrator:
                        newExport = new ExportNeutralFormatIllustrator();
                        
                        break;
                    case ExportType_e.JPEG:
                        newExport = new ExportNeutralFormatJPEG();
                        
                        break;
                    case ExportType_e.Photoshop:
                        newExport = new ExportNeutralFormatPhotoshop();
                        
                        break;
                    case ExportType_e.Composer:
                        newExport = new ExportNeutralFormatComposer();
                        
                        break;
                    case ExportType_e.HCG:
                        newExport = new ExportNeutralFormatHCG();
                        
                        break;
                    case ExportType_e.ProE:
                        newExport = new ExportNeutralFormatProE();
                        
                        break;
                    case ExportType_e.CatiaGraphics:
                        newExport = new ExportNeutralFormatCatia();
                        
                        break;
                    case ExportType_e.XAML:
                        newExport = new ExportNeutralFormatXAML();
                        
                        break;
                    case ExportType_e.XML3D:
                        newExport = new ExportNeutralFormatXML3D();
                        
                        break;
                    case ExportType_e.Polygon:
                        newExport = new ExportNeutralFormatPolygon();
                        
                        break;
                    case ExportType_e.Manufacturing3D:
                        newExport = new ExportNeutralFormat3DManufacturing();
                        
                        break;
                    case ExportType_e.ACIS:
                        newExport = new ExportNeutralFormatACIS();
                        
                        break;
                    case ExportType_e.STL:
                        newExport = new ExportNeutralFormatSTL();
                        
                        break;
                    case ExportType_e.IFC:
                        newExport = new ExportNeutralFormatIFC();
                        
                        break;
                    case ExportType_e.IGES:
                        newExport = new ExportNeutralFormatIGES();
                        
                        break;
                    case ExportType_e.EDRW:
                        {
                            newExport = new ExportNeutralFormatEDrawing();
                            
                            break;
                        }
                    case ExportType_e.PDF3D:
                        {
                            newExport = new ExportNeutralFormatPDF3D();
                            
                            break;
                        }
                }


            // Selecting the new rule lets the editor show it right away.
            Exports.Add(newExport);
            SelectedExport = newExport;

            newExport.ErrorsChanged += Export_ErrorsChanged;

            OnPropertyChanged("ExportCount");
        }

        /// <summary>
        /// The child's property name is dropped: every child change is reported as a change of
        /// "Exports".
        /// </summary>
        void Export_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            if (ErrorsChanged != null)
            {
                ErrorsChanged(this, new DataErrorsChangedEventArgs("Exports"));
            }
        }

        BomReaderMode _ReaderMode;
        /// <summary>
        /// After notifying, switching to the specify mode with a blank configuration fills in
        /// "Default". That assignment validates through its own setter; every other change
        /// validates directly.
        /// </summary>
        public BomReaderMode ReaderMode
        {
            get { return _ReaderMode; }
            set
            {
                if (value != _ReaderMode)
                {
                    _ReaderMode = value;
                    OnPropertyChanged("ReaderMode");

                    if (_ReaderMode == BomReaderMode.SpecifyConfigurationOrSheet &&
                        string.IsNullOrWhiteSpace(SpecificConfigurationForBomReader))
                    {
                        // With "Default" in place, choosing this mode does not raise a
                        // missing-configuration error.
                        SpecificConfigurationForBomReader = "Default";
                    }
                    else
                    {
                        Validate();
                    }
                }
            }
        }

        string _SpecificConfigurationForBomReader;
        /// <summary>
        /// Notifies first, then validates, unlike ProfileName, which validates first.
        /// </summary>
        public string SpecificConfigurationForBomReader
        {
            get { return _SpecificConfigurationForBomReader; }
            set
            {
                if (value != _SpecificConfigurationForBomReader)
                {
                    _SpecificConfigurationForBomReader = value;
                    OnPropertyChanged("SpecificConfigurationForBomReader");
                    Validate();
                }
            }
        }

    }
}
