// Stand-in for SharpShell's diagnostics: server messages go to the trace listeners.
using System.Diagnostics;

namespace SharpShell.Diagnostics
{
    public static class Logging
    {
        public static void Log(string message)
        {
            Trace.WriteLine("SharpShell: " + message);
        }
    }
}
