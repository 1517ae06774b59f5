/*
 * Runs a profile-based neutral export for either the active SolidWorks model or a list of files
 * chosen in Explorer. Both public entry points look up the profile by name and build a
 * BomTreeInfo, then hand it to ExportTree. ExportTree walks the tree's flat list one document at a
 * time, reuses or opens each model, and saves each of its tasks through ExportOneTask and SaveAs.
 * It reports log entries, percentage and totals to the progress dialog as it goes. The serial,
 * timestamp and counter used for file naming are set per instance and shared by every task, so a
 * reused instance keeps counting from where it stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnelix.Lib.SW;
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.Interfaces;

namespace SWSuite.ExportNeutralComponent.Utility
{
    /// <summary>
    /// Runs one export by profile: reads the document tree, shows it in the progress dialog,
    /// then saves every task of every document in its rule's format through SolidWorks.
    /// </summary>
    public class NeutralExporterUtility
    {
        /// <summary>
        /// Passed to both tree readers.
        /// </summary>
        private readonly ISWSuite _Suite;
        /// <summary>
        /// May be null in batch mode; ExportModelToNeutralsBatch then starts its own SolidWorks
        /// session when there is work to do.
        /// </summary>
        private readonly SldWorks _SwApp;
        /// <summary>
        /// The active document, which OpenDocument reuses when a component's path matches it; it
        /// may be null, since OpenDocument checks for that.
        /// </summary>
        private readonly ModelDoc2 _Model;
        /// <summary>
        /// Holds the profiles that FindProfile searches.
        /// </summary>
        private readonly ExportNeutralViewModel2 _Settings;

        // Fixed for the whole run, so [Export.Serial] and [Export.TimeStamp] are the same for
        // every file; [Export.Counter] counts the files attempted so far.
        private readonly Guid _ExportSerial;
        private readonly DateTime _ExportTimeStamp;
        /// <summary>
        /// Incremented in ExportOneTask before each name is built, so the first task gets 1; it
        /// also advances for tasks that later fail.
        /// </summary>
        private int _ExportCount;

        /// <summary>
        /// The timestamp is taken here, so every file is named with the construction time, not the
        /// time its own save starts.
        /// </summary>
        public NeutralExporterUtility(ISWSuite suite, SldWorks swApp, ModelDoc2 model, ExportNeutralViewModel2 settings)
        {
            _Suite = suite;
            _SwApp = swApp;
            _Model = model;
            _Settings = settings;
            _ExportSerial = Guid.NewGuid();
            _ExportTimeStamp = DateTime.Now;
        }

        /// <summary>
        /// Exports the model handed to the constructor (the active document) and its tree.
        /// </summary>
        public void ExportModelToNeutrals(ISWSuiteProgressDialog dialog, string profileName, ExportStatsCollection stats)
        {
            // FindProfile has already logged the reason when it returns null, so nothing more is
            // reported.
            ExportNeutralProfile profile = FindProfile(dialog, profileName);
            if (profile == null)
                return;

            // Any other document type is refused with an error before any reference is read.
            if (!ModelDocUtility.IsPartOrAssembly(_Model) && !ModelDocUtility.IsDrawing(_Model))
            {
                dialog.AddLogEntry(string.Format(Strings.NotSupportedModel, _Model.GetPathName()), ISWSuiteProgressDialogLogEntryType.Error);
                return;
            }

            dialog.SetSecondaryTitle(string.Format(Strings.ReadingReferences, _Model.GetPathName()));
            dialog.AddLogEntry(string.Format(Strings.ReadingReferences, _Model.GetPathName()), ISWSuiteProgressDialogLogEntryType.Info);
            // The tree goes to ExportTree as ReadBom returns it; the batch path calls
            // ComputeFlatList, AssignTasks and ComputeAllExport itself.
            BomTreeInfo tree = new SolidWorksBomTreeReader(_Suite).ReadBom(_Model, profile);

            ExportTree(dialog, _SwApp, profile, tree, stats);
        }

        /// <summary>
        /// Exports files chosen in Explorer. The trees are read with the Document Manager into one
        /// tree, so a document shared by several files is exported once. Without a running
        /// SolidWorks, a batch session is started for the export and closed afterwards.
        /// </summary>
        public void ExportModelToNeutralsBatch(ISWSuiteProgressDialog dialog, string profileName, ExportStatsCollection stats, List<string> files)
        {
            // An unknown profile stops the batch before any file is read.
            ExportNeutralProfile profile = FindProfile(dialog, profileName);
            if (profile == null)
                return;

            // One reader serves every file.
            var reader = new DocumentManagerBomTreeReader(_Suite);
            BomTreeInfo tree = new BomTreeInfo();
            foreach (string file in files)
            {
                // A stop during reading returns before ExportTree, so nothing is exported and no
                // totals are logged.
                if (dialog.StopPending)
                {
                    dialog.AddLogEntry(Strings.OperationAbortedByUser, ISWSuiteProgressDialogLogEntryType.Warning);
                    return;
                }

                // A file that is not a SolidWorks file is skipped with a warning, and the loop
                // goes on to the next one.
                if (!Pelnelix.Lib.DM.AppUtility.IsSolidWorksFile(file))
                {
                    dialog.AddLogEntry(string.Format(Strings.NotSupportedModel, file), ISWSuiteProgressDialogLogEntryType.Warning);
                    continue;
                }

                dialog.SetSecondaryTitle(string.Format(Strings.ReadingReferences, file));
                dialog.AddLogEntry(string.Format(Strings.ReadingReferences, file), ISWSuiteProgressDialogLogEntryType.Info);
                // Only the children of each read root are appended, so all selected files hang
                // under the one root created above.
                tree.Children.AddRange(reader.ReadBom(file, profile, false).Children);
            }

            // These three steps run on the merged tree once every file has been read.
            tree.ComputeFlatList();
            tree.AssignTasks(profile);
            tree.ComputeAllExport();

            // SolidWorks is only started when there is something to save.
            if (_SwApp != null || !tree.FlatList.Values.Any(x => x.First().Exports.Count > 0))
            {
                // Either a session already exists, or no document has a task and _SwApp is passed
                // as it is, which may be null.
                ExportTree(dialog, _SwApp, profile, tree, stats);
            }
            else
            {
                // The COM object of the new process is fetched by its process id.
                var process = SolidWorksProcessUtility.StartNewSolidWorksProcess(true);
                SldWorks app = SolidWorksProcessUtility.RetriveComObject(process.Id);
                try
                {
                    ExportTree(dialog, app, profile, tree, stats);
                }
                finally
                {
                    // Runs even when ExportTree throws, so the started session is always closed.
                    SolidWorksProcessUtility.CloseAndReleaseSolidWorks(app);
                }
            }
        }

        /// <summary>
        /// Only a profile with at least one rule can run; the name is matched ignoring case.
        /// </summary>
        private ExportNeutralProfile FindProfile(ISWSuiteProgressDialog dialog, string profileName)
        {
            // Profiles without rules are skipped even when their name matches, so a later profile
            // with the same name and at least one rule can be chosen; among several valid matches
            // the first one wins.
            ExportNeutralProfile profile = _Settings.Profiles.FirstOrDefault(x => x.Exports.Count > 0 &&
                string.Equals(x.ProfileName, profileName, StringComparison.CurrentCultureIgnoreCase));

            // The outcome is logged either way, so the log always shows which profile was used or
            // that none matched.
            if (profile == null)
                dialog.AddLogEntry(string.Format(Strings.NoValidProfileMatch, profileName), ISWSuiteProgressDialogLogEntryType.Error);
            else
                dialog.AddLogEntry(string.Format(Strings.LogProfileName, profile.ProfileName), ISWSuiteProgressDialogLogEntryType.Info);

            return profile;
        }

        /// <summary>
        /// Binds the tree to the dialog, exports each document that has conversions, updates
        /// progress after every task, and ends with summary counts.
        /// </summary>
        private void ExportTree(ISWSuiteProgressDialog dialog, SldWorks app, ExportNeutralProfile profile, BomTreeInfo tree, ExportStatsCollection stats)
        {
            // Invoke runs on the dialog's dispatcher thread and waits for it, so the tree is bound
            // before any status change is made.
            dialog.DispatcherObj.Invoke(new Action(() => { dialog.CustomUI.DataContext = tree; }));

            // Occurrences of one key share the same task objects, so the first occurrence holds
            // every task of that document.
            List<List<ComponentInfo>> documents = tree.FlatList.Values.Where(x => x.First().TotalConversion > 0).ToList();
            // For example, one document with 2 conversions and one with 3 give a total of 5, so
            // each finished task advances the bar by 20 percent.
            int total = documents.Sum(x => x.First().TotalConversion);
            int processed = 0;

            dialog.AddLogEntry(string.Format(Strings.TotalConversion, total), ISWSuiteProgressDialogLogEntryType.Info);
            dialog.SetPercentage(0);

            foreach (List<ComponentInfo> occurrences in documents)
            {
                // Stop is checked between documents here and between tasks below; tasks that are
                // skipped stay not done, and the summary is still logged.
                if (dialog.StopPending)
                    break;

                // The first occurrence carries the path, document type and every task of that
                // document.
                ComponentInfo component = occurrences.First();
                dialog.SetSecondaryTitle(component.FileName);

                bool openedHere;
                ModelDoc2 model = OpenDocument(dialog, app, component, out openedHere);
                // A document that cannot be opened has all its tasks marked failed and counted as
                // processed, so the progress bar still moves past it.
                if (model == null)
                {
                    foreach (ExportTask task in component.Exports)
                    {
                        task.DoneWithError = true;
                        task.Done = true;
                    }
                    processed += component.Exports.Count;
                    // Every occurrence refreshes its own status, because each of them is shown
                    // separately in the tree.
                    foreach (ComponentInfo occurrence in occurrences)
                        occurrence.UpdateExportStatus();
                    // For example, 3 processed out of 5 gives 60.
                    dialog.SetPercentage(total > 0 ? processed * 100.0 / total : 100);
                }
                else
                {
                    try
                    {
                        foreach (ExportTask task in component.Exports)
                        {
                            if (dialog.StopPending)
                                break;

                            // Only successful saves are added to the statistics.
                            if (ExportOneTask(dialog, app, model, component, task, profile))
                                stats.IncrementStats(task.ExportRule.GetExportType());
                            // Counted whether or not the save succeeded.
                            processed++;
                            foreach (ComponentInfo occurrence in occurrences)
                                occurrence.UpdateExportStatus();
                            dialog.SetPercentage(total > 0 ? processed * 100.0 / total : 100);
                        }
                    }
                    finally
                    {
                        // A document opened here is closed by its title; a document that was
                        // already open is set back to its ActiveConfiguration configuration or
                        // sheet, since ExportOneTask switched it to each task's own configuration
                        // or sheet.
                        if (openedHere)
                            app.CloseDoc(model.GetTitle());
                        else
                            ShowConfigurationOrSheet(model, component, component.ActiveConfiguration);
                    }
                }
            }

            // The totals are read from the first occurrence of each document, the same object that
            // holds its tasks.
            dialog.AddLogEntry(string.Format(Strings.TotalConversionDone, documents.Sum(x => x.First().TotalOkConversion)), ISWSuiteProgressDialogLogEntryType.Info);
            int failed = documents.Sum(x => x.First().TotalKoConversion);
            dialog.AddLogEntry(string.Format(Strings.TotalConversionError, failed), failed > 0 ? ISWSuiteProgressDialogLogEntryType.Error : ISWSuiteProgressDialogLogEntryType.Info);
            dialog.AddLogEntry(string.Format(Strings.TotalExportedDocuments, documents.Count(x => x.First().TotalOkConversion > 0)), ISWSuiteProgressDialogLogEntryType.Info);
            // If the run was stopped, the log ends with a warning instead of the completion
            // message.
            if (dialog.StopPending)
                dialog.AddLogEntry(Strings.OperationAbortedByUser, ISWSuiteProgressDialogLogEntryType.Warning);
            else
                dialog.AddLogEntry(Strings.OperationCompleted, ISWSuiteProgressDialogLogEntryType.Info);
        }

        /// <summary>
        /// Uses the document when it is already open (the active model, or a component loaded with
        /// it); otherwise opens it silently and read-only, and reports that the caller must close it.
        /// </summary>
        private ModelDoc2 OpenDocument(ISWSuiteProgressDialog dialog, SldWorks app, ComponentInfo component, out bool openedHere)
        {
            // Stays false for reused documents, so ExportTree never closes a document it did not
            // open.
            openedHere = false;
            // Path match ignores case; _Model is skipped when it is null.
            if (_Model != null && string.Equals(_Model.GetPathName(), component.FullPath, StringComparison.CurrentCultureIgnoreCase))
                return _Model;

            // A document that is already loaded, for example as a component of the active model,
            // is reused rather than opened a second time.
            ModelDoc2 model = app.GetOpenDocumentByName(component.FullPath) as ModelDoc2;
            if (model != null)
                return model;

            int errors = 0;
            int warnings = 0;
            // The document is opened silently and read-only, so no dialogs block the run.
            model = app.OpenDoc6(component.FullPath, component.ModelDocType,
                (int)(swOpenDocOptions_e.swOpenDocOptions_Silent | swOpenDocOptions_e.swOpenDocOptions_ReadOnly),
                string.Empty, ref errors, ref warnings) as ModelDoc2;

            // Both codes are logged, and null makes the caller mark every task of the document as
            // failed.
            if (model == null)
            {
                dialog.AddLogEntry(string.Format(Strings.OpenDocErrorLog, component.FullPath, errors, warnings), ISWSuiteProgressDialogLogEntryType.Error);
                return null;
            }
            // Warnings alone do not stop the export; they are only logged.
            if (warnings != 0)
                dialog.AddLogEntry(string.Format(Strings.OpenDocWarningLog, component.FullPath, warnings), ISWSuiteProgressDialogLogEntryType.Warning);

            openedHere = true;
            return model;
        }

        /// <summary>
        /// Drawings switch sheet and other documents switch configuration; a null or empty name
        /// leaves the document as it is.
        /// </summary>
        private static void ShowConfigurationOrSheet(ModelDoc2 model, ComponentInfo component, string configurationOrSheet)
        {
            if (string.IsNullOrEmpty(configurationOrSheet))
                return;
            if (component.ModelDocType == (int)swDocumentTypes_e.swDocDRAWING)
                ((DrawingDoc)model).ActivateSheet(configurationOrSheet);
            else
                model.ShowConfiguration2(configurationOrSheet);
        }

        /// <summary>
        /// Activates the task's configuration or sheet, names the file by the rule and saves it.
        /// The task is marked done either way; a failure is logged and kept on the task.
        /// </summary>
        private bool ExportOneTask(ISWSuiteProgressDialog dialog, SldWorks app, ModelDoc2 model, ComponentInfo component, ExportTask task, ExportNeutralProfile profile)
        {
            // fullPath starts as the source path, so an exception thrown before naming still logs
            // a path.
            ExportNeutralFormatBase rule = task.ExportRule;
            string fullPath = component.FullPath;
            bool ok = false;
            try
            {
                // Called inside the try, so a failed switch is logged as an exception for this
                // task only.
                ShowConfigurationOrSheet(model, component, task.Configuration);

                // Naming rules such as [File.CurrentConfig.Name] read the configuration being
                // exported.
                component.CurrentConfiguration = task.Configuration;
                // For example, the third task of a run gets counter 3, even when an earlier task
                // failed.
                _ExportCount++;
                fullPath = rule.GetDestinationFullPath(component, true, out string folderName, out string fileName,
                    _ExportSerial, _ExportCount, _ExportTimeStamp, profile.ProfileName, rule.CustomDescription);

                // These codes stay 0 when the flat-pattern branch of SaveAs is taken, so its
                // failure log shows zeros.
                int errors = 0;
                int warnings = 0;
                ok = SaveAs(app, model, component, task.Configuration, rule, fullPath, ref errors, ref warnings);

                // The log text is chosen by format and outcome; the error texts take the path and
                // both codes.
                if (ok)
                    dialog.AddLogEntry(string.Format(GetLogFormat(rule.GetExportType(), false), fullPath), ISWSuiteProgressDialogLogEntryType.Info);
                else
                    dialog.AddLogEntry(string.Format(GetLogFormat(rule.GetExportType(), true), fullPath, errors, warnings), ISWSuiteProgressDialogLogEntryType.Error);
            }
            catch (Exception ex)
            {
                // The exception is kept on the task and the run continues with the next task.
                task.Ex = ex;
                dialog.AddLogEntry(string.Format(Strings.GenericExceptionLog, fullPath, ex.Message), ISWSuiteProgressDialogLogEntryType.Error);
            }

            // The task is always marked done; its error flag is cleared only when SaveAs returned
            // true.
            task.DoneWithError = !ok;
            task.Done = true;
            return ok;
        }

        /// <summary>
        /// PDF goes through the PDF export data (one sheet for drawings, 3D for PDF 3D); DXF/DWG
        /// of a part with custom options writes the sheet-metal flat pattern; everything else is a
        /// silent save-as copy whose format follows the file extension.
        /// </summary>
        private static bool SaveAs(SldWorks app, ModelDoc2 model, ComponentInfo component, string configurationOrSheet, ExportNeutralFormatBase rule, string fullPath, ref int errors, ref int warnings)
        {
            // Stays null for every format except PDF, so those saves pass no export data.
            object exportData = null;
            ExportType_e type = rule.GetExportType();
            bool isDrawing = component.ModelDocType == (int)swDocumentTypes_e.swDocDRAWING;

            if (type == ExportType_e.PDF || type == ExportType_e.PDF3D)
            {
                // If SolidWorks returns no PDF data object, the save runs with null export data.
                ExportPdfData pdfData = app.GetExportFileData((int)swExportDataFileType_e.swExportPdfData) as ExportPdfData;
                if (pdfData != null)
                {
                    // For a drawing, configurationOrSheet holds the task's sheet name, so only
                    // that sheet is written.
                    if (isDrawing)
                        pdfData.SetSheets((int)swExportDataSheetsToExport_e.swExportData_ExportSpecifiedSheets, new string[] { configurationOrSheet });
                    pdfData.ExportAs3D = type == ExportType_e.PDF3D;
                }
                exportData = pdfData;
            }

            ExportNeutralFormatDXFDWG dxfDwg = rule as ExportNeutralFormatDXFDWG;
            // All four conditions are needed; a DXF/DWG rule that fails any of them goes through
            // the plain SaveAs below.
            if (dxfDwg != null && !dxfDwg.UseDefaultSolidWorksSettings && dxfDwg.ExportFlatPatternGeometry &&
                component.ModelDocType == (int)swDocumentTypes_e.swDocPART)
            {
                // Returns the call's own result directly, without touching the error and warning
                // codes.
                return ((PartDoc)model).ExportToDWG2(fullPath, model.GetPathName(), (int)swExportToDWG_e.swExportToDWG_ExportSheetMetal,
                    true, null, false, false, GetSheetMetalOptions(dxfDwg), null);
            }

            // The Copy option writes the file without changing the open document's own path.
            return model.Extension.SaveAs(fullPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                (int)(swSaveAsOptions_e.swSaveAsOptions_Silent | swSaveAsOptions_e.swSaveAsOptions_Copy),
                exportData, ref errors, ref warnings);
        }

        /// <summary>
        /// The sheet-metal bit mask of the flat-pattern export.
        /// </summary>
        private static int GetSheetMetalOptions(ExportNeutralFormatDXFDWG rule)
        {
            // Each option sets its own bit. Flat-pattern geometry, bend lines and bounding box
            // give 1 | 4 | 2048 = 2053. Bit 1 is always set when SaveAs calls this, because SaveAs
            // requires ExportFlatPatternGeometry.
            int options = 0;
            if (rule.ExportFlatPatternGeometry) options |= 1;
            if (rule.IncludeHiddenEdges) options |= 2;
            if (rule.ExportBendLines) options |= 4;
            if (rule.IncludeSketches) options |= 8;
            if (rule.MergeCoplanarFaces) options |= 16;
            if (rule.ExportLibraryFeatures) options |= 32;
            if (rule.ExportFormingTools) options |= 64;
            if (rule.ExportBoundingBox) options |= 2048;
            return options;
        }

        /// <summary>
        /// The log text for a saved file ({0} = path) or for a failed one ({0} = path, {1} =
        /// error code, {2} = warning code). PDF 3D shares the PDF texts.
        /// </summary>
        private static string GetLogFormat(ExportType_e type, bool error)
        {
            // Maps each export type to its success or error log text.
            switch (type)
            {
                case ExportType_e.PDF:
                case ExportType_e.PDF3D: return error ? Strings.ErrorSavingPDFLog : Strings.ExportPDFLog;
                case ExportType_e.DXF: return error ? Strings.ErrorSavingDXFLog : Strings.ExportDXFLog;
                case ExportType_e.DWG: return error ? Strings.ErrorSavingDWGLog : Strings.ExportDWGLog;
                case ExportType_e.STEP: return error ? Strings.ErrorSavingStepLog : Strings.ExportSTEPSLog;
                case ExportType_e.EDRW: return error ? Strings.ErrorSavingEDrwLog : Strings.ExportEDrwLog;
                case ExportType_e.Parasolid: return error ? Strings.ErrorSavingParasolidLog : Strings.ExportParasolidLog;
                case ExportType_e.ParasolidBinary: return error ? Strings.ErrorSavingParasolidBinaryLog : Strings.ExportParasolidBinaryLog;
                case ExportType_e.IGES: return error ? Strings.ErrorSavingIGESLog : Strings.ExportIGESLog;
                case ExportType_e.IFC: return error ? Strings.ErrorSavingIFCLog : Strings.ExportIFCLog;
                case ExportType_e.STL: return error ? Strings.ErrorSavingSTLLog : Strings.ExportSTLLog;
                case ExportType_e.ACIS: return error ? Strings.ErrorSavingACISLog : Strings.ExportACISLog;
                case ExportType_e.Manufacturing3D: return error ? Strings.ErrorSavingManufacturing3DLog : Strings.ExportManufacturing3DLog;
                case ExportType_e.AdditiveManufacturing: return error ? Strings.ErrorSavingAdditiveManufacturingLog : Strings.ExportAdditiveManufacturingLog;
                case ExportType_e.Polygon: return error ? Strings.ErrorSavingPolygonLog : Strings.ExportPolygonLog;
                case ExportType_e.XML3D: return error ? Strings.ErrorSavingXML3DLog : Strings.ExportXML3DLog;
                case ExportType_e.XAML: return error ? Strings.ErrorSavingXamlLog : Strings.ExportXamlLog;
                case ExportType_e.CatiaGraphics: return error ? Strings.ErrorSavingCatiaLog : Strings.ExportCatiaLog;
                case ExportType_e.ProE: return error ? Strings.ErrorSavingProELog : Strings.ExportProELog;
                case ExportType_e.HCG: return error ? Strings.ErrorSavingHCGLog : Strings.ExportHCGLog;
                case ExportType_e.HOOPS: return error ? Strings.ErrorSavingHOOPSLog : Strings.ExportHOOPSLog;
                case ExportType_e.Composer: return error ? Strings.ErrorSavingComposerLog : Strings.ExportComposerLog;
                case ExportType_e.Photoshop: return error ? Strings.ErrorSavingPhotoshopLog : Strings.ExportPhotoshopLog;
                case ExportType_e.Illustrator: return error ? Strings.ErrorSavingIllustratorLog : Strings.ExportIllustratorLog;
                case ExportType_e.JPEG: return error ? Strings.ErrorSavingJPEGLog : Strings.ExportJPEGLog;
                case ExportType_e.PNG: return error ? Strings.ErrorSavingPNGLog : Strings.ExportPNGLog;
                case ExportType_e.TIF: return error ? Strings.ErrorSavingTIFLog : Strings.ExportTIFLog;
                case ExportType_e.VDAFS: return error ? Strings.ErrorSavingVDAFSLog : Strings.ExportVDAFSLog;
                // Any type not listed above, VRML included, gets the VRML texts.
                default: return error ? Strings.ErrorSavingVRMLLog : Strings.ExportVRMLLog;
            }
        }
    }
}
