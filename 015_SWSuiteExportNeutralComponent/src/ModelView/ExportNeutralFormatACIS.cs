/*
 * Describes the ACIS neutral export for parts and assemblies. It answers the questions the shared
 * base asks of each format: which document types it accepts, its localized label, the "sat"
 * extension and its export type. It can also copy its settings into a new instance. Naming,
 * validation and applicability all run in ExportNeutralFormatBase.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;
using System.Collections.Generic;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatACIS : ExportNeutralFormatBase
    {
        public ExportNeutralFormatACIS() : base()
        {

        }
        
        #region Abstract members 

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are left out, so AdjustExecuteFor never sets ExecuteForDrawings and
            // Validate never checks the 2D naming rules for this format.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }

        protected override string GetDescription()
        {
             return Strings.ACIS;
        }

        public override object Clone()
        {
            // The new object's setters fire change events and validation as each copied value is
            // assigned.
            return new ExportNeutralFormatACIS()
            {
                ExportConfigurationCriteria3D = this.ExportConfigurationCriteria3D,
                ExportConfigurationCriteria2D = this.ExportConfigurationCriteria2D,                 
                Mode = this.Mode,
                CustomDescription = this.CustomDescription,                
                ApplicationCriteria2D = this.ApplicationCriteria2D,
                ApplicationCriteria3D = this.ApplicationCriteria3D,
                DestinationPath2D = this.DestinationPath2D,
                DestinationPath3D = this.DestinationPath3D,
                FileName2DWithoutExtension = this.FileName2DWithoutExtension,
                FileName3DWithoutExtension = this.FileName3DWithoutExtension,
                ExecuteForParts = this.ExecuteForParts,
                ExecuteForDrawings = this.ExecuteForDrawings, 
                ExecuteForAssembly = this.ExecuteForAssembly
            };
        }

        public override string GetDestinationExtension(ModelDoc2 model)
        {
            // The extension has no leading dot, because GetDestinationFullPath inserts the dot
            // itself.
            return "sat";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "sat";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.ACIS;
        }
        #endregion
    }
}
