/*
 * Holds the nine boolean line-export options shared by the DXF and DWG formats. Each option is
 * kept in its own field and exposed through a property that calls OnPropertyChanged only when the
 * value actually changes. RestoreFromClone first lets the base restore its settings and then
 * copies every option back from a clone. The XmlInclude attributes let XmlSerializer handle the
 * two concrete subclasses wherever this abstract type is declared.
 */
using System.Windows;
using System.Xml.Serialization;
using Pelnelix.Lib.Log;
using Pelnelix.Lib.SW;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <summary>
    /// XmlSerializer needs these declared derived types to write and read a DXF or DWG instance
    /// through a member typed as this base; any new subclass needs its own attribute.
    /// </summary>
    [XmlInclude(typeof(ExportNeutralFormatDXF))]
    [XmlInclude(typeof(ExportNeutralFormatDWG))]
    public abstract class ExportNeutralFormatDXFDWG : ExportNeutralFormatBase
    {
        #region Private fields
        /// <summary>
        /// Each backing field starts false. The constructors then turn some of them on through the
        /// properties.
        /// </summary>
        private bool _ExportFlatPatternGeometry;
        private bool _ExportFormingTools;
        private bool _ExportBoundingBox;
        private bool _ExportLibraryFeatures;
        private bool _MergeCoplanarFaces;
        private bool _IncludeSketches;
        private bool _ExportBendLines;
        private bool _IncludeHiddenEdges;
        private bool _UseDefaultSolidWorksSettings;
        #endregion

        #region Properties
        /// <summary>
        /// This is the only option the constructor turns on for both DXF and DWG.
        /// </summary>
        public bool UseDefaultSolidWorksSettings
        {
            get
            {
                return _UseDefaultSolidWorksSettings;
            }

            set
            {
                // Equal values are ignored. Assigning the current value raises no notification, so
                // setting an option repeatedly notifies listeners only on the first change.
                if (value != _UseDefaultSolidWorksSettings)
                {
                    _UseDefaultSolidWorksSettings = value;
                    // The name passed here must match the property name exactly. A mismatch would
                    // notify listeners about the wrong member.
                    OnPropertyChanged("UseDefaultSolidWorksSettings");
                }
            }
        }
        public bool IncludeHiddenEdges
        {
            get
            {
                return _IncludeHiddenEdges;
            }

            set
            {
                if (value != _IncludeHiddenEdges)
                {
                    _IncludeHiddenEdges = value;
                    OnPropertyChanged("IncludeHiddenEdges");
                }
            }
        }
        public bool ExportBendLines
        {
            get
            {
                return _ExportBendLines;
            }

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
            get
            {
                return _IncludeSketches;
            }

            set
            {
                if (value != _IncludeSketches)
                {
                    _IncludeSketches = value;
                    OnPropertyChanged("IncludeSketches");
                }
            }
        }
        public bool MergeCoplanarFaces
        {
            get
            {
                return _MergeCoplanarFaces;
            }

            set
            {
                if (value != _MergeCoplanarFaces)
                {
                    _MergeCoplanarFaces = value;
                    OnPropertyChanged("MergeCoplanarFaces");
                }
            }
        }
        public bool ExportLibraryFeatures
        {
            get
            {
                return _ExportLibraryFeatures;
            }

            set
            {
                if (value != _ExportLibraryFeatures)
                {
                    _ExportLibraryFeatures = value;
                    OnPropertyChanged("ExportLibraryFeatures");
                }
            }
        }
        public bool ExportFormingTools
        {
            get
            {
                return _ExportFormingTools;
            }

            set
            {
                if (value != _ExportFormingTools)
                {
                    _ExportFormingTools = value;
                    OnPropertyChanged("ExportFormingTools");
                }
            }
        }
        public bool ExportBoundingBox
        {
            get
            {
                return _ExportBoundingBox;
            }

            set
            {
                if (value != _ExportBoundingBox)
                {
                    _ExportBoundingBox = value;
                    OnPropertyChanged("ExportBoundingBox");
                }
            }
        }
        public bool ExportFlatPatternGeometry
        {
            get
            {
                return _ExportFlatPatternGeometry;
            }

            set
            {
                if (value != _ExportFlatPatternGeometry)
                {
                    _ExportFlatPatternGeometry = value;
                    OnPropertyChanged("ExportFlatPatternGeometry");
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The assignment goes through the setter, so it raises a notification during construction.
        /// Subclass constructors run after this and may turn on more options.
        /// </summary>
        public ExportNeutralFormatDXFDWG() : base()
        {
            UseDefaultSolidWorksSettings = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Restore form a clone.
        /// </summary>
        /// <param name="clone"></param>
        public override void RestoreFromClone(ExportNeutralFormatBase clone)
        {
            // The base settings are restored before the nine options below.
            base.RestoreFromClone(clone);

            // The explicit cast throws InvalidCastException if the clone is not a DXF/DWG format,
            // and the base restore has already run by then. Each assignment uses the setter, so
            // only options that differ raise a notification.
            ExportFlatPatternGeometry = ((ExportNeutralFormatDXFDWG)clone).ExportFlatPatternGeometry;
            ExportFormingTools = ((ExportNeutralFormatDXFDWG)clone).ExportFormingTools;
            ExportBoundingBox = ((ExportNeutralFormatDXFDWG)clone).ExportBoundingBox;
            ExportLibraryFeatures = ((ExportNeutralFormatDXFDWG)clone).ExportLibraryFeatures;
            MergeCoplanarFaces = ((ExportNeutralFormatDXFDWG)clone).MergeCoplanarFaces;
            IncludeSketches = ((ExportNeutralFormatDXFDWG)clone).IncludeSketches;
            ExportBendLines = ((ExportNeutralFormatDXFDWG)clone).ExportBendLines;
            IncludeHiddenEdges = ((ExportNeutralFormatDXFDWG)clone).IncludeHiddenEdges;
            // A DWG clone can be restored into a DXF instance and the other way round, because
            // both casts target the shared base.
            UseDefaultSolidWorksSettings = ((ExportNeutralFormatDXFDWG)clone).UseDefaultSolidWorksSettings;
        }
        #endregion

    } 
}
