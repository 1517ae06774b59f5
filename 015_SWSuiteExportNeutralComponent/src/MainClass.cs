/*
 * Adds a neutral-format export command to the suite. The command exports either the active
 * SolidWorks document or a list of part, assembly and drawing files picked from the shell. Both
 * entry points load the stored settings and let the user choose one profile that has at least one
 * export. They then pass the chosen profile name to the suite's progress dialog along with
 * ExecuteJob or ExecuteBatchJob, and the job reads the name back from the dialog's State. Settings
 * are kept as an XML string under a fixed component id and key; the options page edits them and
 * SaveOption writes them back. After each run, the per-type export counts are added to the suite's
 * usage statistics.
 */
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Serialization;
using SWSuite.ExportNeutralComponent.ModelView;
using SWSuite.ExportNeutralComponent.UI;
using SWSuite.ExportNeutralComponent.Utility;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.Log;
using Pelnelix.Lib.Serialization;
using Pelnelix.Lib.UI.WPF.Interop;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SWSuite.ExportNeutralComponent
{
    /// <summary>
    /// Implements the suite's component, command-callback, options-page and shell-command
    /// contracts. Connect or ExecuteCommand assign the suite and SolidWorks handles it uses.
    /// </summary>
    public class MainClass : ISWSuiteComponent, ISWSuiteComponentCallbackResponder, ISWSuiteComponentOptionable, ISWSuiteShellComponent
    {
        /// <summary>
        /// Set in Connect and replaced again each time ExecuteCommand runs.
        /// </summary>
        private ISWSuite _Suite;
        private SldWorks _SwApp;
        /// <summary>
        /// Command id returned by the command manager in Connect; Callback ignores any other id. It
        /// stays 0 if Connect ran with active set to false.
        /// </summary>
        private int CallBackId;

        /// <summary>
        /// Fixed GUID that keys the stored settings, the usage statistics and the component folder
        /// that holds log.txt.
        /// </summary>
        private const string COMPONENT_ID = "CC8A8872-9F64-4536-901C-19359EE73210";
        /// <summary>
        /// Storage key for the XML-serialized ExportNeutralViewModel2 settings, used by every load
        /// and by SaveOption.
        /// </summary>
        private const string SETTINGS_KEY2 = "SettingsProfiles2";

        /// <summary>
        /// Runs the export for the active document only when the id matches and the document has a
        /// non-blank path, so a new unsaved document is skipped. It returns true in every case,
        /// including a mismatched id or a cancelled profile choice.
        /// </summary>
        public bool Callback(int callBackId, IntPtr mainWindowHandle)
        {
            if (callBackId == CallBackId)
            {
                if (_SwApp.ActiveDoc != null && !string.IsNullOrWhiteSpace(((ModelDoc2)_SwApp.ActiveDoc).GetPathName()))
                {
                    // abort is set both when no usable profile exists and when the user cancels;
                    // noProfile marks the first case, so only that case shows a message.
                    var retValue = RetriveProfileToExecuteName(out var abort, out var noProfile);
                    if (!abort)
                    {
                        var dialog = _Suite.GetProgressDialog(retValue, true, false, true, ExecuteJob, Localization.Strings.ExportProgressTitle, Localization.Strings.ExportNeutrals, new UI.TreeViewLog(), Localization.Strings.TreeLog);
                        dialog.SetPrimaryTitle(Localization.Strings.ExportProgressTitle);
                        dialog.ShowDialog();
                    }
                    else if (noProfile)
                    {
                        // Uses a SolidWorks message box when the application handle is set,
                        // otherwise a DevExpress one.
                        if (_SwApp != null)
                            _SwApp.SendMsgToUser2(Localization.Strings.NoProfile, (int)swMessageBoxIcon_e.swMbStop, (int)swMessageBoxBtn_e.swMbOk);
                        else
                            DXMessageBox.Show(Localization.Strings.NoProfile, Localization.Strings.NoProfileCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Offers only profiles with at least one export. With none, it sets abort and noProfile
        /// and returns null. With one, ConfirmExport asks for confirmation; with several,
        /// ProfileSelector opens with the first preselected. A null or false dialog result sets
        /// abort and returns null. Example: profiles A (2 exports), B (0) and C (1) leave A and C,
        /// so the selector opens on A.
        /// </summary>
        string RetriveProfileToExecuteName(out bool abort, out bool noProfile)
        {
            noProfile = false;
            abort = false;
            string profileName = null;

            // Blank stored settings leave a new default ExportNeutralViewModel2 in place of a
            // deserialized one.
            var prevSettings = _Suite.LoadString(Guid.Parse(COMPONENT_ID), SETTINGS_KEY2);
            var settings = new ExportNeutralViewModel2();
            if (!string.IsNullOrWhiteSpace(prevSettings))
            {
                settings = XmlSerializationUtility.DeserializeFromString<ExportNeutralViewModel2>(prevSettings);
            }

            var validProfiles = settings.Profiles.Where(x => x.Exports.Count > 0).ToList();

            if (validProfiles.Count == 0)
            {
                abort = true;
                noProfile = true;
            }
            else if (validProfiles.Count == 1)
            {
                var dialog = new ConfirmExport()
                {
                    SelectedProfile = validProfiles.First().ProfileName
                };
                // Shows the WPF dialog modally, owned by the suite's main window; only a true
                // result counts as confirmation.
                var result = FormInterop.WPFWinShowDialog(_Suite.GetMainWindowHandle(), dialog);
                if (result != null && result.Value)
                {
                    profileName = validProfiles.First().ProfileName;
                }
                else
                {
                    abort = true;
                }
            }
            else
            {
                var dialog = new ProfileSelector()
                {
                    DataContext = validProfiles,
                    SelectedProfile = validProfiles.First()
                };
                var result = FormInterop.WPFWinShowDialog(_Suite.GetMainWindowHandle(), dialog);
                if (result != null && result.Value)
                {
                    // Read after the dialog closes, so a profile picked in the selector replaces
                    // the preselected first one.
                    profileName = dialog.SelectedProfile.ProfileName;
                }
                else
                {
                    abort = true;
                }
            }

            return profileName;
        }

        /// <summary>
        /// Progress-dialog work for the shell command: exports every file in BatchFiles using the
        /// profile named in the dialog's State, and gives the exporter no active model. Exceptions
        /// do not propagate; they go to log.txt in the component folder and to the dialog's error
        /// log. The start and end headers are written either way.
        /// </summary>
        private void ExecuteBatchJob(ISWSuiteProgressDialog mainDialog)
        {
            using (var log = new LogFile(Path.Combine(_Suite.GetComponentFolder(GetComponentInfo().ComponentId), "log.txt")))
            {
                try
                {
                    log.LogHeader("Start export neutral");
                    var prevSettings = _Suite.LoadString(Guid.Parse(COMPONENT_ID), SETTINGS_KEY2);
                    var settings = new ExportNeutralViewModel2();
                    if (!string.IsNullOrWhiteSpace(prevSettings))
                    {
                        settings = XmlSerializationUtility.DeserializeFromString<ExportNeutralViewModel2>(prevSettings);
                    }

                    if (settings.Profiles.Count == 0)//Non ci doveva essere ma è arrivato vuoto lo aggiungo
                    {
                        settings.AddProfile();
                    }

                    string profileName = mainDialog.State as string;
                    // Collects per-export-type document counts during the export. Each entry then
                    // increments the usage statistics keyed by the component id and by the type's
                    // numeric value and name.
                    var nutStats = new ExportStatsCollection();
                        var exporter = new NeutralExporterUtility(_Suite, _SwApp, null, settings);
                        exporter.ExportModelToNeutralsBatch(mainDialog, profileName, nutStats, BatchFiles);
                    foreach (var item in nutStats.Stats)
                    {
                        _Suite.IncrementUsageStats(Guid.Parse(COMPONENT_ID), (int)item.ExportType, item.ExportType.ToString(), item.DocumentCount);
                    }

                }
                catch (Exception ex)
                {
                    log.Log(ex);
                    mainDialog.AddLogEntry(ex.ToString(), ISWSuiteProgressDialogLogEntryType.Error);
                }
                finally
                {
                    log.LogHeader("End export neutral");
                }
            }
        }

        /// <summary>
        /// Same flow as ExecuteBatchJob but for the active document. If no ModelDoc2 is active when
        /// the job runs, nothing is exported and only the log headers are written.
        /// </summary>
        private void ExecuteJob(ISWSuiteProgressDialog mainDialog)
        {
            using (var log = new LogFile(Path.Combine(_Suite.GetComponentFolder(GetComponentInfo().ComponentId), "log.txt")))
            {
                try
                {
                    log.LogHeader("Start export neutral");
                    var model2 = _SwApp.ActiveDoc as ModelDoc2;
                    if (model2 != null)
                    {
                        var prevSettings = _Suite.LoadString(Guid.Parse(COMPONENT_ID), SETTINGS_KEY2);
                        var settings = new ExportNeutralViewModel2();
                        if (!string.IsNullOrWhiteSpace(prevSettings))
                        {
                            settings = XmlSerializationUtility.DeserializeFromString<ExportNeutralViewModel2>(prevSettings);
                        }

                        if (settings.Profiles.Count == 0)//Non ci doveva essere ma è arrivato vuoto lo aggiungo
                        {
                            settings.AddProfile();
                        }

                        string profileName = mainDialog.State as string;
                        var nutStats = new ExportStatsCollection();
                        var exporter = new NeutralExporterUtility(_Suite, _SwApp, model2, settings);
                        exporter.ExportModelToNeutrals(mainDialog, profileName, nutStats);
                        foreach (var item in nutStats.Stats)
                        {
                            _Suite.IncrementUsageStats(Guid.Parse(COMPONENT_ID), (int)item.ExportType, item.ExportType.ToString(), item.DocumentCount);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Log(ex);
                    mainDialog.AddLogEntry(ex.ToString(), ISWSuiteProgressDialogLogEntryType.Error);
                }
                finally
                {
                    log.LogHeader("End export neutral");
                }
            }
        }

        /// <summary>
        /// Applies the same test as Callback, so the command stays disabled until the active
        /// document has been saved to a path.
        /// </summary>
        public int CallbackEnabled(int callBackId, IntPtr mainWindowHandle)
        {
            int retValue = (int)SwCommandCallbackEnable_e.Disabled;
            if (_SwApp.ActiveDoc != null && !string.IsNullOrWhiteSpace(((ModelDoc2)_SwApp.ActiveDoc).GetPathName()))
            {
                retValue = (int)SwCommandCallbackEnable_e.Enabled;
            }
            return retValue;
        }

        /// <summary>
        /// Stores the SolidWorks and suite handles. Only when active is true does it register a
        /// menu and toolbar item with document type Undefined, keeping its id for Callback and
        /// CallbackEnabled.
        /// </summary>
        public void Connect(object swObject, int cookie, ISWSuite suite, ISWSuiteCommandManager cmdManager, bool active)
        {
            _SwApp = (SldWorks)swObject;
            _Suite = suite;

            if (active)
            {
                CallBackId = cmdManager.AddCommand(this, SWSuiteDocType.Undefined, swCommandItemType_e.swMenuItem | swCommandItemType_e.swToolbarItem, Localization.Strings.ExportNeutrals
                    , Localization.Strings.ExportNeutralsDescr, Properties.Resources.export_128);
            }

        }

        public void Disconnect()
        {
        }

        /// <summary>
        /// Built anew on each call, with the version read from the executing assembly; the job
        /// methods use its ComponentId to find the log folder.
        /// </summary>
        public SWSuiteComponentInfo GetComponentInfo()
        {
            var compInfo = new SWSuiteComponentInfo()
            {
                Author = Localization.Strings.Author,
                ComponentId = Guid.Parse(COMPONENT_ID),
                ComponentName = Localization.Strings.ExportNeutrals,
                Description = Localization.Strings.ExportNeutralsDescr,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToPelnelixVersion(true)
            };

            return compInfo;
        }

        public Bitmap GetOptionIcon()
        {
            return Properties.Resources.export_128;
        }

        /// <summary>
        /// Builds the options page only on an STA thread, which WPF controls require, and returns
        /// null on any other thread. Settings that load as null or with no profiles are replaced by
        /// a new model with one default profile; loaded settings get AttachEvents instead.
        /// </summary>
        public ISWSuiteComponentOptionUI OptionsUI
        {
            get
            {
                //Provo a caricare i settaggi
                if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
                {
                    var settings = ExportNeutralViewModel2.FromObjectString(_Suite.LoadString(Guid.Parse(COMPONENT_ID), SETTINGS_KEY2));
                    if (settings == null || settings.Profiles.Count == 0)
                    {
                        settings = new ExportNeutralViewModel2();
                        settings.AddProfile();
                    }
                    else
                    {
                        settings.AttachEvents();
                    }

                    return new ExportNeutralSettings2(_Suite, _SwApp)
                    {
                        DataContext = settings
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        public string Title
        {
            get
            {
                return Localization.Strings.ExportNeutrals;
            }
        }

        public Bitmap OptionIcon
        {
            get
            {
                return Properties.Resources.export_128;
            }
        }

        /// <summary>
        /// Set by ExecuteCommand to the selected files that exist on disk and read by
        /// ExecuteBatchJob; it is null until the first shell command runs.
        /// </summary>
        public List<string> BatchFiles { get; private set; }

        /// <summary>
        /// Serializes the view model bound as the page's DataContext back under SETTINGS_KEY2, so
        /// it expects an element whose DataContext is an ExportNeutralViewModel2, as OptionsUI
        /// builds.
        /// </summary>
        public void SaveOption(System.Windows.FrameworkElement optionUIElement)
        {
            _Suite.StoreString(Guid.Parse(COMPONENT_ID), SETTINGS_KEY2, ((ExportNeutralViewModel2)optionUIElement.DataContext).ToObjectString());
        }

        public void DiscardOption(System.Windows.FrameworkElement optionUIElement)
        {
        }

        /// <summary>
        /// Shell entry point: stores the given suite, picks a profile, keeps only files that exist
        /// and runs ExecuteBatchJob in a progress dialog. commandId is not consulted, matching the
        /// single command offered by GetShellCommands.
        /// </summary>
        public void ExecuteCommand(ISWSuite suite, int commandId, List<string> files)
        {
            _Suite = suite;

            var retValue = RetriveProfileToExecuteName(out var abort, out var noProfile);
            if (!abort)
            {
                BatchFiles = files.Where(x => File.Exists(x)).ToList();
                var dialog = suite.GetProgressDialog(retValue, true, false, true, ExecuteBatchJob, Localization.Strings.ExportProgressTitle, Localization.Strings.ExportNeutrals, new UI.TreeViewLog(), Localization.Strings.TreeLog);
                dialog.SetPrimaryTitle(Localization.Strings.ExportProgressTitle);
                dialog.ShowDialog();

            }
            else if (noProfile)
            {
                DXMessageBox.Show(Localization.Strings.NoProfile, Localization.Strings.NoProfileCaption, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            
        }

        /// <summary>
        /// Turns a usage-statistics feature id back into its ExportType_e name, the reverse of the
        /// (int) cast used when the statistics are incremented.
        /// </summary>
        public string GetFeatureDescription(int featureId)
        {
            return ((ExportType_e)featureId).ToString();
        }

        /// <summary>
        /// Offers the single command 0 when any existing selected file has a part, assembly or
        /// drawing extension, compared after ToLower. Example: a.SLDPRT plus b.txt yields one
        /// command, while b.txt alone yields an empty list.
        /// </summary>
        public List<SWSuiteShellCommand> GetShellCommands(List<string> files)
        {

            var uniqueExtensions = files.Where(x => File.Exists(x)).Select(x => Path.GetExtension(x).ToLower()).Distinct().ToList();
            var retValue = new List<SWSuiteShellCommand>();

            if (uniqueExtensions.Contains(".sldprt") || uniqueExtensions.Contains(".sldasm") || uniqueExtensions.Contains(".slddrw"))
            {
                retValue.Add(new SWSuiteShellCommand()
                {
                    CommandId = 0,
                    Icon = Properties.Resources.export_128,
                    CommandName = Localization.Strings.ExportNeutrals
                });
            }
            
            return retValue;

        }

        public void LoginProcedureCompleted()
        {
        }

        public void LogoutProcedureCompleted()
        {
        }

    }
}
