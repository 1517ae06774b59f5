// Stand-in for the SolidWorks application: the members the neutral export calls to activate a
// configuration or sheet and save a document in another format. Saving writes the stand-in
// export file (a text naming source, configuration or sheet, and format).
using System;
using SolidWorks.Interop.StandIn;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public partial class SldWorksClass
    {
        /// <summary>Only PDF export data exists.</summary>
        public object GetExportFileData(int FileType)
        {
            return FileType == (int)swExportDataFileType_e.swExportPdfData ? new SwExportPdfData() : null;
        }
    }

    internal class SwExportPdfData : MarshalByRefObject, ExportPdfData
    {
        public bool ExportAs3D { get; set; }
        internal int Which { get; private set; }
        internal string[] Sheets { get; private set; }

        public bool SetSheets(int Which, object Sheets)
        {
            this.Which = Which;
            this.Sheets = Sheets as string[];
            return true;
        }
    }

    public partial class SwDocument
    {
        public bool ShowConfiguration2(string ConfigurationName)
        {
            var c = GetType() == 3 ? null : File.Configuration(ConfigurationName);
            if (c == null) return false;
            ActiveConfigurationName = StandInFile.Name(c);
            return true;
        }

        public bool ActivateSheet(string Name)
        {
            var s = GetType() == 3 ? File.Sheet(Name) : null;
            if (s == null) return false;
            ActiveSheetName = StandInFile.Name(s);
            return true;
        }

        /// <summary>The flat pattern of a part, for the active configuration.</summary>
        public bool ExportToDWG2(string FilePath, string ModelName, int Action, bool ExportToSingleFile, object Alignment, bool IsXDirFlipped, bool IsYDirFlipped, int SheetMetalOptions, object Views)
        {
            if (GetType() != 1) return false;
            try { File.Export(FilePath, ActiveConfigurationName, null); return true; }
            catch (Exception) { return false; }
        }
    }

    internal partial class SwExtension
    {
        /// <summary>Exports the active configuration, or the active sheet (the sheets named in
        /// the PDF data, when given) of a drawing; Errors is 1 when the file cannot be written.</summary>
        public bool SaveAs(string Name, int Version, int Options, object ExportData, ref int Errors, ref int Warnings)
        {
            bool drawing = doc.GetType() == 3;
            string sheet = drawing ? doc.ActiveSheetName : null;
            var pdf = ExportData as SwExportPdfData;
            if (drawing && pdf != null && pdf.Sheets != null && pdf.Which == (int)swExportDataSheetsToExport_e.swExportData_ExportSpecifiedSheets)
                sheet = string.Join(",", pdf.Sheets);

            Warnings = 0;
            try
            {
                doc.File.SaveOrExport(Name, drawing ? null : doc.ActiveConfigurationName, sheet);
                Errors = 0;
                return true;
            }
            catch (Exception)
            {
                Errors = 1;
                return false;
            }
        }
    }
}
