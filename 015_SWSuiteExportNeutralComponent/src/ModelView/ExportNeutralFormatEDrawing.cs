/*
 * Defines the eDrawings export choice. It is the only format in this folder whose output extension
 * depends on the document type. It accepts drawings, assemblies and parts, and picks the extension
 * from the SolidWorks document type of a ModelDoc2 or from a ComponentInfo's stored type. Its
 * constructor seeds both output file names with a placeholder token.
 */
using System.Collections.Generic;
using System.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatEDrawing : ExportNeutralFormatBase
    {
        #region Constructor
        public ExportNeutralFormatEDrawing() : base()
        {
            // The chained assignment sets the 2D name first and then assigns that same value to
            // the 3D name. The placeholder is stored as it is and is not expanded here.
            this.FileName3DWithoutExtension = FileName2DWithoutExtension = "[File.NameWithoutExtension]";
        }
        #endregion

        #region Methods

        protected override string GetDescription()
        {
            return Localization.Strings.EDRW;
        }

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // All three document types are listed, so this format accepts any part, assembly or
            // drawing.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocDRAWING, swDocumentTypes_e.swDocASSEMBLY, swDocumentTypes_e.swDocPART };
        }
        public override Utility.ExportType_e GetExportType()
        {
            return Utility.ExportType_e.EDRW;
        }

        public override string GetDestinationExtension(ModelDoc2 model)
        {
            // ModelDoc2.GetType returns the document type as an int. A drawing maps to "edrw" and
            // an assembly to "easm". Any other value, including a part, falls through to "eprt".
            if (model.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                return "edrw";
            if (model.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                return "easm";
            return "eprt";

        }
        public override string GetDestinationExtension(Utility.ComponentInfo model)
        {
            // This applies the same mapping as the overload above, but reads the stored
            // ModelDocType instead of querying an open model.
            if (model.ModelDocType == (int)swDocumentTypes_e.swDocDRAWING)
                return "edrw";
            if (model.ModelDocType == (int)swDocumentTypes_e.swDocASSEMBLY)
                return "easm";
            return "eprt";

        }
        public override object Clone()
        {
            // The constructor writes the placeholder into both file names, and then the
            // initializer replaces them with this instance's names. The copy therefore keeps any
            // custom names.
            return new ExportNeutralFormatEDrawing()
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
        #endregion

    } 
}
