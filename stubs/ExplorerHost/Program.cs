// Stand-in for Explorer's part: hands the selected paths to the Explorer extension (014), builds its
// context menu and clicks it. The click writes the file list and starts
// SWSuite.ExplorerShellExecution.exe beside the extension; this program waits for it at most 30 s.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SWSuite.ExplorerShellExtension;

namespace ExplorerHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: mono ExplorerHost.exe <selected path>...");
                return 1;
            }
            var extension = new MainClass();
            extension.Initialize(args.Select(Path.GetFullPath));
            ContextMenuStrip menu = extension.QueryContextMenu();
            if (menu == null)
            {
                Console.WriteLine("The extension shows no menu for this selection. Stops here.");
                return 0;
            }
            foreach (ToolStripItem item in menu.Items)
            {
                Console.WriteLine("Menu item: " + item.Text);
            }
            foreach (ToolStripItem item in menu.Items)
            {
                Console.WriteLine("Clicking \"" + item.Text + "\"");
                item.PerformClick();
            }
            string list = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pelnelix", "NMSuite SW", "filelist.txt");
            if (File.Exists(list))
            {
                Console.WriteLine("File list " + list + ":");
                Console.WriteLine(File.ReadAllText(list));
            }
            // Explorer does not wait for the companion program; this host does, for a while, so that
            // nothing is left running behind it.
            foreach (Process child in Children())
            {
                Console.WriteLine("Waiting up to 30 s for the companion program (process " + child.Id + ")...");
                if (child.WaitForExit(30000))
                {
                    Console.WriteLine("The companion program ended with code " + child.ExitCode + ".");
                }
                else
                {
                    Console.WriteLine("The companion program is still running after 30 s (it may show the loader's message box, see its output above); ending it.");
                    child.Kill();
                }
            }
            Console.WriteLine("Explorer's part stops here.");
            return 0;
        }

        /// <summary>
        /// The processes this one started (Linux: read from /proc).
        /// </summary>
        private static Process[] Children()
        {
            int self = Process.GetCurrentProcess().Id;
            return Directory.GetDirectories("/proc")
                .Select(d => Path.GetFileName(d))
                .Where(n => n.All(char.IsDigit))
                .Where(n =>
                {
                    try
                    {
                        string stat = File.ReadAllText("/proc/" + n + "/stat");
                        return stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == self.ToString();
                    }
                    catch
                    {
                        return false;
                    }
                })
                .Select(n => Process.GetProcessById(int.Parse(n)))
                .ToArray();
        }
    }
}
