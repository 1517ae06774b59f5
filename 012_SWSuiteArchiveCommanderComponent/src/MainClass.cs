/*
 * Adds a command to the SolidWorks add-in suite that passes saved documents to
 * ArchiveCommander.exe. Connect stores the application and suite objects and registers a menu and
 * toolbar command. CallbackEnabled enables it only for a saved active document, and Callback
 * writes that document's path into FileList.txt in the component folder and starts the executable
 * with that list. ExecuteCommand does the same for files chosen from the shell menu that
 * GetShellCommands offers. When the executable cannot be found, both paths offer to download an
 * installer through ProgressDialog and start it once the download finishes.
 */
using Pelnelix.Authentication.ServiceWrapper;
using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.Registry;
using Pelnelix.Lib.UI.WPF.Interop;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.ArchiveCommanderComponent.Localization;
using SWSuite.ArchiveCommanderComponent.Properties;
using SWSuite.ArchiveCommanderComponent.UI;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace SWSuite.ArchiveCommanderComponent
{
    public class MainClass : ISWSuiteComponent, ISWSuiteComponentCallbackResponder, ISWSuiteShellComponent
    {
        #region Private Fields

        /// <summary>
        /// Parsed with Guid.Parse for the component folder, usage statistics and component info, so
        /// it must stay a valid Guid string.
        /// </summary>
        private const string COMPONENT_ID = "247BF072-86A9-434E-8706-0E454A364331";
        private SldWorks _SwApp;
        private ISWSuite _Suite;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Id returned by the command manager in Connect; it stays 0 when Connect runs with active
        /// set to false.
        /// </summary>
        public int CallBackId { get; private set; }

        #endregion Public Properties
        
        #region Private Methods

        /// <summary>
        /// Determina il percorso del file.
        /// </summary>
        private string GetArchiveCommanderFullPath()
        {
            // Checks three places in order and returns the first full path found, or null if none
            // has it: the folder named by the InstallationPath registry value, then the fixed
            // subfolder under Program Files, then the same subfolder under Program Files (x86).
            string retval = null;

            var CaretaSubKey = RegistryUtils.GetSubKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Pelnelix\\Archive Commander", false);
            if (CaretaSubKey != null)
            {
                var ValueInstallationPath = CaretaSubKey.GetValue("InstallationPath");
                if (ValueInstallationPath != null)
                {
                    string caretaInstallationPath = (string)ValueInstallationPath;
                    // The registry path counts only if that folder still exists; GetFiles searches
                    // that folder alone, not its subfolders, for ArchiveCommander.exe.
                    if (Directory.Exists(caretaInstallationPath))
                    {
                        DirectoryInfo CaretaInstallationFolder = new DirectoryInfo((string)ValueInstallationPath);
                        FileInfo[] files = CaretaInstallationFolder.GetFiles("ArchiveCommander.exe");
                        if (files != null && files.Length > 0)
                        {
                            retval = files.First().FullName;
                        }
                    }
                }
            }

            // Reached when the registry key or value is missing, and also when the registered
            // folder lacks the executable.
            if (retval == null)
            {
                string caretaInstallationPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                retval = RetriveArchiveCommanderByProgramFileFolder(caretaInstallationPath);

                if (retval == null)
                {
                    caretaInstallationPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                    retval = RetriveArchiveCommanderByProgramFileFolder(caretaInstallationPath);
                }
            }
            return retval;
        }

        /// <summary>
        /// Builds the fixed subfolder under the given root and returns the executable's full path
        /// there, or null when either the folder or the file is absent.
        /// </summary>
        private string RetriveArchiveCommanderByProgramFileFolder(string programFilesFolder)
        {
            string retval = null;
            string fullPath = Path.Combine(programFilesFolder, "Pelnelix", "ArchiveCommander");
            if (Directory.Exists(fullPath))
            {
                DirectoryInfo CaretaInstallationFolder = new DirectoryInfo(fullPath);
                FileInfo[] files = CaretaInstallationFolder.GetFiles("ArchiveCommander.exe");
                if (files != null && files.Length > 0)
                {
                    retval = files.First().FullName;
                }
            }
            return retval;
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Esecuzione del comando.
        /// </summary>
        public bool Callback(int callBackId, IntPtr mainWindowHandle)
        {
            // Nothing runs unless the suite's authentication check passes, and the method returns
            // true either way.
            if (_Suite.AutenticationProcessPassed(true, false))
            {
                string archiveCommanderFullPath = GetArchiveCommanderFullPath();
                if (string.IsNullOrWhiteSpace(archiveCommanderFullPath))
                {
                    // A missing executable becomes a yes/no prompt shown by the host application;
                    // only a yes opens the download dialog, which blocks until it closes.
                    if (_SwApp.SendMsgToUser2(Strings.DownloadQuestion, (int)swMessageBoxIcon_e.swMbQuestion, (int)swMessageBoxBtn_e.swMbYesNo) == (int)swMessageBoxResult_e.swMbHitYes)
                    {
                        ProgressDialog downloadWin = new ProgressDialog(_Suite);
                        FormInterop.WPFWinShowDialog(_Suite.GetMainWindowHandle(), downloadWin);
                        if (downloadWin.DownloadComplete)
                        {
                            // The installer path is quoted so that spaces in it survive, and the
                            // process is started without waiting for it to finish.
                            System.Diagnostics.Process.Start($"\"{downloadWin.DownloadedFileName}\"");
                        }
                    }
                }
                else
                {
                    // File.CreateText replaces any earlier FileList.txt, so each run passes a
                    // fresh list; on this path it holds only the active document's path.
                    string fileListFullPath = Path.Combine(_Suite.GetComponentFolder(Guid.Parse(COMPONENT_ID)),"FileList.txt");
                    using (StreamWriter outputFile = File.CreateText(fileListFullPath))
                    {
                        outputFile.WriteLine(((ModelDoc2)_SwApp.ActiveDoc).GetPathName());
                        outputFile.Close();
                    }
                    // The writer is disposed before the launch, so the list is complete on disk,
                    // and its path is quoted to arrive as a single argument.
                    System.Diagnostics.Process.Start(archiveCommanderFullPath, $"\"{fileListFullPath}\"");
                    // Usage is counted only when the executable is launched, not after a download.
                    _Suite.IncrementUsageStats(Guid.Parse(COMPONENT_ID), 0, Strings.ArchiveCommanderDescr, 1);
                }
            }
            return true;
        }

        public int CallbackEnabled(int callBackId, IntPtr mainWindowHandle)
        {
            int ret = 0;
            // Returns 1 (enabled) only when a document is open and has a non-blank path, so a new
            // document that has never been saved gives 0.
            ModelDoc2 doc = (ModelDoc2)_SwApp.ActiveDoc;
            if (doc != null && !string.IsNullOrWhiteSpace(doc.GetPathName()))
            {
                ret = 1;
            }
            return ret;
        }

        public void Connect(object swObject, int cookie, ISWSuite suite, ISWSuiteCommandManager cmdManager, bool active)
        {
            this._SwApp = (SldWorks)swObject;
            _Suite = suite;

            // The application and suite are stored either way, but the command is added only when
            // active is true.
            if (active)
            {

                //Aggiunta commando
                CallBackId = cmdManager.AddCommand(this, SWSuiteDocType.Undefined, swCommandItemType_e.swMenuItem | swCommandItemType_e.swToolbarItem,
                Strings.AnalayzeWithArchiveCommander,
                Strings.AnalayzeWithArchiveCommanderDescr, Resources.ac_128);
            }
        }

        public void Disconnect()
        {
        }

        public SWSuiteComponentInfo GetComponentInfo()
        {
            return new SWSuiteComponentInfo()
            {
                Author = Strings.Author,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToPelnelixVersion(true),
                ComponentId = Guid.Parse(COMPONENT_ID),
                ComponentName = Strings.ArchiveCommander,
                Description = Strings.ArchiveCommanderDescr,
            };
        }

        /// <summary>
        /// Every feature id gets the same description.
        /// </summary>
        public string GetFeatureDescription(int featureId)
        {
            return Strings.ArchiveCommanderDescr;
        }

        public void LoginProcedureCompleted()
        {
        }

        public void LogoutProcedureCompleted()
        {
        }

        /// <summary>
        /// Shell entry point: it takes _Suite from the argument and leaves _SwApp unchanged, and
        /// its prompt goes through a DevExpress message box rather than the host application.
        /// </summary>
        public void ExecuteCommand(ISWSuite suite, int commandId, List<string> files)
        {
            _Suite = suite;
            // Keeps only paths that exist and end in .sldprt, .slddrw or .sldasm, ignoring case:
            // an existing Part.SLDPRT stays, while part.step or a deleted file is dropped.
            files = files.Where(x => File.Exists(x) && (x.EndsWith(".sldprt", StringComparison.InvariantCultureIgnoreCase) || x.EndsWith(".slddrw", StringComparison.InvariantCultureIgnoreCase) || x.EndsWith(".sldasm", StringComparison.InvariantCultureIgnoreCase))).ToList();
            string archiveCommanderFullPath = GetArchiveCommanderFullPath();
            if (string.IsNullOrWhiteSpace(archiveCommanderFullPath))
            {
                if (DevExpress.Xpf.Core.DXMessageBox.Show(Strings.DownloadQuestion, Strings.DownloadQuestionCaption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    ProgressDialog downloadWin = new ProgressDialog(_Suite);
                    FormInterop.WPFWinShowDialog(_Suite.GetMainWindowHandle(), downloadWin);
                    if (downloadWin.DownloadComplete)
                    {
                        System.Diagnostics.Process.Start($"\"{downloadWin.DownloadedFileName}\"");
                        // The method ends once the installer starts; declining the prompt or an
                        // unfinished download also ends it with nothing launched.
                        return;
                    }
                }
            }
            else
            {
                // Same list file as Callback, here holding one filtered path per line; commandId
                // is not consulted.
                string fileListFullPath = Path.Combine(suite.GetComponentFolder(Guid.Parse(COMPONENT_ID)), "FileList.txt");
                using (StreamWriter outputFile = File.CreateText(fileListFullPath))
                {
                    foreach (var path in files)
                    {
                        outputFile.WriteLine(path);
                    }
                    outputFile.Close();
                }
                System.Diagnostics.Process.Start(archiveCommanderFullPath, $"\"{fileListFullPath}\"");
                suite.IncrementUsageStats(Guid.Parse(COMPONENT_ID), 0, Strings.ArchiveCommanderDescr, 1);
            }
        }

        /// <summary>
        /// Offers one command with id 0 when at least one given path exists; it checks only
        /// existence, so filtering by extension happens later in ExecuteCommand.
        /// </summary>
        public List<SWSuiteShellCommand> GetShellCommands(List<string> files)
        {
            //Solo file valido
            files = files.Where(x => File.Exists(x)).ToList();

            var retval = new List<SWSuiteShellCommand>();
            if (files.Count > 0)
            {
                retval.Add(new SWSuiteShellCommand()
                {
                    CommandId = 0,
                    Icon = Resources.ac_128,
                    CommandName = Strings.AnalayzeWithArchiveCommander
                });
            }
            return retval;
        }
        #endregion Public Methods
    }
}
