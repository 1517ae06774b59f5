/*
 * Defines the CATIA graphics export choice for parts and assemblies. It overrides the base type's
 * hooks with a localized description, a document-type filter, the fixed extension and its
 * ExportType_e value, and it can copy its shared settings into a new instance. It adds no state of
 * its own.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatCatia : ExportNeutralFormatBase
    {
        #region Properties

        #endregion

        #region Constructor

        public ExportNeutralFormatCatia():base() { }

        #endregion

        #region Methods

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are not in this list, so only part and assembly documents are treated as
            // compatible. A new list is built on every call.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }
        protected override string GetDescription()
        {
            return Localization.Strings.CatiaGraphics;
        }
        public override object Clone()
        {
            // The object initializer copies the shared settings onto a freshly constructed
            // instance. Any base property not named here keeps whatever value the constructor gave
            // it.
            return new ExportNeutralFormatCatia()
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
            // The extension has no leading dot and ignores the model passed in. The ComponentInfo
            // overload below returns the same value.
            return "cgr";
        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            return "cgr";
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.CatiaGraphics;
        }

        #endregion
    }
}
