/*
 * Defines the HCG export choice for parts and assemblies. It overrides the base hooks with a
 * localized description, a compatibility list, the fixed "hcg" extension and its ExportType_e
 * value. It holds no fields, and Clone copies only the shared base settings into a new instance.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatHCG : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatHCG() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are left out, so this format is offered for part and assembly documents
            // only. A new list is built on each call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.HCG;
        }
        public override object Clone()
        {
            // The new instance comes from the parameterless constructor, and each listed base
            // property is then copied onto it. Anything unlisted keeps the constructor's value.
            return new ExportNeutralFormatHCG()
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
            // This returns the same dotless extension for every model. The ComponentInfo overload
            // matches it.
            return "hcg";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "hcg";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.HCG;
        }

        #endregion
    }
}
