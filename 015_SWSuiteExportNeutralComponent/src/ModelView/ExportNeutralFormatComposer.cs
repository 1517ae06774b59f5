/*
 * Defines the Composer export choice for parts and assemblies. It overrides the base type's hooks
 * with a localized description, a document-type filter, the fixed "smg" extension and its
 * ExportType_e value, and it can copy its shared settings into a new instance. It holds no fields
 * of its own.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatComposer : ExportNeutralFormatBase
    {
        #region Properties


        #endregion

        #region Constructor

        public ExportNeutralFormatComposer() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Only part and assembly documents pass this filter; drawings are left out. A new list
            // is returned on each call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.Composer;
        }
        public override object Clone()
        {
            // The copy is built with the parameterless constructor, and then each listed property
            // is copied across from this instance. Properties not listed here stay at the copy's
            // constructor defaults.
            return new ExportNeutralFormatComposer()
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
            // The result is the same for every model, and it has no leading dot. The ComponentInfo
            // overload below returns the identical string.
            return "smg";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "smg";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.Composer;
        }

        #endregion
    }
}
