/*
 * Describes the STEP export choice, which accepts assemblies and parts, names its output with a
 * "step" extension and tags it ExportType_e.STEP. Clone rebuilds the same concrete type, so a copy
 * gives the same answers.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatStep : ExportNeutralFormatBase
    {
        public ExportNeutralFormatStep()
        {
        }

        /// <summary>
        /// Each format class returns a different ExportType_e value; this one returns STEP.
        /// </summary>
        public override ExportType_e GetExportType()
        {
            return ExportType_e.STEP;
        }

        protected override string GetDescription()
        {
            return Strings.STEP;
        }

        /// <summary>
        /// Only assemblies and parts are accepted; drawings are excluded. The list is built anew on
        /// every call.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocASSEMBLY,
                swDocumentTypes_e.swDocPART
            };
        }

        /// <summary>
        /// Returns "step" without a leading dot. Both overloads ignore the model argument, null
        /// included.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "step";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "step";
        }

        /// <summary>
        /// Copies the thirteen settings after the empty constructor runs. A base property added
        /// later has to be listed here as well.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatStep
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
