/*
 * Defines the DXF export choice. It uses the option set from ExportNeutralFormatDXFDWG and
 * supplies the description, the drawing-and-part compatibility list, the "dxf" extension and its
 * ExportType_e value. It differs from DWG by turning flat-pattern geometry and bend lines on when
 * constructed. Clone copies both the shared base settings and all nine line-export options.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatDXF : ExportNeutralFormatDXFDWG
    {
        #region Construtor
        public ExportNeutralFormatDXF() : base()
        {
            // The intermediate base constructor has already run and set
            // UseDefaultSolidWorksSettings to true. After these two lines, a new DXF instance
            // starts with three options on.
            this.ExportFlatPatternGeometry = true;
            // Because the backing field starts false, this assignment changes the value and so
            // goes through OnPropertyChanged during construction.
            this.ExportBendLines = true;
        }
        #endregion

        protected override string GetDescription()
        {
            return Localization.Strings.DXF;
        }
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Parts and drawings are accepted here; assemblies are not.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocDRAWING, swDocumentTypes_e.swDocPART };
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.DXF;
        }

        public override string GetDestinationExtension(ModelDoc2 model)
        {
            // This returns the same dotless extension for every model.
            return "dxf";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "dxf";
        }
        public override object Clone()
        {
            // new ExportNeutralFormatDXF() first sets flat-pattern and bend-line export to true,
            // and the initializer then overwrites both with this instance's values. For example, a
            // source with ExportBendLines false gives a copy with false.
            return new ExportNeutralFormatDXF()
            {
                ExportConfigurationCriteria3D = ExportConfigurationCriteria3D,
                ExportConfigurationCriteria2D = ExportConfigurationCriteria2D,
                Mode = Mode,
                CustomDescription = CustomDescription,
                ApplicationCriteria2D = ApplicationCriteria2D,
                ApplicationCriteria3D = ApplicationCriteria3D,
                DestinationPath2D = DestinationPath2D,
                DestinationPath3D = DestinationPath3D,
                FileName2DWithoutExtension = this.FileName2DWithoutExtension,
                FileName3DWithoutExtension = this.FileName3DWithoutExtension,
                ExecuteForParts = ExecuteForParts,
                ExecuteForDrawings = ExecuteForDrawings,
                ExecuteForAssembly = ExecuteForAssembly,
                ExportBendLines = ExportBendLines,
                ExportBoundingBox = ExportBoundingBox,
                ExportFlatPatternGeometry = ExportFlatPatternGeometry,
                ExportFormingTools = ExportFormingTools,
                ExportLibraryFeatures = ExportLibraryFeatures,
                IncludeHiddenEdges = IncludeHiddenEdges,
                IncludeSketches = IncludeSketches,
                MergeCoplanarFaces = MergeCoplanarFaces,
                UseDefaultSolidWorksSettings = UseDefaultSolidWorksSettings

            };
        }
    }
}
