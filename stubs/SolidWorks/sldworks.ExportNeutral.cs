// Stand-in for the SolidWorks API interop: the members the export to neutral formats (015
// NeutralExporterUtility) calls to open documents, activate a configuration or sheet and save them
// in another format.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        ModelDoc2 OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings);
        void CloseDoc(string Name);
        object GetExportFileData(int FileType);
    }

    public partial interface IModelDoc2
    {
        bool ShowConfiguration2(string ConfigurationName);
    }

    public partial interface ModelDocExtension
    {
        bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings);
    }

    public partial interface IPartDoc
    {
        bool ExportToDWG2(string FilePath, string ModelName, int Action, bool ExportToSingleFile, object Alignment, bool IsXDirFlipped, bool IsYDirFlipped, int SheetMetalOptions, object Views);
    }

    public partial interface IDrawingDoc
    {
        bool ActivateSheet(string Name);
    }

    public interface ExportPdfData
    {
        bool ExportAs3D { get; set; }
        bool SetSheets(int Which, object Sheets);
    }
}

namespace SolidWorks.Interop.swconst
{
    public enum swOpenDocOptions_e { swOpenDocOptions_Silent = 1, swOpenDocOptions_ReadOnly = 2 }

    public enum swSaveAsVersion_e { swSaveAsCurrentVersion = 0 }

    public enum swSaveAsOptions_e { swSaveAsOptions_Silent = 1, swSaveAsOptions_Copy = 2 }

    public enum swExportDataFileType_e { swExportPdfData = 1 }

    public enum swExportDataSheetsToExport_e { swExportData_ExportCurrentSheet = 1, swExportData_ExportAllSheets = 2, swExportData_ExportSpecifiedSheets = 3 }

    /// <summary>
    /// Annotation views are 0 in this stub, unlike SolidWorks, where
    /// swExportToDWG_ExportAnnotationViews is 3; sheet metal is 1 in both.
    /// </summary>
    public enum swExportToDWG_e { swExportToDWG_ExportAnnotationViews = 0, swExportToDWG_ExportSheetMetal = 1 }
}
