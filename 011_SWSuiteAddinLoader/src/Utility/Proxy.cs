/*
 * Wraps an addin object that implements ISWSuiteAddin in a MarshalByRefObject, so SolidWorks
 * callbacks and idle, connect and disconnect calls can reach it across an AppDomain boundary. Init
 * must run first. It stores the SolidWorks application object and the addin path, creates the
 * addin from its DLL, hooks assembly resolution to the addin's folder and then calls the addin's
 * own Init. IdleNotify starts one background thread that polls the stored application object now
 * and then, and Disconnect stops that thread before disconnecting the addin. The forwarding
 * methods call _Suite without a null check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
using SolidWorks.Interop.sldworks;
using SWSuite.AddinLoader.Interfaces;

namespace SWSuite.AddinLoader.Utility
{
    public class Proxy : MarshalByRefObject
    {
        /// <summary>
        /// A null lifetime service gives the remoting proxy no lease, so a caller in another domain
        /// keeps a usable reference for as long as the proxy exists.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override Object InitializeLifetimeService() { return null; }

        private object _SwApp;
        private ISWSuiteAddin _Suite;

        #region Init

        public Proxy() { }

        public void Init(object swApp, int cookie, string addinFullPath, Version addinLoaderVersion, string addinBaseFolderPath)
        {
            _SwApp = swApp;

            _AddinFullPath = addinFullPath;

            // _Suite is null if the assembly has no class implementing ISWSuiteAddin.
            _Suite = ReadModule(new FileInfo(addinFullPath));

            Trace.WriteLine(AppDomain.CurrentDomain.FriendlyName);

            // The handler is attached after _AddinFullPath is set, because the handler reads that
            // field.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            InitSuite(addinLoaderVersion, addinBaseFolderPath);
        }

        Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly dllResolved = null;

            Trace.Write("CurrentDomain_AssemblyResolve, CurrentDomain => " + System.AppDomain.CurrentDomain.FriendlyName + ", Assembly => " + args.Name);

            var loadedAssembly = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName == args.Name).FirstOrDefault();
            if (loadedAssembly != null)
            {
                Trace.WriteLine(" => Already loaded");
                return loadedAssembly;
            }

            string neededAssemblyName = args.Name.Split(',')[0] + ".dll";

            string[] addinFolders = new string[] { Path.GetDirectoryName(_AddinFullPath) };

            foreach (string folder in addinFolders)
            {
                if (File.Exists(Path.Combine(folder, neededAssemblyName)))
                {
                    dllResolved = Assembly.LoadFrom(Path.Combine(folder, neededAssemblyName));
                    Trace.WriteLine(" => Loaded from " + Path.Combine(folder, neededAssemblyName));
                    break;
                }
            }
            if (dllResolved == null)
            {
                Trace.WriteLine(" => Not found");
            }

            return dllResolved;

        }

        /// <summary>
        /// Loads the DLL with LoadFrom and instantiates the first class that GetTypes returns whose
        /// interfaces include one with ISWSuiteAddin's full name. Activator.CreateInstance needs a
        /// public parameterless constructor on that class.
        /// </summary>
        private ISWSuiteAddin ReadModule(FileInfo moduleDll)
        {
            ISWSuiteAddin retValue = null;
            //*** carico la dll
            Assembly addinAssembly = Assembly.LoadFrom(moduleDll.FullName);
            //*** eseguo un ricerca delle classi contenute nell'assembly
            foreach (Type type in addinAssembly.GetTypes())
            {
                if (type.GetInterface(typeof(ISWSuiteAddin).FullName) != null && type.IsClass)
                {
                    retValue = (ISWSuiteAddin)Activator.CreateInstance(type);
                    break;
                }
            }
            return retValue;
        }


        #endregion
        #region callback

        /// <summary>
        /// Metodo per richiamare la callback
        /// </summary>
        /// <param name="callBackId">ID della callback</param>
        /// <param name="winHandle">Handle passato da Solidworks</param>
        /// <returns></returns>
        public bool CallBack(int callBackId, IntPtr winHandle)
        {
            return _Suite.CallBack(callBackId, winHandle);
        }

        public int CallBackEnabled(int callBackId, IntPtr winHandle)
        {

            return _Suite.CallBackEnabled(callBackId, winHandle);

        }

        #endregion
        #region Disconnect

        /// <summary>
        /// Sets the stop flag and waits up to one second for the idle thread, which checks the flag
        /// every 100 ms. If the thread has not ended by then, it is aborted before the addin is
        /// disconnected.
        /// </summary>
        internal void Disconnect()
        {
            //*** stop Timer checking
            if (TIdle != null)
            {
                TerminateTIdle = true;
                if (!TIdle.Join(1000))
                {
                    TIdle.Abort();
                }
            }
            _Suite.Disconnect();
        }

        private Thread TIdle;
        private bool TerminateTIdle;

        internal int IdleNotify()
        {
            //*** start Timer checking
            if (TIdle == null)
            {
                // Only one thread is created; later IdleNotify calls skip this block and just
                // forward to the addin.
                TIdle = new Thread(
                    () =>
                    {
                        // Any exception, including the abort from Disconnect, ends the loop
                        // without being reported.
                        try
                        {
                            // The value is compared with TotalSeconds, so a refresh happens about
                            // every 40 seconds.
                            int milSecCheckPeriod = 40;
                            // MinValue makes the first pass of the loop refresh at once.
                            DateTime lastCheck = DateTime.MinValue;
                            while (!TerminateTIdle)
                            {
                                DateTime now = DateTime.Now;
                                if ((now.Subtract(lastCheck).TotalSeconds > milSecCheckPeriod))
                                {
                                    System.Diagnostics.Trace.WriteLine( DateTime.Now.ToString() + " - Refresh SolidWorks Object");

                                    lastCheck = now;
                                    //*** Refresh object
                                    if (_SwApp != null)
                                    {
                                        // The build numbers are discarded; only the call on the
                                        // SolidWorks object matters here.
                                        string dummy1, dummy2, dummy3;
                                        ((ISldWorks)((SldWorks)this._SwApp)).GetBuildNumbers2(out dummy1, out dummy2, out dummy3);
                                    }
                                }
                                Thread.Sleep(100);
                            }
                        }
                        catch 
                        {
                        }
                    });
                TIdle.Start();
            }

            //*** chiamata all'admin.

            return _Suite.IdleNotify();

        }

        #endregion
        internal void ExecuteShellCommands(List<string> files)
        {

            _Suite.ExecuteShellCommands(files);
        }

        internal void AuthenticateSilentComplete(object data, bool isAuth)
        {
            _Suite.AuthenticateSilentComplete(data, isAuth);
        }

        private string _AddinFullPath;
        /// <summary>
        /// Loads every DLL in the folder that holds addinFullPath into the current AppDomain. The
        /// resolver's already-loaded check can then match them by full name.
        /// </summary>
        public void ReadAllDlls(string addinFullPath)
        {
            DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(addinFullPath));
            FileInfo[] Files = d.GetFiles("*.dll");
            foreach (FileInfo file in Files)
            {
                var c = Assembly.LoadFrom(file.FullName);
            }
        }

        #region SWAddin Functions
        private void InitSuite(Version addinVersion, string addinPath)
        {
            _Suite.Init(addinVersion, addinPath);
        }

        #region Connect
        public void Connect(SldWorks swApp, int cookie)
        {
            _Suite.Connect(swApp, cookie);
        }
        #endregion

        #endregion SWAddin Functions
    }
}
