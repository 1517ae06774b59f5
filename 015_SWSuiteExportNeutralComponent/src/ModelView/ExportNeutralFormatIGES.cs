/*
 * Defines the IGES export choice for parts and assemblies. It supplies the base type with a
 * localized description, a compatibility list, the fixed "igs" extension and its ExportType_e
 * value. It adds no state, so Clone only copies the shared base settings into a fresh instance.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatIGES : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatIGES() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Part and assembly documents are compatible, but drawings are not. The list is
            // recreated on each call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.IGES;
        }
        public override object Clone()
        {
            // The copy is constructed first, and the listed base properties are then copied over
            // one by one. Any base property missing from the list keeps the constructor's default.
            return new ExportNeutralFormatIGES()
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
            // The extension is fixed and dotless, whatever model is passed. The ComponentInfo
            // overload returns the same string.
            return "igs";
        }

        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "igs";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.IGES;
        }

        #endregion
    }
}
