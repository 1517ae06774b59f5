// Stand-in for SolidWorks' part: creates the stand-in application, loads the add-in loader (011)
// through ConnectToSW, lists the commands the add-in registered, optionally opens a stand-in document, sends one idle notification, runs
// CallBackEnabledN/CallBackN by name on the object the add-in handed to SetAddinCallbackInfo2, as
// SolidWorks does for a menu or toolbar item, and unloads the add-in with DisconnectFromSW, after
// which the add-in has removed its commands (the count left is shown).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SolidWorks.Interop.sldworks;
using SWSuite.AddinLoader;

namespace SolidWorksHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string document = null;
            var callbacks = new List<int>();
            for (int i = 0; i < args.Length; i++)
            {
                int n;
                if (args[i] == "--run" && i + 1 < args.Length && int.TryParse(args[i + 1], out n))
                {
                    callbacks.Add(n);
                    i++;
                }
                else if (document == null && !args[i].StartsWith("-"))
                {
                    document = args[i];
                }
                else
                {
                    Console.WriteLine("Usage: mono SolidWorksHost.exe [stand-in document] [--run N]...");
                    return 1;
                }
            }
            Trace.Listeners.Add(new ConsoleTraceListener());

            var app = new SldWorksClass("27.0.0", "27.0.0", "");
            var addin = new EntryPoint();
            Console.WriteLine("ConnectToSW...");
            if (!addin.ConnectToSW(app, 1))
            {
                Console.WriteLine("ConnectToSW returned false: the loader loaded no add-in (see its trace above; under Mono the suite SWSuite.dll cannot load, as its types name WPF, which Mono lacks). SolidWorks' part stops here.");
                return 2;
            }
            object target = app.AddinCallbacks;
            Console.WriteLine("The add-in is loaded; its callback object is " + (target == null ? "missing" : target.GetType().FullName) + ".");
            foreach (StandInCommand command in app.Commands)
            {
                Console.WriteLine("Command (" + command.Kind + "): " + command.Name + " -> " + command.Callback + " / " + command.EnableMethod);
            }
            foreach (string message in app.Messages)
            {
                Console.WriteLine("Message to the user: " + message);
            }

            if (document != null)
            {
                int errors = 0, warnings = 0;
                ModelDoc2 doc = app.OpenDoc6(document, 0, 0, "", ref errors, ref warnings);
                Console.WriteLine(doc == null ? "Could not open " + document + " (error " + errors + ")." : "Opened " + doc.GetPathName() + ".");
            }

            Console.WriteLine("Idle notification...");
            app.RaiseIdle();

            foreach (int n in callbacks)
            {
                if (target == null)
                {
                    break;
                }
                object enabled = target.GetType().GetMethod("CallBackEnabled" + n).Invoke(target, null);
                Console.WriteLine("CallBackEnabled" + n + " -> " + enabled);
                if (Convert.ToInt32(enabled) != 0)
                {
                    Console.WriteLine("CallBack" + n + " -> " + target.GetType().GetMethod("CallBack" + n).Invoke(target, null));
                }
            }

            Console.WriteLine("DisconnectFromSW -> " + addin.DisconnectFromSW() + "; commands left: " + app.Commands.Count + ". SolidWorks' part ends here.");
            return 0;
        }
    }
}
