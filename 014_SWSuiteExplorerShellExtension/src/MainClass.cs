/*
 * Adds one context-menu entry to Explorer for every file and, when it is clicked, writes the
 * selected paths to a list file under the user's roaming AppData folder. It then starts a
 * companion executable from the same folder as this assembly and passes it that list file's path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SharpShell;
using SharpShell.Diagnostics;
using SharpShell.SharpContextMenu;
using SharpShell.Attributes;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using System.IO;
using System.Diagnostics;
using System.Reflection;
namespace SWSuite.ExplorerShellExtension
{
    /// <summary>
    /// The COM GUID and the all-files association let SharpShell register this class as the menu
    /// handler for any file.
    /// </summary>
    [ComVisible(true)]
    [Guid("2672527A-792B-4DC5-BFB3-42E9AA0135BE")]
    [COMServerAssociation(AssociationType.AllFiles)]
    public class MainClass : SharpContextMenu
    {
        public MainClass() 
        {
        }

        //Always shows the context menu.
        protected override bool CanShowMenu()
        {
            // There is no check on the selection, so the entry appears for every file.
            return true;
        }

        //  Creates the context menu. Returns the menu that was 
        //  created for this file/folder.
        protected override ContextMenuStrip CreateMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem mainMenu = new ToolStripMenuItem
            {
                Text = "NMSuite SW",
                Image = Properties.Resources.ts
            };

            //Subscribe to events
            mainMenu.Click += (sender, args) =>
            {
                InvokeSWSuite();
            };

            //Add the menu items to the context menu.
            menu.Items.Add(mainMenu);

            //Return the menu.
            return menu;
        }

        private void InvokeSWSuite ()
        {
            var fileList = "filelist.txt";
            var mainMenu = "NMSuite SW";
            var pelnelix = "Pelnelix";

            // This builds the path "<ApplicationData>\Pelnelix\NMSuite SW".
            var appDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), pelnelix, mainMenu);

            //ensure the local directory was created
            if (!Directory.Exists(appDataFolder))
            {
                // File.CreateText below fails if the folder is missing, so the folder is created
                // first, along with any missing parents.
                Directory.CreateDirectory(appDataFolder);
            }

            var fileListPath = Path.Combine(appDataFolder, fileList);
            // Two selected files "a" and "b" give "a\nb", with no trailing newline.
            var allItems = string.Join("\n", SelectedItemPaths);

            // CreateText truncates any existing list, so each click replaces the previous
            // selection.
            using (StreamWriter fileListWriter = File.CreateText(fileListPath))
            {
                fileListWriter.Write(allItems);
                fileListWriter.Close();
            }

            var baseExePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var fullPath = Path.Combine(baseExePath, "SWSuite.ExplorerShellExecution.exe");

            // The list path is quoted so that spaces survive. The process is not waited on.
            Process.Start(new ProcessStartInfo { Arguments = "-execute \"" + fileListPath + "\"", FileName = fullPath, CreateNoWindow = true });
        }
    }
}
