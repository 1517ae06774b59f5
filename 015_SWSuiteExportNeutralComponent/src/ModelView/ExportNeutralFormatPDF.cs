/*
 * Describes the PDF export choice: which document kinds it accepts, its description text, its
 * export-type tag and the fixed "pdf" extension, plus a Clone that copies its settings into a
 * fresh instance. Every member overrides ExportNeutralFormatBase, so this class supplies only
 * constants and keeps no state of its own.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatPDF : ExportNeutralFormatBase
    {
        public ExportNeutralFormatPDF()
        {
        }
        protected override string GetDescription()
        {
            return Strings.PDF;
        }
        /// <summary>
        /// Drawings are accepted as well as assemblies and parts. A new list is built on every
        /// call, so no list instance is shared between calls.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocDRAWING,
                swDocumentTypes_e.swDocASSEMBLY,
                swDocumentTypes_e.swDocPART
            };
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.PDF;
        }

        /// <summary>
        /// Both overloads return the extension without a leading dot and never read their argument,
        /// so a null model gets the same answer.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "pdf";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "pdf";
        }

        /// <summary>
        /// The object initializer runs after the empty constructor and copies exactly thirteen
        /// settings. A property added to the base later must also be listed here, or the clone will
        /// hold that property's default.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatPDF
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
    }
}
