/*
 * Describes the VRML export choice for parts only, with the "wrl" extension and the VRML
 * export-type tag, plus a Clone that copies its settings into a new instance. The extension
 * differs from the format's name, so these two values must not be assumed to match.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatVRML : ExportNeutralFormatBase
    {
        public ExportNeutralFormatVRML()
        {
        }

        /// <summary>
        /// Only parts are accepted. The list is rebuilt on every call.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART
            };
        }

        protected override string GetDescription()
        {
            return Strings.VRML;
        }

        /// <summary>
        /// Copies thirteen settings from this instance; any setting not listed keeps its default in
        /// the copy.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatVRML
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
        /// Returns "wrl" for both overloads. The argument is not read, so null gives the same
        /// result.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "wrl";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "wrl";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.VRML;
        }
    }
}
