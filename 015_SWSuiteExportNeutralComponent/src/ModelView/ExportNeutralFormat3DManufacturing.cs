/*
 * Describes the 3MF export format for the neutral-format export, offered for parts and assemblies.
 * It supplies the base class with the compatible document types, a localized description, the file
 * extension and the export type, and it can duplicate its settings through Clone.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <inheritdoc />
    public class ExportNeutralFormat3DManufacturing : ExportNeutralFormatBase
    {
        #region Constructors

        /// <summary>
        ///     CTR
        /// </summary>
        public ExportNeutralFormat3DManufacturing()
        {
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are not in this list, so the format applies only to part and assembly
            // documents.
            return new List<swDocumentTypes_e> { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }

        /// <inheritdoc />
        protected override string GetDescription()
        {
            return Strings.Manufacturing3D;
        }

        /// <inheritdoc />
        public override object Clone()
        {
            // Each setting is copied by plain assignment into a new instance. A setting added to
            // the base later must also be listed here, or the clone keeps that setting's default.
            return new ExportNeutralFormat3DManufacturing
            {
                ExportConfigurationCriteria3D = ExportConfigurationCriteria3D,
                ExportConfigurationCriteria2D = ExportConfigurationCriteria2D,
                Mode = Mode,
                CustomDescription = CustomDescription,
                ApplicationCriteria2D = ApplicationCriteria2D,
                ApplicationCriteria3D = ApplicationCriteria3D,
                DestinationPath2D = DestinationPath2D,
                DestinationPath3D = DestinationPath3D,
                FileName2DWithoutExtension = FileName2DWithoutExtension,
                FileName3DWithoutExtension = FileName3DWithoutExtension,
                ExecuteForParts = ExecuteForParts,
                ExecuteForDrawings = ExecuteForDrawings,
                ExecuteForAssembly = ExecuteForAssembly
            };
        }

        /// <inheritdoc />
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            // Gives the extension without a leading dot, the same for every model. The
            // ComponentInfo overload below returns the same value.
            return "3mf";
        }

        /// <inheritdoc />
        public override string GetDestinationExtension(ComponentInfo model) =>
            "3mf";

        /// <inheritdoc />
        public override ExportType_e GetExportType()
        {
            return ExportType_e.Manufacturing3D;
        }

        #endregion
    }
}
