/*
 * Defines the Illustrator export choice. Unlike most formats here, it accepts drawings as well as
 * parts and assemblies. It overrides the base hooks with a localized description, the
 * compatibility list, the fixed "ai" extension and its ExportType_e value. It holds no fields, and
 * Clone copies only the shared base settings.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatIllustrator : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatIllustrator() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // All three document types are listed, so parts, assemblies and drawings are all
            // accepted. A new list is built on every call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY, swDocumentTypes_e.swDocDRAWING };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.Illustrator;
        }
        public override object Clone()
        {
            // The listed base properties are copied onto a freshly constructed instance.
            // Properties not named here keep the constructor's defaults.
            return new ExportNeutralFormatIllustrator()
            {
                ExportConfigurationCriteria3D = ExportConfigurationCriteria3D,
                ExportConfigurationCriteria2D = ExportConfigurationCriteria2D,
                Mode = Mode,
                CustomDescription = CustomDescription,
                ApplicationCriteria2D = ApplicationCriteria2D,
                ApplicationCriteria3D = ApplicationCriteria3D,
                DestinationPath2D = DestinationPath2D,
                DestinationPath3D = DestinationPath3D,
                FileName2DWithoutExtension = this.FileName2DWithoutExtension,
                FileName3DWithoutExtension = this.FileName3DWithoutExtension,
                ExecuteForParts = ExecuteForParts,
                ExecuteForDrawings = ExecuteForDrawings,
                ExecuteForAssembly = ExecuteForAssembly

            };
        }
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            // The same dotless extension is used for every document type, including drawings. The
            // ComponentInfo overload matches it.
            return "ai";
        }

        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "ai";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.Illustrator;
        }

        #endregion
    }
}
