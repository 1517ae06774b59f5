/*
 * Describes the STL export choice for parts and assemblies: a description from Strings, the "stl"
 * extension and the STL export-type tag. Clone copies its settings into a new instance. All
 * behaviour beyond these constants is inherited from ExportNeutralFormatBase.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatSTL : ExportNeutralFormatBase
    {
        public ExportNeutralFormatSTL()
        {
        }

        /// <summary>
        /// Drawings are not listed. A new list is returned on each call.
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
            return Strings.STL;
        }

        /// <summary>
        /// The object initializer carries over thirteen properties. Anything else the base holds
        /// keeps the value the parameterless constructor gives it.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatSTL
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
        /// Both overloads return "stl" without a dot and never read the argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "stl";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "stl";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.STL;
        }
    }
}
