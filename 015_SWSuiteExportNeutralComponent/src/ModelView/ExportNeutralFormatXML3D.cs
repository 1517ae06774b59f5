/*
 * Describes the export choice tagged XML3D for parts and assemblies. It gives the "3dxml"
 * extension and a description from Strings. Clone copies its settings into a new instance of the
 * same class.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatXML3D : ExportNeutralFormatBase
    {
        public ExportNeutralFormatXML3D()
        {
        }

        /// <summary>
        /// Only parts and assemblies are accepted; drawings are not listed.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART,
                swDocumentTypes_e.swDocASSEMBLY
            };
        }

        protected override string GetDescription()
        {
            return Strings.XML3D;
        }

        /// <summary>
        /// Thirteen properties are copied. A property added to the base class later would keep its
        /// default in the clone unless it is listed here.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatXML3D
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
        /// The extension "3dxml" puts the pieces of the enum name XML3D in a different order, so
        /// one cannot be derived from the other. Both overloads ignore their argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "3dxml";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "3dxml";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.XML3D;
        }
    }
}
