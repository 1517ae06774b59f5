/*
 * Holds four export choices, for Photoshop, PNG, polygon mesh and ProE output. Each is a small
 * subclass of ExportNeutralFormatBase that supplies constant answers: the document kinds it
 * accepts, a description from Strings, an extension without a dot and an export-type tag. Clone in
 * each class builds a new instance of that same class and copies thirteen settings across, so the
 * copy keeps its concrete type and with it its extension and compatibility list. None of the
 * classes declares state of its own; every property they copy is inherited.
 */
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralFormatPhotoshop : ExportNeutralFormatBase
    {
        public ExportNeutralFormatPhotoshop()
        {
        }

        /// <summary>
        /// Parts, assemblies and drawings are all accepted. The list is rebuilt on each call.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART,
                swDocumentTypes_e.swDocASSEMBLY,
                swDocumentTypes_e.swDocDRAWING
            };
        }

        protected override string GetDescription()
        {
            return Strings.Photoshop;
        }

        /// <summary>
        /// Clone's declared return type is object, so callers must cast the result. Only the
        /// thirteen listed properties are copied; any base property not named here keeps its
        /// default in the copy.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatPhotoshop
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

        /// <summary>
        /// Both overloads ignore their argument and return "psd" with no leading dot, so a null
        /// argument gives the same result.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "psd";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "psd";
        }

        /// <summary>
        /// Maps this class to ExportType_e.Photoshop; each class in this file returns a different
        /// tag.
        /// </summary>
        public override ExportType_e GetExportType()
        {
            return ExportType_e.Photoshop;
        }
    }

    /// <summary>
    /// PNG choice. It accepts the same document kinds as the Photoshop choice and differs only in
    /// its description, extension and export-type tag.
    /// </summary>
    public class ExportNeutralFormatPNG : ExportNeutralFormatBase
    {
        public ExportNeutralFormatPNG()
        {
        }

        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART,
                swDocumentTypes_e.swDocASSEMBLY,
                swDocumentTypes_e.swDocDRAWING
            };
        }

        protected override string GetDescription()
        {
            return Strings.PNG;
        }

        /// <summary>
        /// Copies the same thirteen settings as the other choices. These lists must stay in step,
        /// because a setting missing from one Clone would revert to its default for that format.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatPNG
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

        /// <summary>
        /// Returns "png" for both a model and a component, whatever the argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "png";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "png";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.PNG;
        }
    }

    /// <summary>
    /// Polygon mesh choice, written with the "ply" extension.
    /// </summary>
    public class ExportNeutralFormatPolygon : ExportNeutralFormatBase
    {
        public ExportNeutralFormatPolygon()
        {
        }

        /// <summary>
        /// Drawings are left out, so only parts and assemblies are accepted.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART,
                swDocumentTypes_e.swDocASSEMBLY
            };
        }

        protected override string GetDescription()
        {
            return Strings.Polygon;
        }

        /// <summary>
        /// The new object is an ExportNeutralFormatPolygon, so GetDestinationExtension on the copy
        /// still gives "ply".
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatPolygon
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

        /// <summary>
        /// Returns "ply" for both overloads, whatever the argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "ply";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "ply";
        }

        public override ExportType_e GetExportType()
        {
            return ExportType_e.Polygon;
        }
    }

    /// <summary>
    /// ProE choice, which has the narrowest compatibility in this file: parts only.
    /// </summary>
    public class ExportNeutralFormatProE : ExportNeutralFormatBase
    {
        public ExportNeutralFormatProE()
        {
        }

        /// <summary>
        /// A single-entry list, so assemblies and drawings are not accepted.
        /// </summary>
        protected override IEnumerable<swDocumentTypes_e> GetDocumentCompatibility()
        {
            return new List<swDocumentTypes_e>
            {
                swDocumentTypes_e.swDocPART
            };
        }

        protected override string GetDescription()
        {
            return Strings.ProE;
        }

        /// <summary>
        /// The 2D settings are copied as well, even though drawings are not accepted, so the clone
        /// keeps them exactly as the source had them.
        /// </summary>
        public override object Clone()
        {
            return new ExportNeutralFormatProE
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

        /// <summary>
        /// Returns "prt" for both overloads, regardless of the argument.
        /// </summary>
        public override string GetDestinationExtension(ModelDoc2 model)
        {
            return "prt";
        }

        public override string GetDestinationExtension(ComponentInfo model)
        {
            return "prt";
        }

        /// <summary>
        /// Pairs this class with ExportType_e.ProE; the other three classes in this file map to
        /// Photoshop, PNG and Polygon.
        /// </summary>
        public override ExportType_e GetExportType()
        {
            return ExportType_e.ProE;
        }
    }
}
