/*
 * Hooks a launcher into the suite's component and shell-menu interfaces. GetShellCommands offers
 * command 0 only when exactly one existing part, drawing or assembly file is selected.
 * ExecuteCommand applies the same filter, records one usage hit and opens a modal MainWindow bound
 * to a SolidWorksFile for the first matching file. Connect, Disconnect and the login and logout
 * callbacks do nothing.
 */
using SWSuite.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using SWSuite.Interfaces.Model;
using System.IO;
using Pelnelix.Lib.Extensions;
using System.Reflection;
using SWSuite.LauncherComponent.Model;

namespace SWSuite.LauncherComponent
{
    public class EntryPoint : ISWSuiteComponent, ISWSuiteShellComponent
    {
        /// <summary>
        /// Parsed with Guid.Parse on each use, both for usage stats and for the component info.
        /// </summary>
        private const String COMPONENT_ID = "EC333EA8-181A-440E-AE29-DCA876E9EF66";

        public void Connect(Object swObject, int cookie, ISWSuite suite, ISWSuiteCommandManager cmdManager, bool active)
        {

        }

        public void Disconnect()
        {

        }

        /// <summary>
        /// The commandId argument is not checked, so any id runs the launcher.
        /// </summary>
        public void ExecuteCommand(ISWSuite suite, int commandId, List<String> files)
        {
            // Extensions match case-insensitively, so "A.SLDPRT" is kept while "a.step" or a
            // missing path is dropped.
            files = files.Where(x => File.Exists(x) && (x.EndsWith(".sldprt", StringComparison.InvariantCultureIgnoreCase) ||
            x.EndsWith(".slddrw", StringComparison.InvariantCultureIgnoreCase) ||
            x.EndsWith(".sldasm", StringComparison.InvariantCultureIgnoreCase))).ToList();

            foreach (String file in files)
            {
                // Checked again, so a file deleted after filtering is skipped.
                if (File.Exists(file))
                {
                    suite.IncrementUsageStats(Guid.Parse(COMPONENT_ID), 0, Locale.Strings.Launcher, 1);

                    SolidWorksFile solidWorksFile = new SolidWorksFile(file);

                    MainWindow window = new MainWindow(suite)
                    {
                        DataContext = solidWorksFile
                    };
                    // Blocks until the window closes; the return then leaves the loop, so at most
                    // one file is opened.
                    window.ShowDialog();
                    return;
                }
            }

        }

        public SWSuiteComponentInfo GetComponentInfo()
        {
            return new SWSuiteComponentInfo()
            {
                Author = Locale.Strings.Author,
                ComponentId = Guid.Parse(COMPONENT_ID),
                ComponentName = Locale.Strings.Launcher,
                Description = Locale.Strings.LauncherDescr,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToPelnelixVersion(true)
            };
        }

        public String GetFeatureDescription(Int32 featureId)
        {
            // Every featureId gets the same launcher name.
            return Locale.Strings.Launcher;
        }

        public List<SWSuiteShellCommand> GetShellCommands(List<String> files)
        {
            files = files.Where(x => File.Exists(x) && (x.EndsWith(".sldprt", StringComparison.InvariantCultureIgnoreCase) ||
            x.EndsWith(".slddrw", StringComparison.InvariantCultureIgnoreCase) ||
            x.EndsWith(".sldasm", StringComparison.InvariantCultureIgnoreCase))).ToList();

            List<SWSuiteShellCommand> commands = new List<SWSuiteShellCommand>();
            // Zero files or two or more files yield an empty list, so no menu entry appears.
            if (files.Count == 1)
            {
                commands.Add(new SWSuiteShellCommand()
                {
                    CommandId = 0,
                    Icon = Properties.Resources.solidworks_128,
                    CommandName = Locale.Strings.Launcher
                });
            }

            return commands;
        }

        public void LoginProcedureCompleted()
        {

        }

        public void LogoutProcedureCompleted()
        {

        }
    }
}
