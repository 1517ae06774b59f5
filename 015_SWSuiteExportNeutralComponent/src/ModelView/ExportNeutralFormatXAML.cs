/*
 * Describes the XAML export choice for parts only: a description from Strings, the "xaml"
 * extension and the XAML export-type tag. Clone creates a new ExportNeutralFormatXAML and copies
 * the current settings into it, so the copy keeps the same compatibility and extension.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatXAML : ExportNeutralFormatBase
    {
        public ExportNeutralFormatXAML()
        {
        }

        /// <summary>
        /// Only parts are accepted. A fresh list is returned each time.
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
            return Strings.XAML;
        }

        /// <summary>
        /// The object initializer assigns the thirteen properties after the empty constructor runs.
        /// Callers must cast the result, since the return type is object.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatXAML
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
        /// Returns "xaml" without a dot for both overloads, ignoring the argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "xaml";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "xaml";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.XAML;
        }
    }
}
