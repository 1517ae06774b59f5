/*
 * Defines the binary Parasolid export choice for parts and assemblies. It supplies the base type
 * with a localized description, a compatibility list, the fixed "x_b" extension and its
 * ExportType_e value. It mirrors the text Parasolid format except for those three values, and
 * Clone copies only the shared base settings.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatParasolidBinary : ExportNeutralFormatBase
    {
        #region Properties



        #endregion

        #region Constructor

        public ExportNeutralFormatParasolidBinary() : base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Only part and assembly documents pass this filter, the same as the text Parasolid
            // format. A new list is returned each time.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.ParasolidBinary;
        }
        public override object Clone()
        {
            // The copy is created with the parameterless constructor, and the listed base
            // properties are then assigned from this instance. Unlisted properties keep
            // constructor defaults.
            return new ExportNeutralFormatParasolidBinary()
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
            return "x_b";
        }

        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "x_b";
        }

        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.ParasolidBinary;
        }

        #endregion
    }
}
