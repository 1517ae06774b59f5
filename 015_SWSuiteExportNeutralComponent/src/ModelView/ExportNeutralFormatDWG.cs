/*
 * Defines the DWG export choice. It shares its nine line-export options with DXF through
 * ExportNeutralFormatDXFDWG and adds only the hooks specific to this format. Unlike the other
 * formats in this folder, it accepts drawings and parts but not assemblies. Its Clone carries both
 * the shared base settings and the DXF/DWG options into a new instance.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatDWG : ExportNeutralFormatDXFDWG
    {
        #region Construtor
        /// <summary>
        /// No defaults are added beyond the intermediate base, so a new instance starts with only
        /// UseDefaultSolidWorksSettings on. A new DXF instance, by contrast, also starts with
        /// flat-pattern geometry and bend lines on.
        /// </summary>
        public ExportNeutralFormatDWG() : base() { }
        #endregion
        protected override string GetDescription()
        {
            return Localization.Strings.DWG;
        }

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Assemblies are absent from this list, so an assembly document is not treated as
            // compatible with DWG.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocDRAWING, swDocumentTypes_e.swDocPART };
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.DWG;
        }

        public override string GetDestinationExtension(ModelDoc2 model)
        {
            // The extension is fixed and has no leading dot; it does not depend on the model.
            return "dwg";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "dwg";
        }
        public override object Clone()
        {
            // Besides the shared base settings, this copies all nine DXF/DWG options, so the copy
            // matches the source whatever the constructor set.
            return new ExportNeutralFormatDWG()
            {
                ExportConfigurationCriteria3D = ExportConfigurationCriteria3D,
                ExportConfigurationCriteria2D = ExportConfigurationCriteria2D,
                Mode = Mode,
                ApplicationCriteria3D = ApplicationCriteria3D,
                ApplicationCriteria2D = ApplicationCriteria2D,
                CustomDescription = CustomDescription,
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
                UseDefaultSolidWorksSettings = UseDefaultSolidWorksSettings,
                MergeCoplanarFaces = MergeCoplanarFaces

            };
        }
    }
}
