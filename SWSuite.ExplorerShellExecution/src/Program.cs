using System;
using System.Diagnostics;
using SWSuite.AddinLoader;

namespace SWSuite.ExplorerShellExecution
{
    /// <summary>
    /// Started by the Explorer extension (014) as SWSuite.ExplorerShellExecution.exe -execute "list":
    /// hands the file list it wrote to the loader's batch mode.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "-execute")
            {
                // The loader reports through Trace: show it on the console.
                Trace.Listeners.Add(new ConsoleTraceListener());
                new EntryPoint().BatchModeExecution(args[1]);
                return 0;
            }
            Console.WriteLine("Usage: SWSuite.ExplorerShellExecution.exe -execute \"<file list>\"");
            return 1;
        }
    }
}
