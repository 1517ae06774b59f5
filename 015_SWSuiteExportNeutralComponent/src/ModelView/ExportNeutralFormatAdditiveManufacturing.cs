/*
 * Describes the additive-manufacturing neutral export for parts and assemblies. It gives the
 * shared base the document types it accepts, its localized label, the "amf" extension and its
 * export type. It can also copy its settings into a new instance. File naming, validation and the
 * choice of configurations are all handled by ExportNeutralFormatBase.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;
using System.Collections.Generic;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatAdditiveManufacturing : ExportNeutralFormatBase
    {
        public ExportNeutralFormatAdditiveManufacturing() : base()
        {
            
        }
        
        #region Abstract members 

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Drawings are absent here, so the fallback in AdjustExecuteFor enables parts and
            // assemblies only, and the 2D naming rules are never validated.
            return new List<swDocumentTypes_e>() { swDocumentTypes_e.swDocPART, swDocumentTypes_e.swDocASSEMBLY };
        }

        protected override string GetDescription()
        {
             return Strings.AdditiveManufacturing;
        }

        public override object Clone()
        {
            // Every setting the base exposes is copied; each assignment goes through a setter,
            // which may raise PropertyChanged and run Validate on the new object.
            return new ExportNeutralFormatAdditiveManufacturing()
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
            // The extension is returned without a dot; GetDestinationFullPath adds the dot itself.
            return "amf";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "amf";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.AdditiveManufacturing;
        }
        #endregion
    }
}
