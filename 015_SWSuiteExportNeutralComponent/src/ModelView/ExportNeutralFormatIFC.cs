/*
 * Defines the IFC export choice for parts and assemblies. It overrides the base hooks with a
 * localized description, a compatibility list, the fixed "ifc" extension and its ExportType_e
 * value. It has no fields of its own, and Clone copies the shared base settings into a new
 * instance.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatIFC : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatIFC() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are excluded, so only part and assembly documents pass this filter. A new
            // list is built per call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.IFC;
        }
        public override object Clone()
        {
            // Each named base property is copied from this instance onto a newly constructed one.
            // Unnamed properties stay at the constructor's defaults.
            return new ExportNeutralFormatIFC()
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
            // below matches it.
            return "ifc";
        }

        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "ifc";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.IFC;
        }

        #endregion
    }
}
