/*
 * Backs a save-as dialog for a SolidWorks component. Setting OldPath looks up the component's
 * related drawings through the suite, proposes a free numbered NewPath beside the original, and
 * derives a new path for every listed drawing from it. The property setters chain the work:
 * OldPath drives the drawing list, the extension and NewPath, and NewPath in turn drives
 * validation and the drawings' target paths. Changes are announced through INotifyPropertyChanged,
 * and the single validation rule, a non-blank NewPath, is reported through INotifyDataErrorInfo. A
 * suite must be supplied before OldPath is set to a non-blank value.
 */
using Pelnelix.Lib.DM;
using Pelnelix.Lib.Serialization;
using Pelnelix.Lib.UI.WPF.ViewModel;
using SolidWorks.Interop.swdocumentmgr;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using SWSuite.Interfaces;
namespace SWSuite.SaveAsComponent.ModelView
{
    /// <summary>
    /// Choice exposed through ReplicationMode; the constructor starts it at OnlySelectedInstance.
    /// </summary>
    public enum ReplaceMode
    {
        AllIstances,
        OnlySelectedInstance,
        None,
    }
    public class SaveAsViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        private string _NewPath;
        private string _OldPath;
        private string _CurrentExtension;
        private ReplaceMode _ReplicationMode;
        private bool _IsRealComponent;
        private ObservableCollection<DrawingSaveAsModel> _SelectedDrawings;
        private ObservableCollection<DrawingSaveAsModel> _Drawings;

        /// <summary>
        /// Source of related drawings, also handed to each DrawingSaveAsModel; it is null when the
        /// parameterless constructor is used.
        /// </summary>
        private ISWSuite _Suite;
        public bool IsRealComponent
        {
            get { return _IsRealComponent; }
            set
            {
                if (value != _IsRealComponent)
                {
                    _IsRealComponent = value;
                    OnPropertyChanged("IsRealComponent");
                }
            }
        }

        public ReplaceMode ReplicationMode
        {
            get { return _ReplicationMode; }
            set
            {
                if(value != _ReplicationMode)
                {
                    _ReplicationMode = value;
                    OnPropertyChanged("ReplicationMode");
                }
            }
        }
        /// <summary>
        /// Calls ReplaceModeLocalized.GetAvailableValues on every read, to supply the choices for
        /// ReplicationMode.
        /// </summary>
        [XmlIgnore]
        public List<ReplaceModeLocalized> AllModes
        {
            get
            {
                return ReplaceModeLocalized.GetAvailableValues();
            }
        }

        [XmlIgnore]
        public string NewPath
        {
            get { return _NewPath; }
            // NewPathExist is computed, so its change is announced here. After validation the
            // drawings' target paths are rebuilt from the new value; a blank value leaves them
            // untouched.
            set
            {
                if(value != _NewPath)
                {
                    _NewPath = value;
                    OnPropertyChanged("NewPath");
                    OnPropertyChanged("NewPathExist");
                    Validate();
                    CalculateNewDrawingPaths();
                }
            }
        }

        [XmlIgnore]
        public bool NewPathExist
        {
            // Checks the disk on each read, so it tells whether saving to NewPath would overwrite
            // an existing file.
            get { return File.Exists(NewPath); }
        }


        /// <summary>
        /// Keeps each drawing's suffix after the old component name and swaps in the new name.
        /// Example: old "Bracket.SLDPRT", drawing "Bracket-A.SLDDRW", new "C:\W\Bracket (2).SLDPRT"
        /// gives "C:\W\Bracket (2)-A.SLDDRW". A drawing whose name does not start with the old
        /// component name takes the new name with its own extension.
        /// </summary>
        private void CalculateNewDrawingPaths()
        {
            if (string.IsNullOrWhiteSpace(NewPath))
                return;
            var dir = Path.GetDirectoryName(NewPath);
            var fileName = Path.GetFileNameWithoutExtension(NewPath);
            var oldFileName = Path.GetFileNameWithoutExtension(OldPath);
            foreach (var item in Drawings)
            {
                var drwName = Path.GetFileName(item.OldDrawingPath);
                // The prefix match ignores case, so "bracket-A.slddrw" still keeps "-A.slddrw".
                // For old "Bracket" and drawing "Plate.SLDDRW" only ".SLDDRW" survives, giving
                // "Bracket (2).SLDDRW".
                var sub = drwName.StartsWith(oldFileName, StringComparison.InvariantCultureIgnoreCase) ? drwName.Substring(oldFileName.Length) : Path.GetExtension(drwName);
                sub = fileName + sub;
                item.NewDrawingPath = Path.Combine(dir, sub);
            }
        }
        [XmlIgnore]
        public string OldPath
        {
            get { return _OldPath; }
            set
            {
                if(value != _OldPath)
                {
                    _OldPath = value;
                    OnPropertyChanged("OldPath");

                    // Rebuilds the drawing list before NewPath is assigned below, because the
                    // NewPath setter derives target paths only for drawings already in Drawings.
                    CalculateDrawingPath();
                    if (!string.IsNullOrWhiteSpace(_OldPath))
                    {
                        // Drops the leading dot and lowercases, so "Bracket.SLDPRT" gives
                        // "sldprt".
                        CurrentExtension = Path.GetExtension(_OldPath).Substring(1).ToLower();

                        var fileName = Path.GetFileNameWithoutExtension(_OldPath);
                        // Probes numbered names from 1 upward until one is free: with
                        // "C:\W\Bracket (1).sldprt" taken, NewPath becomes "C:\W\Bracket
                        // (2).sldprt".
                        var idx = 1;
                        var fileInsert = fileName + " (" + idx + ")." + CurrentExtension;
                        var newPath = Path.Combine(Path.GetDirectoryName(_OldPath), fileInsert);
                        while (File.Exists(newPath))
                        {
                            idx++;
                            fileInsert = fileName + " (" + idx + ")." + CurrentExtension;
                            newPath = Path.Combine(Path.GetDirectoryName(_OldPath), fileInsert);
                        }
                        NewPath = newPath;
                    }
                    else
                    {
                        CurrentExtension = null;
                    }

                }
            }
        }

        /// <summary>
        /// Clears and refills both collections rather than replacing them, so bound views keep
        /// their references. Every related drawing is also added to SelectedDrawings, so all start
        /// selected. A blank OldPath leaves both empty.
        /// </summary>
        private void CalculateDrawingPath()
        {
            Drawings.Clear();
            SelectedDrawings.Clear();
            if (!string.IsNullOrWhiteSpace(_OldPath))
            {
                ISwDMApplication4 swDoc = null;
                try
                {
                    // The Document Manager application is created for each lookup and released in
                    // the finally block even when the query throws.
                    swDoc = AppUtility.Create();
                    var rel = _Suite.GetRelatedDrawings(_OldPath, swDoc);
                    foreach (var item in rel)
                    {
                        var drw = new DrawingSaveAsModel(_Suite) { OldDrawingPath = item.FileFullPath, SheetCount = item.SheetCount };
                        Drawings.Add(drw);
                        SelectedDrawings.Add(drw);
                    }
                }
                finally
                {
                    if (swDoc != null)
                    {
                        Marshal.ReleaseComObject(swDoc);
                    }
                }
               
            }
        }
        [XmlIgnore]
        public bool ExistDrawings
        {
            get { return Drawings.Count > 0; }
        }

        /// <summary>
        /// Unlike Drawings, this is not marked XmlIgnore, so together with ReplicationMode and
        /// IsRealComponent it is among the public properties XmlSerializer would write.
        /// </summary>
        public ObservableCollection<DrawingSaveAsModel> SelectedDrawings
        {
            get { return _SelectedDrawings; }
            set
            {
                if(value != _SelectedDrawings)
                {
                    _SelectedDrawings = value;
                    OnPropertyChanged("SelectedDrawings");
                }
            }
        }

        [XmlIgnore]
        public ObservableCollection<DrawingSaveAsModel> Drawings
        {
            get { return _Drawings; }
            set
            {
                if (value != _Drawings)
                {
                    _Drawings = value;
                    OnPropertyChanged("Drawings");
                }
            }
        }


        [XmlIgnore]
        public string CurrentExtension
        {
            get { return _CurrentExtension; }
            set
            {
                if( value != _CurrentExtension)
                {
                    _CurrentExtension = value;
                    OnPropertyChanged("CurrentExtension");
                }
            }
        }

        #region PropInterface
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// True while any property has a message in Errors; only NewPath is ever entered there.
        /// </summary>
        public bool HasErrors
        {
            get { return Errors.Count > 0; }
        }



        private void OnPropertyChanged(string propName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }

        [XmlIgnore]
        private Dictionary<string, List<string>> Errors { get; set; }

        #endregion PropInterface

        #region ctor


        /// <summary>
        /// The parameterless form leaves the suite null; XmlSerializer needs such a constructor to
        /// create instances.
        /// </summary>
        public SaveAsViewModel() : this(null) { }
        public SaveAsViewModel(ISWSuite suite)
        {
            // Errors and both collections are created here because Validate reads Errors and
            // OldPath's setter clears and fills the collections.
            Errors = new Dictionary<string, List<string>>();
            ReplicationMode = ReplaceMode.OnlySelectedInstance;

            Drawings = new ObservableCollection<DrawingSaveAsModel>();
            SelectedDrawings = new ObservableCollection<DrawingSaveAsModel>();

            _Suite = suite;
        }
        #endregion ctor

        #region methods
        /// <summary>
        /// Returns null, not an empty list, for a property without errors.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (Errors.ContainsKey(propertyName))
                return Errors[propertyName];
            else
                return null;
        }

        private void Validate()
        {
            // Collects only keys whose error state flipped, so a repeated blank NewPath adds no
            // duplicate message and raises no second ErrorsChanged.
            var foundChanged = new List<string>();
            if (string.IsNullOrWhiteSpace(NewPath))
            {
                if (!Errors.ContainsKey("NewPath"))
                {
                    Errors.Add("NewPath", new List<string>() { "Inserire il nuovo percorso del file" });
                    foundChanged.Add("NewPath");
                }
            }
            else
            {
                if (Errors.ContainsKey("NewPath"))
                {
                    Errors.Remove("NewPath");
                    foundChanged.Add("NewPath");
                }
            }

            foreach (var item in foundChanged)
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(item));
            }
        }
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        #endregion  methods
    }
}
