/*
 * Describes the VDAFS export choice for parts only. It gives the "vda" extension, the VDAFS
 * export-type tag and a description from Strings. Clone makes a new instance of the same class
 * that carries the current settings.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatVDAFS : ExportNeutralFormatBase
    {
        public ExportNeutralFormatVDAFS()
        {
        }

        /// <summary>
        /// A one-item list, so assemblies and drawings are not accepted. A new list is built on
        /// each call.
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
            return Strings.VDAFS;
        }

        /// <summary>
        /// The 2D criteria, path and file-name settings are copied too, even though drawings are
        /// not in the compatibility list.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatVDAFS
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
        /// Returns "vda" for both overloads without looking at the argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "vda";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "vda";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.VDAFS;
        }
    }
}
