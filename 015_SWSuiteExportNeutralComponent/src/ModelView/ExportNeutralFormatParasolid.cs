/*
 * Defines the text Parasolid export choice for parts and assemblies. It overrides the base hooks
 * with a localized description, a compatibility list, the fixed "x_t" extension and its
 * ExportType_e value. The binary variant elsewhere in this folder differs only in its extension,
 * description and type value.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatParasolid : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatParasolid() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are not listed, so only part and assembly documents are compatible. The
            // list is built fresh per call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.Parasolid;
        }
        public override object Clone()
        {
            // The shared base settings are copied onto a newly constructed instance. Base
            // properties left out of this list keep the constructor's defaults.
            return new ExportNeutralFormatParasolid()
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
            // The extension is constant and dotless, and the model argument is not used. The
            // binary variant returns "x_b" instead.
            return "x_t";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "x_t";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.Parasolid;
        }

        #endregion
    }
}
