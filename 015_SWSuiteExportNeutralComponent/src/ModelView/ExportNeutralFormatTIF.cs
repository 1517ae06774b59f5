/*
 * Describes the TIF export choice, which accepts parts, assemblies and drawings and returns the
 * "tif" extension and the TIF export-type tag. Clone copies its settings into a new instance. The
 * class keeps no state of its own and relies on ExportNeutralFormatBase for everything else.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatTIF : ExportNeutralFormatBase
    {
        public ExportNeutralFormatTIF()
        {
        }

        /// <summary>
        /// All three document kinds are listed, the same set as the PNG and Photoshop choices.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART,
                swDocumentTypes_e.swDocASSEMBLY,
                swDocumentTypes_e.swDocDRAWING
            };
        }

        protected override string GetDescription()
        {
            return Strings.TIF;
        }

        /// <summary>
        /// The result is a new ExportNeutralFormatTIF. Its constructor sets nothing, so each copied
        /// value comes straight from this instance.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatTIF
            {
                ExportConfigurationCriteria3D = this.ExportConfigurationCriteria3D,
                ExportConfigurationCriteria2D = this.ExportConfigurationCriteria2D,
                Mode = this.Mode,
                CustomDescription = this.CustomDescription,
                ApplicationCriteria2D = this.ApplicationCriteria2D,
                ApplicationCriteria3D = this.ApplicationCriteria3D,
                DestinationPath2D = this.DestinationPath2D,
                DestinationPath3D = this.DestinationPath3D,
                FileName2DWithoutExtension = this.FileName2DWithoutExtension,
                FileName3DWithoutExtension = this.FileName3DWithoutExtension,
                ExecuteForParts = this.ExecuteForParts,
                ExecuteForDrawings = this.ExecuteForDrawings,
                ExecuteForAssembly = this.ExecuteForAssembly
            };
        }

        /// <summary>
        /// Returns the three-letter "tif" with no dot for both overloads and any argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "tif";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "tif";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.TIF;
        }
    }
}
