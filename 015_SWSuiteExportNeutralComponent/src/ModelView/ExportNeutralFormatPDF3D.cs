/*
 * Describes the 3D PDF export choice for parts and assemblies. It reports the "pdf" extension and
 * the PDF3D export-type tag, and Clone copies its settings into a new instance. Unlike the plain
 * PDF choice, its constructor sets its own default 3D file-name template.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatPDF3D : ExportNeutralFormatBase
    {
        public ExportNeutralFormatPDF3D()
        {
            // The template joins three pieces with '_' between them: the file name without
            // extension, the current configuration name and a literal _3D suffix. The 2D template
            // is not touched here.
            FileName3DWithoutExtension = "[File.NameWithoutExtension] + '_' + [File.CurrentConfig.Name] + '_3D'";
        }
        protected override string GetDescription()
        {
            return Strings.PDF3D;
        }
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            // Unlike the plain PDF choice, drawings are not listed, so only parts and assemblies
            // are accepted.
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocASSEMBLY,
                swDocumentTypes_e.swDocPART
            };
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.PDF3D;
        }

        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "pdf";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "pdf";
        }

        public override object Clone()
        {
            // The initializer runs after the constructor, so the copied FileName3DWithoutExtension
            // replaces the default template. A source whose template was edited keeps that edit in
            // the clone.
            return new ExportNeutralFormatPDF3D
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
    }
}
