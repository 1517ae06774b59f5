/*
 * Defines the HOOPS export choice for parts and assemblies. It supplies the base type with a
 * localized description, a compatibility list, the fixed "hsf" extension and its ExportType_e
 * value. It adds no state, so Clone only has to carry over the shared base settings.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatHOOPS : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatHOOPS() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Only part and assembly documents are compatible; drawings are not in the list. A new
            // list is returned each time.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.HOOPS;
        }
        public override object Clone()
        {
            // The shared base settings are copied onto a freshly constructed instance. Base
            // properties not named here keep their constructor defaults in the copy.
            return new ExportNeutralFormatHOOPS()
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
            // The extension is constant, has no leading dot and ignores the model argument. The
            // ComponentInfo overload returns the same value.
            return "hsf";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "hsf";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.HOOPS;
        }

        #endregion
    }
}
