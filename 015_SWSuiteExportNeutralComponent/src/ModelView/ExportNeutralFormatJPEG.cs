/*
 * Defines the JPEG export choice for parts, assemblies and drawings. It supplies the base type
 * with a localized description, a compatibility list, the fixed "jpg" extension and its
 * ExportType_e value. It has no state of its own, so Clone copies only the shared base settings
 * into a new instance.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatJPEG : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatJPEG() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are included along with parts and assemblies, so every document type passes
            // this filter. A new list is returned each call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY, swDocumentTypes_e.swDocDRAWING };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.JPEG;
        }
        public override object Clone()
        {
            // A new instance is constructed, and the named base properties are then copied onto
            // it. Unnamed ones stay at their constructor values.
            return new ExportNeutralFormatJPEG()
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
            // This returns the same dotless extension for every model and document type. The
            // ComponentInfo overload below matches it.
            return "jpg";
        }

        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "jpg";
        }

        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.JPEG;
        }

        #endregion
    }
}
