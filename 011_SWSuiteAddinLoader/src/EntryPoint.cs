/*
 * Hosts a feature suite inside SOLIDWORKS without loading the suite into the add-in's own
 * AppDomain. AddinSearcher locates the suite assembly, and a fresh AppDomain is created for it. A
 * Proxy is created there from this loader's assembly, and SOLIDWORKS events and numbered command
 * callbacks are forwarded to it. There are two entry paths: ConnectToSW runs when SOLIDWORKS loads
 * the add-in, and BatchModeExecution runs a list of commands read from a file. Both set the path
 * fields, hook AssemblyResolve, and call LoadAddin, which retries once with the native add-in if
 * the first load fails. The static registration methods write and delete the registry keys that
 * make SOLIDWORKS list and start the add-in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using SWSuite.AddinLoader.Utility;
using SWSuite.AddinLoader.Interfaces;
using System.Runtime.Remoting.Lifetime;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Security.Policy;
using System.Security;
using System.Security.Permissions;

namespace SWSuite.AddinLoader
{
    [Guid("FA551CEB-3BFF-4BF5-A35E-A72283D2DF2C")]
    [ComVisible(true)]
    [SwAddin(
        Description = "IxneVio SW by Pelnelix",
        Title = "IxneVio SW",
        LoadAtStartup = true
    )]
    public partial class EntryPoint : MarshalByRefObject, SwAddin, ISWSuiteAddinLoader
    {
        #region Local Variables

        /// <summary>
        /// Remoting reference to the Proxy created inside _RemoteDomain. Every forwarding method
        /// dereferences it without a null check, so they work only after CreateSeparatedAppDomain
        /// has assigned it. LoadAddin sets it back to null while it falls back to the native
        /// add-in, and DisconnectFromSW leaves it pointing at the unloaded domain.
        /// </summary>
        private Proxy _Proxy;

        /// <summary>
        /// AppDomain that holds the loaded suite and the Proxy instance. It is replaced on each
        /// CreateSeparatedAppDomain call. It is unloaded either when the first load attempt fails
        /// or when SOLIDWORKS disconnects the add-in.
        /// </summary>
        private AppDomain _RemoteDomain;

        /// <summary>
        /// Set only by ConnectToSW, so in batch mode it stays null. CreateSeparatedAppDomain copes
        /// with that through a null-conditional call, and it still passes the null value on to
        /// Proxy.Init.
        /// </summary>
        private SldWorks SwApp { get; set; }

        /// <summary>
        /// Add-in identifier received in ConnectToSW, and 0 in batch mode. It goes to
        /// SetAddinCallbackInfo2 and to the proxy, so that both sides use the same identifier when
        /// they talk to SOLIDWORKS.
        /// </summary>
        private int Cookie { get; set; }

        /// <summary>
        /// Becomes the ApplicationBase of each new suite domain, which sets where that domain's
        /// default probing starts. It is also the first folder CurrentDomain_AssemblyResolve
        /// searches. Inside SOLIDWORKS it is this domain's base directory; in batch mode it is the
        /// loader's own folder.
        /// </summary>
        private string _SWExePath;

        /// <summary>
        /// Folder of the currently loaded suite assembly, and the last folder the resolver
        /// searches. It is null until CreateSeparatedAppDomain runs, and again while LoadAddin
        /// falls back, so the resolver skips it in those windows.
        /// </summary>
        private string _AddinPath;

        /// <summary>
        /// Full path of the suite assembly currently loaded. It is handed to Proxy.ReadAllDlls and
        /// Proxy.Init.
        /// </summary>
        private string _AddinFullPath;

        /// <summary>
        /// Folder of this loader assembly, searched second by the resolver. In batch mode it is the
        /// same folder as _SWExePath, so that folder is checked twice.
        /// </summary>
        private string _LoaderPath;

        /// <summary>
        /// Path of this loader assembly. CreateSeparatedAppDomain loads the Proxy type from this
        /// file into the new domain, so the proxy always comes from the same build as the loader.
        /// </summary>
        private string _LoaderFullPath;

        #endregion


        /// <summary>
        /// The attribute demands the Infrastructure security permission from callers of this
        /// override.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService()
        {
            // A null lease means the remoting infrastructure never expires this object. A
            // reference to it held across an AppDomain boundary therefore stays connected however
            // long it sits idle, instead of being dropped when the default lease runs out.
            return null;
        }


        /// <summary>
        /// Public batch entry point. It reads a text file containing one command per line and hands
        /// the cleaned list to the private overload. The file stays open for the whole run, because
        /// the overload is called inside the using block.
        /// </summary>
        public void BatchModeExecution(string tempFileList)
        {
            using (StreamReader fileInstallation = File.OpenText(tempFileList))
            {
                // Splits only on line feeds; Trim in the next step removes the carriage returns of
                // CRLF files. Example: the content "a\r\n\r\n b \n" splits into "a\r", "\r" and "
                // b ", since the trailing empty piece is dropped. Trimming gives "a", "" and "b",
                // and the length filter keeps ["a", "b"].
                string[] commands = fileInstallation.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Only the trimmed, non-empty lines reach the overload, which passes them
                // unchanged to the proxy's ExecuteShellCommands.
                BatchModeExecution
                (
                    commands.Select(x => x.Trim()).Where(x => x.Length > 0).ToList()
                );
            }
        }


        /// <summary>
        /// Outside SOLIDWORKS the loader's own assembly location and its folder are used for the
        /// three path fields, since no executable path is available here.
        /// </summary>
        private void BatchModeExecution(List<string> files)
        {
            // The stopwatch covers searching, domain creation and command execution, including a
            // failed first attempt and its fallback. It is stopped after the catch block, so the
            // elapsed time is traced on failure too.
            Stopwatch w = new Stopwatch();
            w.Start();
            try
            {
                // The resolver has to be in place before the search and the domain creation, so
                // that dependencies missing from the default probing path are found in the three
                // known folders. The handler reads the path fields when a resolve happens, so
                // setting them in the next lines is still in time. Each call adds one more
                // subscription.
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

                // Location is the file path on disk, and it is later given to
                // CreateInstanceFromAndUnwrap to create the Proxy in the new domain.
                _LoaderFullPath = Assembly.GetExecutingAssembly().Location;
                _LoaderPath = Path.GetDirectoryName(_LoaderFullPath);
                _SWExePath = _LoaderPath;
                

                AddinSearcher searcher = new AddinSearcher();

                // Returns the path of the suite assembly to load. A null, empty or whitespace-only
                // result is treated as "not found" below.
                string addinFullPath = searcher.SearchAddinByPath();

                if (!string.IsNullOrWhiteSpace(addinFullPath))
                {
                    // The lambda captures the command list and runs only after the domain and
                    // proxy exist. If the first attempt throws while executing commands, LoadAddin
                    // runs the lambda again in the native add-in's domain, so the whole list is
                    // executed again from the first command.
                    LoadAddin(searcher, addinFullPath, () => _Proxy.ExecuteShellCommands(files));
                }
                else
                {
                    // Thrown only to reach the catch below, which reports it the same way as any
                    // other failure.
                    throw new Exception("Addin non trovato");
                }
            }
            catch (Exception error)
            {
                // Batch mode reports errors twice: the full exception text goes to the trace
                // listeners, and the same text appears in a modal message box. Execution does not
                // continue until the box is dismissed. ConnectToSW, by contrast, only traces.
                Trace.WriteLine(error.ToString());
                MessageBox.Show(error.ToString());
            }
            w.Stop();
            // Logged on success and on failure, in milliseconds. For example, a run that took 2.5
            // seconds traces "Elapsed time in ms: 2500".
            Trace.WriteLine("Elapsed time in ms: " + w.ElapsedMilliseconds.ToString());
        }


        /// <summary>
        /// Loads the add-in in its own domain and runs start on it; when that fails, the native
        /// add-in is loaded in a new domain and start runs again.
        /// </summary>
        private void LoadAddin(AddinSearcher searcher, string addinFullPath, Action start)
        {
            try
            {
                // Any exception from here on triggers the fallback. That includes creating the
                // domain, loading or casting the Proxy, ReadAllDlls, Init, and the start action
                // itself.
                CreateSeparatedAppDomain(addinFullPath);
                start();
            }
            catch (Exception ex)
            {
                // The state from the failed attempt is cleared first. Nulling the add-in paths
                // makes the resolver skip the failed add-in's folder while the native add-in is
                // located and loaded.
                Trace.WriteLine(ex.ToString());
                _Proxy = null;
                _AddinFullPath = null;
                _AddinPath = null;
                // Unloading drops every suite assembly loaded by the failed attempt. If
                // CreateDomain itself threw, the field still holds whatever domain an earlier call
                // left in it.
                if (_RemoteDomain != null)
                    AppDomain.Unload(_RemoteDomain);
                // This result is passed straight to the domain setup without the empty check used
                // for the first path.
                addinFullPath = searcher.SearchNativeAddinByPath();
                // Nothing catches exceptions in this second attempt here. A failure of the native
                // add-in, or of the start action repeated on it, propagates to the caller's catch
                // block, which then reports the load as failed.
                CreateSeparatedAppDomain(addinFullPath);
                start();
            }
        }

        /// <summary>
        /// Builds one complete suite instance. It records the add-in paths, creates a uniquely
        /// named domain, creates the Proxy in it, registers the callback target with SOLIDWORKS,
        /// loads the suite's assemblies and initialises the proxy. The order matters to callers:
        /// _Proxy is assigned before the steps that can still fail, so after a failure LoadAddin
        /// has to clear it.
        /// </summary>
        private void CreateSeparatedAppDomain(string addinPath)
        {
            // Stored before the domain exists, so any assembly resolution triggered while creating
            // the proxy can already search the add-in folder.
            _AddinFullPath = addinPath;
            _AddinPath = Path.GetDirectoryName(_AddinFullPath);
            // A new GUID in the friendly name gives every attempt a distinct name. These names
            // appear in the resolver's trace lines, so the first attempt and the fallback can be
            // told apart. The evidence is copied from the current domain, and ApplicationBase is
            // set to the _SWExePath folder.
            _RemoteDomain = AppDomain.CreateDomain
                    (
                        "Domain_" + Guid.NewGuid().ToString(),
                        new Evidence(AppDomain.CurrentDomain.Evidence),
                        new AppDomainSetup()
                        {
                            ApplicationBase = _SWExePath
                        }
                    );
            // Loads the loader assembly file into the new domain, creates a Proxy there and
            // returns a reference usable from this domain. If the type can't be loaded, or the
            // result isn't a Proxy, the exception sends LoadAddin to its fallback.
            _Proxy = (Proxy)_RemoteDomain.CreateInstanceFromAndUnwrap(_LoaderFullPath, typeof(Proxy).FullName);
            // Registers this object as the target SOLIDWORKS uses for the add-in's callback
            // methods, under the connection cookie. In batch mode SwApp is null and the call is
            // skipped. On the fallback path the registration is repeated with the same cookie.
            SwApp?.SetAddinCallbackInfo2(0, this, Cookie);
            // The suite's assemblies are read inside the remote domain before Init, so that they
            // belong to that domain and are dropped when it is unloaded.
            _Proxy.ReadAllDlls(_AddinFullPath);
            // Init receives the application, which is null in batch mode, along with the cookie,
            // the suite path, this loader's assembly version and the per-user data folder.
            // GetPackageVersionPath creates that folder if it is missing, so it exists by the time
            // the proxy gets it.
            _Proxy.Init(SwApp, Cookie, _AddinFullPath, GetAddinLoaderVersion(), GetPackageVersionPath());
        }

        /// <summary>
        /// Handler for SOLIDWORKS idle notifications. It is subscribed in ConnectToSW only after a
        /// successful load, and the proxy's integer result is returned to SOLIDWORKS unchanged.
        /// </summary>
        private int SwApp_OnIdleNotify()
        {
            return _Proxy.IdleNotify();
        }

        /// <summary>
        /// Runs in this loader's domain whenever a bind fails there. First it looks for an already
        /// loaded assembly with the same full name; then it looks for a file named after the simple
        /// assembly name in three folders.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly retAssembly = null;
            Trace.Write(
                        "CurrentDomain_AssemblyResolve, CurrentDomain => " +
                        AppDomain.CurrentDomain.FriendlyName +
                        ", Assembly => " + args.Name
                    );
            Assembly existingAssembly = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName == args.Name).FirstOrDefault();
            if (existingAssembly != null)
            {
                Trace.WriteLine(" => Already loaded");
                return existingAssembly;
            }
            string assemblyFile = args.Name.Split(',')[0] + ".dll";
            // The search order is fixed: the SOLIDWORKS folder (the loader folder in batch mode),
            // then the loader folder, then the current add-in folder. The first folder that
            // contains the file wins, so an equally named dll earlier in the list takes
            // precedence.
            string[] folders = new string[] { _SWExePath, _LoaderPath, _AddinPath };

            foreach (string folder in folders)
            {
                // The add-in folder is null before the first domain is created and during a
                // fallback, and skipping it here keeps Path.Combine from receiving null.
                if (string.IsNullOrEmpty(folder))
                    continue;
                if (File.Exists(Path.Combine(folder, assemblyFile)))
                {
                    // LoadFrom loads whatever file is at that path, and the file's version is not
                    // compared with the one requested.
                    retAssembly = Assembly.LoadFrom(Path.Combine(folder, assemblyFile));
                    Trace.WriteLine(" => Loaded from " + Path.Combine(folder, assemblyFile));
                    break;
                }
            }
            if (retAssembly == null)
                Trace.WriteLine(" => Not found");
            // Returning null tells the runtime the handler could not supply the assembly, so the
            // original bind failure is reported to the code that requested it.
            return retAssembly;
        }

        #region SolidWorks Registration

        /// <summary>
        /// regasm calls this when the assembly is registered for COM, passing the type being
        /// registered. Its GUID becomes the key name under both registry hives.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterFunction(Type t)
        {
            #region Get Custom Attribute: SwAddinAttribute

            SwAddinAttribute SWattr = null;
            // EntryPoint carries exactly one SwAddin attribute, so this loop finds it on its first
            // match and SWattr is set. The attribute is read from EntryPoint, not from t.
            foreach (Attribute attr in typeof(EntryPoint).GetCustomAttributes(false))
            {
                if (attr is SwAddinAttribute)
                {
                    SWattr = attr as SwAddinAttribute;
                    break;
                }
            }

            #endregion

            #region "HKLM" Region

            Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser;

            // The GUID is formatted in lowercase with hyphens inside braces. For this class the
            // key name ends in "{fa551ceb-3bff-4bf5-a35e-a72283d2df2c}".
            string keyname = "SOFTWARE\\SOLIDWORKS\\Addins\\{" + t.GUID.ToString() + "}";
            // CreateSubKey opens the key if it already exists, so registering again overwrites the
            // values. Writing under HKLM needs administrative rights. There is no try block here,
            // so a failure aborts the registration.
            Microsoft.Win32.RegistryKey addinkey = hklm.CreateSubKey(keyname);
            // A null name sets the key's default value, here to the integer 1.
            addinkey.SetValue(null, 1);

            // Description and Title are copied from the class's SwAddin attribute.
            addinkey.SetValue("Description", SWattr.Description);
            addinkey.SetValue("Title", SWattr.Title);

            #endregion

            #region "HKCU" Region

            // The per-user startup key controls whether SOLIDWORKS loads the add-in at startup for
            // the current user.
            keyname = "Software\\SOLIDWORKS\\AddInsStartup\\{" + t.GUID.ToString() + "}";
            addinkey = hkcu.CreateSubKey(keyname);

            // The boolean is stored as a DWORD, with true written as 1 and false as 0. The
            // attribute on this class sets LoadAtStartup to true, so 1 is written.
            addinkey.SetValue(null, Convert.ToInt32(SWattr.LoadAtStartup), Microsoft.Win32.RegistryValueKind.DWord);

            #endregion

            try
            {
                // Opens the startup key of a different add-in, identified by a fixed GUID, with
                // write access. Its default value is set to 0 only if the key already exists;
                // nothing is created otherwise.
                keyname = "Software\\SOLIDWORKS\\AddInsStartup\\{02584341-BF6E-4DE1-AF4C-5FD08ED3D176}";
                addinkey = hkcu.OpenSubKey(keyname, true);
                if (addinkey != null)
                {
                    addinkey.SetValue(null, 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// regasm calls this when the assembly is unregistered for COM. It deletes both keys
        /// written during registration and leaves the other add-in's startup value as registration
        /// set it.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {
            try
            {
                Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser;

                string keyname = "SOFTWARE\\SOLIDWORKS\\Addins\\{" + t.GUID.ToString() + "}";
                // DeleteSubKey throws if the key is missing or has subkeys. Both deletions share
                // one try block, so if this one throws, the HKCU key below is not deleted.
                hklm.DeleteSubKey(keyname);

                keyname = "Software\\SOLIDWORKS\\AddInsStartup\\{" + t.GUID.ToString() + "}";
                hkcu.DeleteSubKey(keyname);
            }
            catch
            {
            }
        }

        #endregion

        #region SolidWorks Addin Methods

        #region loadRibbonAndCommands


        /// <summary>
        /// Returns the main window handle of the process hosting this code, which is the SOLIDWORKS
        /// process when loaded as an add-in. Process.MainWindowHandle is IntPtr.Zero when the
        /// process has no main window.
        /// </summary>
        private IntPtr GetWindowHandle()
        {
            return Process.GetCurrentProcess().MainWindowHandle;
        }

        #region Callbacks

        /// <summary>
        /// Enable-state query for command slot 0. The slot index and the current main window handle
        /// are forwarded to the proxy, and the proxy's integer answer is returned to SOLIDWORKS
        /// unchanged.
        /// </summary>
        public int CallBackEnabled0()
        {
            return _Proxy.CallBackEnabled(0, GetWindowHandle());
        }

        /// <summary>
        /// Execution callback for command slot 0. It forwards the same slot index and window
        /// handle, and returns the proxy's boolean result.
        /// </summary>
        public bool CallBack0()
        {
            return _Proxy.CallBack(0, GetWindowHandle());
        }

        /// <summary>
        /// Every pair in this region follows the same pattern: the number in the method name must
        /// equal the literal passed to the proxy. A pair whose name and literal disagree would run
        /// a different slot's command than the one SOLIDWORKS asked for.
        /// </summary>
        public int CallBackEnabled1()
        {
            return _Proxy.CallBackEnabled(1, GetWindowHandle());
        }

        public bool CallBack1()
        {
            return _Proxy.CallBack(1, GetWindowHandle());
        }

        public int CallBackEnabled2()
        {
            return _Proxy.CallBackEnabled(2, GetWindowHandle());
        }

        public bool CallBack2()
        {
            return _Proxy.CallBack(2, GetWindowHandle());
        }

        public int CallBackEnabled3()
        {
            return _Proxy.CallBackEnabled(3, GetWindowHandle());
        }

        public bool CallBack3()
        {
            return _Proxy.CallBack(3, GetWindowHandle());
        }

        public int CallBackEnabled4()
        {
            return _Proxy.CallBackEnabled(4, GetWindowHandle());
        }

        public bool CallBack4()
        {
            return _Proxy.CallBack(4, GetWindowHandle());
        }

        public int CallBackEnabled5()
        {
            return _Proxy.CallBackEnabled(5, GetWindowHandle());
        }

        public bool CallBack5()
        {
            return _Proxy.CallBack(5, GetWindowHandle());
        }

        public int CallBackEnabled6()
        {
            return _Proxy.CallBackEnabled(6, GetWindowHandle());
        }

        public bool CallBack6()
        {
            return _Proxy.CallBack(6, GetWindowHandle());
        }

        public int CallBackEnabled7()
        {
            return _Proxy.CallBackEnabled(7, GetWindowHandle());
        }

        public bool CallBack7()
        {
            return _Proxy.CallBack(7, GetWindowHandle());
        }

        public int CallBackEnabled8()
        {
            return _Proxy.CallBackEnabled(8, GetWindowHandle());
        }

        public bool CallBack8()
        {
            return _Proxy.CallBack(8, GetWindowHandle());
        }

        public int CallBackEnabled9()
        {
            return _Proxy.CallBackEnabled(9, GetWindowHandle());
        }

        public bool CallBack9()
        {
            return _Proxy.CallBack(9, GetWindowHandle());
        }

        public int CallBackEnabled10()
        {
            return _Proxy.CallBackEnabled(10, GetWindowHandle());
        }

        public bool CallBack10()
        {
            return _Proxy.CallBack(10, GetWindowHandle());
        }

        public int CallBackEnabled11()
        {
            return _Proxy.CallBackEnabled(11, GetWindowHandle());
        }

        public bool CallBack11()
        {
            return _Proxy.CallBack(11, GetWindowHandle());
        }

        public int CallBackEnabled12()
        {
            return _Proxy.CallBackEnabled(12, GetWindowHandle());
        }

        public bool CallBack12()
        {
            return _Proxy.CallBack(12, GetWindowHandle());
        }

        public int CallBackEnabled13()
        {
            return _Proxy.CallBackEnabled(13, GetWindowHandle());
        }

        public bool CallBack13()
        {
            return _Proxy.CallBack(13, GetWindowHandle());
        }

        public int CallBackEnabled14()
        {
            return _Proxy.CallBackEnabled(14, GetWindowHandle());
        }

        public bool CallBack14()
        {
            return _Proxy.CallBack(14, GetWindowHandle());
        }

        public int CallBackEnabled15()
        {
            return _Proxy.CallBackEnabled(15, GetWindowHandle());
        }

        public bool CallBack15()
        {
            return _Proxy.CallBack(15, GetWindowHandle());
        }

        public int CallBackEnabled16()
        {
            return _Proxy.CallBackEnabled(16, GetWindowHandle());
        }

        public bool CallBack16()
        {
            return _Proxy.CallBack(16, GetWindowHandle());
        }

        public int CallBackEnabled17()
        {
            return _Proxy.CallBackEnabled(17, GetWindowHandle());
        }

        public bool CallBack17()
        {
            return _Proxy.CallBack(17, GetWindowHandle());
        }

        public int CallBackEnabled18()
        {
            return _Proxy.CallBackEnabled(18, GetWindowHandle());
        }

        public bool CallBack18()
        {
            return _Proxy.CallBack(18, GetWindowHandle());
        }

        public int CallBackEnabled19()
        {
            return _Proxy.CallBackEnabled(19, GetWindowHandle());
        }

        public bool CallBack19()
        {
            return _Proxy.CallBack(19, GetWindowHandle());
        }

        public int CallBackEnabled20()
        {
            return _Proxy.CallBackEnabled(20, GetWindowHandle());
        }

        public bool CallBack20()
        {
            return _Proxy.CallBack(20, GetWindowHandle());
        }

        public int CallBackEnabled21()
        {
            return _Proxy.CallBackEnabled(21, GetWindowHandle());
        }

        public bool CallBack21()
        {
            return _Proxy.CallBack(21, GetWindowHandle());
        }

        public int CallBackEnabled22()
        {
            return _Proxy.CallBackEnabled(22, GetWindowHandle());
        }

        public bool CallBack22()
        {
            return _Proxy.CallBack(22, GetWindowHandle());
        }

        public int CallBackEnabled23()
        {
            return _Proxy.CallBackEnabled(23, GetWindowHandle());
        }

        public bool CallBack23()
        {
            return _Proxy.CallBack(23, GetWindowHandle());
        }

        public int CallBackEnabled24()
        {
            return _Proxy.CallBackEnabled(24, GetWindowHandle());
        }

        public bool CallBack24()
        {
            return _Proxy.CallBack(24, GetWindowHandle());
        }

        /// <summary>
        /// These methods are public, and the class is COM-visible, so SOLIDWORKS can invoke them on
        /// the object registered through SetAddinCallbackInfo2.
        /// </summary>
        public int CallBackEnabled25()
        {
            return _Proxy.CallBackEnabled(25, GetWindowHandle());
        }

        public bool CallBack25()
        {
            return _Proxy.CallBack(25, GetWindowHandle());
        }

        public int CallBackEnabled26()
        {
            return _Proxy.CallBackEnabled(26, GetWindowHandle());
        }

        public bool CallBack26()
        {
            return _Proxy.CallBack(26, GetWindowHandle());
        }

        public int CallBackEnabled27()
        {
            return _Proxy.CallBackEnabled(27, GetWindowHandle());
        }

        public bool CallBack27()
        {
            return _Proxy.CallBack(27, GetWindowHandle());
        }

        public int CallBackEnabled28()
        {
            return _Proxy.CallBackEnabled(28, GetWindowHandle());
        }

        public bool CallBack28()
        {
            return _Proxy.CallBack(28, GetWindowHandle());
        }

        public int CallBackEnabled29()
        {
            return _Proxy.CallBackEnabled(29, GetWindowHandle());
        }

        public bool CallBack29()
        {
            return _Proxy.CallBack(29, GetWindowHandle());
        }

        public int CallBackEnabled30()
        {
            return _Proxy.CallBackEnabled(30, GetWindowHandle());
        }

        public bool CallBack30()
        {
            return _Proxy.CallBack(30, GetWindowHandle());
        }

        public int CallBackEnabled31()
        {
            return _Proxy.CallBackEnabled(31, GetWindowHandle());
        }

        public bool CallBack31()
        {
            return _Proxy.CallBack(31, GetWindowHandle());
        }

        public int CallBackEnabled32()
        {
            return _Proxy.CallBackEnabled(32, GetWindowHandle());
        }

        public bool CallBack32()
        {
            return _Proxy.CallBack(32, GetWindowHandle());
        }

        public int CallBackEnabled33()
        {
            return _Proxy.CallBackEnabled(33, GetWindowHandle());
        }

        public bool CallBack33()
        {
            return _Proxy.CallBack(33, GetWindowHandle());
        }

        public int CallBackEnabled34()
        {
            return _Proxy.CallBackEnabled(34, GetWindowHandle());
        }

        public bool CallBack34()
        {
            return _Proxy.CallBack(34, GetWindowHandle());
        }

        public int CallBackEnabled35()
        {
            return _Proxy.CallBackEnabled(35, GetWindowHandle());
        }

        public bool CallBack35()
        {
            return _Proxy.CallBack(35, GetWindowHandle());
        }

        public int CallBackEnabled36()
        {
            return _Proxy.CallBackEnabled(36, GetWindowHandle());
        }

        public bool CallBack36()
        {
            return _Proxy.CallBack(36, GetWindowHandle());
        }

        public int CallBackEnabled37()
        {
            return _Proxy.CallBackEnabled(37, GetWindowHandle());
        }

        public bool CallBack37()
        {
            return _Proxy.CallBack(37, GetWindowHandle());
        }

        public int CallBackEnabled38()
        {
            return _Proxy.CallBackEnabled(38, GetWindowHandle());
        }

        public bool CallBack38()
        {
            return _Proxy.CallBack(38, GetWindowHandle());
        }

        public int CallBackEnabled39()
        {
            return _Proxy.CallBackEnabled(39, GetWindowHandle());
        }

        public bool CallBack39()
        {
            return _Proxy.CallBack(39, GetWindowHandle());
        }

        public int CallBackEnabled40()
        {
            return _Proxy.CallBackEnabled(40, GetWindowHandle());
        }

        public bool CallBack40()
        {
            return _Proxy.CallBack(40, GetWindowHandle());
        }

        public int CallBackEnabled41()
        {
            return _Proxy.CallBackEnabled(41, GetWindowHandle());
        }

        public bool CallBack41()
        {
            return _Proxy.CallBack(41, GetWindowHandle());
        }

        public int CallBackEnabled42()
        {
            return _Proxy.CallBackEnabled(42, GetWindowHandle());
        }

        public bool CallBack42()
        {
            return _Proxy.CallBack(42, GetWindowHandle());
        }

        public int CallBackEnabled43()
        {
            return _Proxy.CallBackEnabled(43, GetWindowHandle());
        }

        public bool CallBack43()
        {
            return _Proxy.CallBack(43, GetWindowHandle());
        }

        public int CallBackEnabled44()
        {
            return _Proxy.CallBackEnabled(44, GetWindowHandle());
        }

        public bool CallBack44()
        {
            return _Proxy.CallBack(44, GetWindowHandle());
        }

        public int CallBackEnabled45()
        {
            return _Proxy.CallBackEnabled(45, GetWindowHandle());
        }

        public bool CallBack45()
        {
            return _Proxy.CallBack(45, GetWindowHandle());
        }

        public int CallBackEnabled46()
        {
            return _Proxy.CallBackEnabled(46, GetWindowHandle());
        }

        public bool CallBack46()
        {
            return _Proxy.CallBack(46, GetWindowHandle());
        }

        public int CallBackEnabled47()
        {
            return _Proxy.CallBackEnabled(47, GetWindowHandle());
        }

        public bool CallBack47()
        {
            return _Proxy.CallBack(47, GetWindowHandle());
        }

        public int CallBackEnabled48()
        {
            return _Proxy.CallBackEnabled(48, GetWindowHandle());
        }

        public bool CallBack48()
        {
            return _Proxy.CallBack(48, GetWindowHandle());
        }

        public int CallBackEnabled49()
        {
            return _Proxy.CallBackEnabled(49, GetWindowHandle());
        }

        public bool CallBack49()
        {
            return _Proxy.CallBack(49, GetWindowHandle());
        }

        /// <summary>
        /// The window handle is read on every call rather than cached, so each call gets the handle
        /// current at that moment.
        /// </summary>
        public int CallBackEnabled50()
        {
            return _Proxy.CallBackEnabled(50, GetWindowHandle());
        }

        public bool CallBack50()
        {
            return _Proxy.CallBack(50, GetWindowHandle());
        }

        public int CallBackEnabled51()
        {
            return _Proxy.CallBackEnabled(51, GetWindowHandle());
        }

        public bool CallBack51()
        {
            return _Proxy.CallBack(51, GetWindowHandle());
        }

        public int CallBackEnabled52()
        {
            return _Proxy.CallBackEnabled(52, GetWindowHandle());
        }

        public bool CallBack52()
        {
            return _Proxy.CallBack(52, GetWindowHandle());
        }

        public int CallBackEnabled53()
        {
            return _Proxy.CallBackEnabled(53, GetWindowHandle());
        }

        public bool CallBack53()
        {
            return _Proxy.CallBack(53, GetWindowHandle());
        }

        public int CallBackEnabled54()
        {
            return _Proxy.CallBackEnabled(54, GetWindowHandle());
        }

        public bool CallBack54()
        {
            return _Proxy.CallBack(54, GetWindowHandle());
        }

        public int CallBackEnabled55()
        {
            return _Proxy.CallBackEnabled(55, GetWindowHandle());
        }

        public bool CallBack55()
        {
            return _Proxy.CallBack(55, GetWindowHandle());
        }

        public int CallBackEnabled56()
        {
            return _Proxy.CallBackEnabled(56, GetWindowHandle());
        }

        public bool CallBack56()
        {
            return _Proxy.CallBack(56, GetWindowHandle());
        }

        public int CallBackEnabled57()
        {
            return _Proxy.CallBackEnabled(57, GetWindowHandle());
        }

        public bool CallBack57()
        {
            return _Proxy.CallBack(57, GetWindowHandle());
        }

        public int CallBackEnabled58()
        {
            return _Proxy.CallBackEnabled(58, GetWindowHandle());
        }

        public bool CallBack58()
        {
            return _Proxy.CallBack(58, GetWindowHandle());
        }

        public int CallBackEnabled59()
        {
            return _Proxy.CallBackEnabled(59, GetWindowHandle());
        }

        public bool CallBack59()
        {
            return _Proxy.CallBack(59, GetWindowHandle());
        }

        public int CallBackEnabled60()
        {
            return _Proxy.CallBackEnabled(60, GetWindowHandle());
        }

        public bool CallBack60()
        {
            return _Proxy.CallBack(60, GetWindowHandle());
        }

        public int CallBackEnabled61()
        {
            return _Proxy.CallBackEnabled(61, GetWindowHandle());
        }

        public bool CallBack61()
        {
            return _Proxy.CallBack(61, GetWindowHandle());
        }

        public int CallBackEnabled62()
        {
            return _Proxy.CallBackEnabled(62, GetWindowHandle());
        }

        public bool CallBack62()
        {
            return _Proxy.CallBack(62, GetWindowHandle());
        }

        public int CallBackEnabled63()
        {
            return _Proxy.CallBackEnabled(63, GetWindowHandle());
        }

        public bool CallBack63()
        {
            return _Proxy.CallBack(63, GetWindowHandle());
        }

        public int CallBackEnabled64()
        {
            return _Proxy.CallBackEnabled(64, GetWindowHandle());
        }

        public bool CallBack64()
        {
            return _Proxy.CallBack(64, GetWindowHandle());
        }

        public int CallBackEnabled65()
        {
            return _Proxy.CallBackEnabled(65, GetWindowHandle());
        }

        public bool CallBack65()
        {
            return _Proxy.CallBack(65, GetWindowHandle());
        }

        public int CallBackEnabled66()
        {
            return _Proxy.CallBackEnabled(66, GetWindowHandle());
        }

        public bool CallBack66()
        {
            return _Proxy.CallBack(66, GetWindowHandle());
        }

        public int CallBackEnabled67()
        {
            return _Proxy.CallBackEnabled(67, GetWindowHandle());
        }

        public bool CallBack67()
        {
            return _Proxy.CallBack(67, GetWindowHandle());
        }

        public int CallBackEnabled68()
        {
            return _Proxy.CallBackEnabled(68, GetWindowHandle());
        }

        public bool CallBack68()
        {
            return _Proxy.CallBack(68, GetWindowHandle());
        }

        public int CallBackEnabled69()
        {
            return _Proxy.CallBackEnabled(69, GetWindowHandle());
        }

        public bool CallBack69()
        {
            return _Proxy.CallBack(69, GetWindowHandle());
        }

        public int CallBackEnabled70()
        {
            return _Proxy.CallBackEnabled(70, GetWindowHandle());
        }

        public bool CallBack70()
        {
            return _Proxy.CallBack(70, GetWindowHandle());
        }

        public int CallBackEnabled71()
        {
            return _Proxy.CallBackEnabled(71, GetWindowHandle());
        }

        public bool CallBack71()
        {
            return _Proxy.CallBack(71, GetWindowHandle());
        }

        public int CallBackEnabled72()
        {
            return _Proxy.CallBackEnabled(72, GetWindowHandle());
        }

        public bool CallBack72()
        {
            return _Proxy.CallBack(72, GetWindowHandle());
        }

        public int CallBackEnabled73()
        {
            return _Proxy.CallBackEnabled(73, GetWindowHandle());
        }

        public bool CallBack73()
        {
            return _Proxy.CallBack(73, GetWindowHandle());
        }

        public int CallBackEnabled74()
        {
            return _Proxy.CallBackEnabled(74, GetWindowHandle());
        }

        public bool CallBack74()
        {
            return _Proxy.CallBack(74, GetWindowHandle());
        }

        /// <summary>
        /// Each call crosses into _RemoteDomain through the remoting reference. The int index and
        /// the IntPtr handle are passed by value into the other domain.
        /// </summary>
        public int CallBackEnabled75()
        {
            return _Proxy.CallBackEnabled(75, GetWindowHandle());
        }

        public bool CallBack75()
        {
            return _Proxy.CallBack(75, GetWindowHandle());
        }

        public int CallBackEnabled76()
        {
            return _Proxy.CallBackEnabled(76, GetWindowHandle());
        }

        public bool CallBack76()
        {
            return _Proxy.CallBack(76, GetWindowHandle());
        }

        public int CallBackEnabled77()
        {
            return _Proxy.CallBackEnabled(77, GetWindowHandle());
        }

        public bool CallBack77()
        {
            return _Proxy.CallBack(77, GetWindowHandle());
        }

        public int CallBackEnabled78()
        {
            return _Proxy.CallBackEnabled(78, GetWindowHandle());
        }

        public bool CallBack78()
        {
            return _Proxy.CallBack(78, GetWindowHandle());
        }

        public int CallBackEnabled79()
        {
            return _Proxy.CallBackEnabled(79, GetWindowHandle());
        }

        public bool CallBack79()
        {
            return _Proxy.CallBack(79, GetWindowHandle());
        }

        public int CallBackEnabled80()
        {
            return _Proxy.CallBackEnabled(80, GetWindowHandle());
        }

        public bool CallBack80()
        {
            return _Proxy.CallBack(80, GetWindowHandle());
        }

        public int CallBackEnabled81()
        {
            return _Proxy.CallBackEnabled(81, GetWindowHandle());
        }

        public bool CallBack81()
        {
            return _Proxy.CallBack(81, GetWindowHandle());
        }

        public int CallBackEnabled82()
        {
            return _Proxy.CallBackEnabled(82, GetWindowHandle());
        }

        public bool CallBack82()
        {
            return _Proxy.CallBack(82, GetWindowHandle());
        }

        public int CallBackEnabled83()
        {
            return _Proxy.CallBackEnabled(83, GetWindowHandle());
        }

        public bool CallBack83()
        {
            return _Proxy.CallBack(83, GetWindowHandle());
        }

        public int CallBackEnabled84()
        {
            return _Proxy.CallBackEnabled(84, GetWindowHandle());
        }

        public bool CallBack84()
        {
            return _Proxy.CallBack(84, GetWindowHandle());
        }

        public int CallBackEnabled85()
        {
            return _Proxy.CallBackEnabled(85, GetWindowHandle());
        }

        public bool CallBack85()
        {
            return _Proxy.CallBack(85, GetWindowHandle());
        }

        public int CallBackEnabled86()
        {
            return _Proxy.CallBackEnabled(86, GetWindowHandle());
        }

        public bool CallBack86()
        {
            return _Proxy.CallBack(86, GetWindowHandle());
        }

        public int CallBackEnabled87()
        {
            return _Proxy.CallBackEnabled(87, GetWindowHandle());
        }

        public bool CallBack87()
        {
            return _Proxy.CallBack(87, GetWindowHandle());
        }

        public int CallBackEnabled88()
        {
            return _Proxy.CallBackEnabled(88, GetWindowHandle());
        }

        public bool CallBack88()
        {
            return _Proxy.CallBack(88, GetWindowHandle());
        }

        public int CallBackEnabled89()
        {
            return _Proxy.CallBackEnabled(89, GetWindowHandle());
        }

        public bool CallBack89()
        {
            return _Proxy.CallBack(89, GetWindowHandle());
        }

        public int CallBackEnabled90()
        {
            return _Proxy.CallBackEnabled(90, GetWindowHandle());
        }

        public bool CallBack90()
        {
            return _Proxy.CallBack(90, GetWindowHandle());
        }

        public int CallBackEnabled91()
        {
            return _Proxy.CallBackEnabled(91, GetWindowHandle());
        }

        public bool CallBack91()
        {
            return _Proxy.CallBack(91, GetWindowHandle());
        }

        public int CallBackEnabled92()
        {
            return _Proxy.CallBackEnabled(92, GetWindowHandle());
        }

        public bool CallBack92()
        {
            return _Proxy.CallBack(92, GetWindowHandle());
        }

        public int CallBackEnabled93()
        {
            return _Proxy.CallBackEnabled(93, GetWindowHandle());
        }

        public bool CallBack93()
        {
            return _Proxy.CallBack(93, GetWindowHandle());
        }

        public int CallBackEnabled94()
        {
            return _Proxy.CallBackEnabled(94, GetWindowHandle());
        }

        public bool CallBack94()
        {
            return _Proxy.CallBack(94, GetWindowHandle());
        }

        public int CallBackEnabled95()
        {
            return _Proxy.CallBackEnabled(95, GetWindowHandle());
        }

        public bool CallBack95()
        {
            return _Proxy.CallBack(95, GetWindowHandle());
        }

        public int CallBackEnabled96()
        {
            return _Proxy.CallBackEnabled(96, GetWindowHandle());
        }

        public bool CallBack96()
        {
            return _Proxy.CallBack(96, GetWindowHandle());
        }

        public int CallBackEnabled97()
        {
            return _Proxy.CallBackEnabled(97, GetWindowHandle());
        }

        public bool CallBack97()
        {
            return _Proxy.CallBack(97, GetWindowHandle());
        }

        public int CallBackEnabled98()
        {
            return _Proxy.CallBackEnabled(98, GetWindowHandle());
        }

        public bool CallBack98()
        {
            return _Proxy.CallBack(98, GetWindowHandle());
        }

        public int CallBackEnabled99()
        {
            return _Proxy.CallBackEnabled(99, GetWindowHandle());
        }

        public bool CallBack99()
        {
            return _Proxy.CallBack(99, GetWindowHandle());
        }

        /// <summary>
        /// None of these methods catches exceptions. Any exception thrown inside the proxy, or
        /// while reaching it, goes back to whatever invoked the callback.
        /// </summary>
        public int CallBackEnabled100()
        {
            return _Proxy.CallBackEnabled(100, GetWindowHandle());
        }

        public bool CallBack100()
        {
            return _Proxy.CallBack(100, GetWindowHandle());
        }

        public int CallBackEnabled101()
        {
            return _Proxy.CallBackEnabled(101, GetWindowHandle());
        }

        public bool CallBack101()
        {
            return _Proxy.CallBack(101, GetWindowHandle());
        }

        public int CallBackEnabled102()
        {
            return _Proxy.CallBackEnabled(102, GetWindowHandle());
        }

        public bool CallBack102()
        {
            return _Proxy.CallBack(102, GetWindowHandle());
        }

        public int CallBackEnabled103()
        {
            return _Proxy.CallBackEnabled(103, GetWindowHandle());
        }

        public bool CallBack103()
        {
            return _Proxy.CallBack(103, GetWindowHandle());
        }

        public int CallBackEnabled104()
        {
            return _Proxy.CallBackEnabled(104, GetWindowHandle());
        }

        public bool CallBack104()
        {
            return _Proxy.CallBack(104, GetWindowHandle());
        }

        public int CallBackEnabled105()
        {
            return _Proxy.CallBackEnabled(105, GetWindowHandle());
        }

        public bool CallBack105()
        {
            return _Proxy.CallBack(105, GetWindowHandle());
        }

        public int CallBackEnabled106()
        {
            return _Proxy.CallBackEnabled(106, GetWindowHandle());
        }

        public bool CallBack106()
        {
            return _Proxy.CallBack(106, GetWindowHandle());
        }

        public int CallBackEnabled107()
        {
            return _Proxy.CallBackEnabled(107, GetWindowHandle());
        }

        public bool CallBack107()
        {
            return _Proxy.CallBack(107, GetWindowHandle());
        }

        public int CallBackEnabled108()
        {
            return _Proxy.CallBackEnabled(108, GetWindowHandle());
        }

        public bool CallBack108()
        {
            return _Proxy.CallBack(108, GetWindowHandle());
        }

        public int CallBackEnabled109()
        {
            return _Proxy.CallBackEnabled(109, GetWindowHandle());
        }

        public bool CallBack109()
        {
            return _Proxy.CallBack(109, GetWindowHandle());
        }

        public int CallBackEnabled110()
        {
            return _Proxy.CallBackEnabled(110, GetWindowHandle());
        }

        public bool CallBack110()
        {
            return _Proxy.CallBack(110, GetWindowHandle());
        }

        public int CallBackEnabled111()
        {
            return _Proxy.CallBackEnabled(111, GetWindowHandle());
        }

        public bool CallBack111()
        {
            return _Proxy.CallBack(111, GetWindowHandle());
        }

        public int CallBackEnabled112()
        {
            return _Proxy.CallBackEnabled(112, GetWindowHandle());
        }

        public bool CallBack112()
        {
            return _Proxy.CallBack(112, GetWindowHandle());
        }

        public int CallBackEnabled113()
        {
            return _Proxy.CallBackEnabled(113, GetWindowHandle());
        }

        public bool CallBack113()
        {
            return _Proxy.CallBack(113, GetWindowHandle());
        }

        public int CallBackEnabled114()
        {
            return _Proxy.CallBackEnabled(114, GetWindowHandle());
        }

        public bool CallBack114()
        {
            return _Proxy.CallBack(114, GetWindowHandle());
        }

        public int CallBackEnabled115()
        {
            return _Proxy.CallBackEnabled(115, GetWindowHandle());
        }

        public bool CallBack115()
        {
            return _Proxy.CallBack(115, GetWindowHandle());
        }

        public int CallBackEnabled116()
        {
            return _Proxy.CallBackEnabled(116, GetWindowHandle());
        }

        public bool CallBack116()
        {
            return _Proxy.CallBack(116, GetWindowHandle());
        }

        public int CallBackEnabled117()
        {
            return _Proxy.CallBackEnabled(117, GetWindowHandle());
        }

        public bool CallBack117()
        {
            return _Proxy.CallBack(117, GetWindowHandle());
        }

        public int CallBackEnabled118()
        {
            return _Proxy.CallBackEnabled(118, GetWindowHandle());
        }

        public bool CallBack118()
        {
            return _Proxy.CallBack(118, GetWindowHandle());
        }

        public int CallBackEnabled119()
        {
            return _Proxy.CallBackEnabled(119, GetWindowHandle());
        }

        public bool CallBack119()
        {
            return _Proxy.CallBack(119, GetWindowHandle());
        }

        public int CallBackEnabled120()
        {
            return _Proxy.CallBackEnabled(120, GetWindowHandle());
        }

        public bool CallBack120()
        {
            return _Proxy.CallBack(120, GetWindowHandle());
        }

        public int CallBackEnabled121()
        {
            return _Proxy.CallBackEnabled(121, GetWindowHandle());
        }

        public bool CallBack121()
        {
            return _Proxy.CallBack(121, GetWindowHandle());
        }

        public int CallBackEnabled122()
        {
            return _Proxy.CallBackEnabled(122, GetWindowHandle());
        }

        public bool CallBack122()
        {
            return _Proxy.CallBack(122, GetWindowHandle());
        }

        public int CallBackEnabled123()
        {
            return _Proxy.CallBackEnabled(123, GetWindowHandle());
        }

        public bool CallBack123()
        {
            return _Proxy.CallBack(123, GetWindowHandle());
        }

        public int CallBackEnabled124()
        {
            return _Proxy.CallBackEnabled(124, GetWindowHandle());
        }

        public bool CallBack124()
        {
            return _Proxy.CallBack(124, GetWindowHandle());
        }

        /// <summary>
        /// If _Proxy is null, these calls throw NullReferenceException. That happens before any
        /// successful load, and while LoadAddin is falling back.
        /// </summary>
        public int CallBackEnabled125()
        {
            return _Proxy.CallBackEnabled(125, GetWindowHandle());
        }

        public bool CallBack125()
        {
            return _Proxy.CallBack(125, GetWindowHandle());
        }

        public int CallBackEnabled126()
        {
            return _Proxy.CallBackEnabled(126, GetWindowHandle());
        }

        public bool CallBack126()
        {
            return _Proxy.CallBack(126, GetWindowHandle());
        }

        public int CallBackEnabled127()
        {
            return _Proxy.CallBackEnabled(127, GetWindowHandle());
        }

        public bool CallBack127()
        {
            return _Proxy.CallBack(127, GetWindowHandle());
        }

        public int CallBackEnabled128()
        {
            return _Proxy.CallBackEnabled(128, GetWindowHandle());
        }

        public bool CallBack128()
        {
            return _Proxy.CallBack(128, GetWindowHandle());
        }

        public int CallBackEnabled129()
        {
            return _Proxy.CallBackEnabled(129, GetWindowHandle());
        }

        public bool CallBack129()
        {
            return _Proxy.CallBack(129, GetWindowHandle());
        }

        public int CallBackEnabled130()
        {
            return _Proxy.CallBackEnabled(130, GetWindowHandle());
        }

        public bool CallBack130()
        {
            return _Proxy.CallBack(130, GetWindowHandle());
        }

        public int CallBackEnabled131()
        {
            return _Proxy.CallBackEnabled(131, GetWindowHandle());
        }

        public bool CallBack131()
        {
            return _Proxy.CallBack(131, GetWindowHandle());
        }

        public int CallBackEnabled132()
        {
            return _Proxy.CallBackEnabled(132, GetWindowHandle());
        }

        public bool CallBack132()
        {
            return _Proxy.CallBack(132, GetWindowHandle());
        }

        public int CallBackEnabled133()
        {
            return _Proxy.CallBackEnabled(133, GetWindowHandle());
        }

        public bool CallBack133()
        {
            return _Proxy.CallBack(133, GetWindowHandle());
        }

        public int CallBackEnabled134()
        {
            return _Proxy.CallBackEnabled(134, GetWindowHandle());
        }

        public bool CallBack134()
        {
            return _Proxy.CallBack(134, GetWindowHandle());
        }

        public int CallBackEnabled135()
        {
            return _Proxy.CallBackEnabled(135, GetWindowHandle());
        }

        public bool CallBack135()
        {
            return _Proxy.CallBack(135, GetWindowHandle());
        }

        public int CallBackEnabled136()
        {
            return _Proxy.CallBackEnabled(136, GetWindowHandle());
        }

        public bool CallBack136()
        {
            return _Proxy.CallBack(136, GetWindowHandle());
        }

        public int CallBackEnabled137()
        {
            return _Proxy.CallBackEnabled(137, GetWindowHandle());
        }

        public bool CallBack137()
        {
            return _Proxy.CallBack(137, GetWindowHandle());
        }

        public int CallBackEnabled138()
        {
            return _Proxy.CallBackEnabled(138, GetWindowHandle());
        }

        public bool CallBack138()
        {
            return _Proxy.CallBack(138, GetWindowHandle());
        }

        public int CallBackEnabled139()
        {
            return _Proxy.CallBackEnabled(139, GetWindowHandle());
        }

        public bool CallBack139()
        {
            return _Proxy.CallBack(139, GetWindowHandle());
        }

        public int CallBackEnabled140()
        {
            return _Proxy.CallBackEnabled(140, GetWindowHandle());
        }

        public bool CallBack140()
        {
            return _Proxy.CallBack(140, GetWindowHandle());
        }

        public int CallBackEnabled141()
        {
            return _Proxy.CallBackEnabled(141, GetWindowHandle());
        }

        public bool CallBack141()
        {
            return _Proxy.CallBack(141, GetWindowHandle());
        }

        public int CallBackEnabled142()
        {
            return _Proxy.CallBackEnabled(142, GetWindowHandle());
        }

        public bool CallBack142()
        {
            return _Proxy.CallBack(142, GetWindowHandle());
        }

        public int CallBackEnabled143()
        {
            return _Proxy.CallBackEnabled(143, GetWindowHandle());
        }

        public bool CallBack143()
        {
            return _Proxy.CallBack(143, GetWindowHandle());
        }

        public int CallBackEnabled144()
        {
            return _Proxy.CallBackEnabled(144, GetWindowHandle());
        }

        public bool CallBack144()
        {
            return _Proxy.CallBack(144, GetWindowHandle());
        }

        public int CallBackEnabled145()
        {
            return _Proxy.CallBackEnabled(145, GetWindowHandle());
        }

        public bool CallBack145()
        {
            return _Proxy.CallBack(145, GetWindowHandle());
        }

        public int CallBackEnabled146()
        {
            return _Proxy.CallBackEnabled(146, GetWindowHandle());
        }

        public bool CallBack146()
        {
            return _Proxy.CallBack(146, GetWindowHandle());
        }

        public int CallBackEnabled147()
        {
            return _Proxy.CallBackEnabled(147, GetWindowHandle());
        }

        public bool CallBack147()
        {
            return _Proxy.CallBack(147, GetWindowHandle());
        }

        public int CallBackEnabled148()
        {
            return _Proxy.CallBackEnabled(148, GetWindowHandle());
        }

        public bool CallBack148()
        {
            return _Proxy.CallBack(148, GetWindowHandle());
        }

        public int CallBackEnabled149()
        {
            return _Proxy.CallBackEnabled(149, GetWindowHandle());
        }

        public bool CallBack149()
        {
            return _Proxy.CallBack(149, GetWindowHandle());
        }

        /// <summary>
        /// After DisconnectFromSW, _Proxy still refers to an object in the unloaded domain, so a
        /// call through it fails instead of reaching a suite.
        /// </summary>
        public int CallBackEnabled150()
        {
            return _Proxy.CallBackEnabled(150, GetWindowHandle());
        }

        public bool CallBack150()
        {
            return _Proxy.CallBack(150, GetWindowHandle());
        }

        public int CallBackEnabled151()
        {
            return _Proxy.CallBackEnabled(151, GetWindowHandle());
        }

        public bool CallBack151()
        {
            return _Proxy.CallBack(151, GetWindowHandle());
        }

        public int CallBackEnabled152()
        {
            return _Proxy.CallBackEnabled(152, GetWindowHandle());
        }

        public bool CallBack152()
        {
            return _Proxy.CallBack(152, GetWindowHandle());
        }

        public int CallBackEnabled153()
        {
            return _Proxy.CallBackEnabled(153, GetWindowHandle());
        }

        public bool CallBack153()
        {
            return _Proxy.CallBack(153, GetWindowHandle());
        }

        public int CallBackEnabled154()
        {
            return _Proxy.CallBackEnabled(154, GetWindowHandle());
        }

        public bool CallBack154()
        {
            return _Proxy.CallBack(154, GetWindowHandle());
        }

        public int CallBackEnabled155()
        {
            return _Proxy.CallBackEnabled(155, GetWindowHandle());
        }

        public bool CallBack155()
        {
            return _Proxy.CallBack(155, GetWindowHandle());
        }

        public int CallBackEnabled156()
        {
            return _Proxy.CallBackEnabled(156, GetWindowHandle());
        }

        public bool CallBack156()
        {
            return _Proxy.CallBack(156, GetWindowHandle());
        }

        public int CallBackEnabled157()
        {
            return _Proxy.CallBackEnabled(157, GetWindowHandle());
        }

        public bool CallBack157()
        {
            return _Proxy.CallBack(157, GetWindowHandle());
        }

        public int CallBackEnabled158()
        {
            return _Proxy.CallBackEnabled(158, GetWindowHandle());
        }

        public bool CallBack158()
        {
            return _Proxy.CallBack(158, GetWindowHandle());
        }

        public int CallBackEnabled159()
        {
            return _Proxy.CallBackEnabled(159, GetWindowHandle());
        }

        public bool CallBack159()
        {
            return _Proxy.CallBack(159, GetWindowHandle());
        }

        public int CallBackEnabled160()
        {
            return _Proxy.CallBackEnabled(160, GetWindowHandle());
        }

        public bool CallBack160()
        {
            return _Proxy.CallBack(160, GetWindowHandle());
        }

        public int CallBackEnabled161()
        {
            return _Proxy.CallBackEnabled(161, GetWindowHandle());
        }

        public bool CallBack161()
        {
            return _Proxy.CallBack(161, GetWindowHandle());
        }

        public int CallBackEnabled162()
        {
            return _Proxy.CallBackEnabled(162, GetWindowHandle());
        }

        public bool CallBack162()
        {
            return _Proxy.CallBack(162, GetWindowHandle());
        }

        public int CallBackEnabled163()
        {
            return _Proxy.CallBackEnabled(163, GetWindowHandle());
        }

        public bool CallBack163()
        {
            return _Proxy.CallBack(163, GetWindowHandle());
        }

        public int CallBackEnabled164()
        {
            return _Proxy.CallBackEnabled(164, GetWindowHandle());
        }

        public bool CallBack164()
        {
            return _Proxy.CallBack(164, GetWindowHandle());
        }

        public int CallBackEnabled165()
        {
            return _Proxy.CallBackEnabled(165, GetWindowHandle());
        }

        public bool CallBack165()
        {
            return _Proxy.CallBack(165, GetWindowHandle());
        }

        public int CallBackEnabled166()
        {
            return _Proxy.CallBackEnabled(166, GetWindowHandle());
        }

        public bool CallBack166()
        {
            return _Proxy.CallBack(166, GetWindowHandle());
        }

        public int CallBackEnabled167()
        {
            return _Proxy.CallBackEnabled(167, GetWindowHandle());
        }

        public bool CallBack167()
        {
            return _Proxy.CallBack(167, GetWindowHandle());
        }

        public int CallBackEnabled168()
        {
            return _Proxy.CallBackEnabled(168, GetWindowHandle());
        }

        public bool CallBack168()
        {
            return _Proxy.CallBack(168, GetWindowHandle());
        }

        public int CallBackEnabled169()
        {
            return _Proxy.CallBackEnabled(169, GetWindowHandle());
        }

        public bool CallBack169()
        {
            return _Proxy.CallBack(169, GetWindowHandle());
        }

        public int CallBackEnabled170()
        {
            return _Proxy.CallBackEnabled(170, GetWindowHandle());
        }

        public bool CallBack170()
        {
            return _Proxy.CallBack(170, GetWindowHandle());
        }

        public int CallBackEnabled171()
        {
            return _Proxy.CallBackEnabled(171, GetWindowHandle());
        }

        public bool CallBack171()
        {
            return _Proxy.CallBack(171, GetWindowHandle());
        }

        public int CallBackEnabled172()
        {
            return _Proxy.CallBackEnabled(172, GetWindowHandle());
        }

        public bool CallBack172()
        {
            return _Proxy.CallBack(172, GetWindowHandle());
        }

        public int CallBackEnabled173()
        {
            return _Proxy.CallBackEnabled(173, GetWindowHandle());
        }

        public bool CallBack173()
        {
            return _Proxy.CallBack(173, GetWindowHandle());
        }

        public int CallBackEnabled174()
        {
            return _Proxy.CallBackEnabled(174, GetWindowHandle());
        }

        public bool CallBack174()
        {
            return _Proxy.CallBack(174, GetWindowHandle());
        }

        /// <summary>
        /// The slot indexes are fixed at compile time. A suite can only bind commands to slots that
        /// have a method pair here.
        /// </summary>
        public int CallBackEnabled175()
        {
            return _Proxy.CallBackEnabled(175, GetWindowHandle());
        }

        public bool CallBack175()
        {
            return _Proxy.CallBack(175, GetWindowHandle());
        }

        public int CallBackEnabled176()
        {
            return _Proxy.CallBackEnabled(176, GetWindowHandle());
        }

        public bool CallBack176()
        {
            return _Proxy.CallBack(176, GetWindowHandle());
        }

        public int CallBackEnabled177()
        {
            return _Proxy.CallBackEnabled(177, GetWindowHandle());
        }

        public bool CallBack177()
        {
            return _Proxy.CallBack(177, GetWindowHandle());
        }

        public int CallBackEnabled178()
        {
            return _Proxy.CallBackEnabled(178, GetWindowHandle());
        }

        public bool CallBack178()
        {
            return _Proxy.CallBack(178, GetWindowHandle());
        }

        public int CallBackEnabled179()
        {
            return _Proxy.CallBackEnabled(179, GetWindowHandle());
        }

        public bool CallBack179()
        {
            return _Proxy.CallBack(179, GetWindowHandle());
        }

        public int CallBackEnabled180()
        {
            return _Proxy.CallBackEnabled(180, GetWindowHandle());
        }

        public bool CallBack180()
        {
            return _Proxy.CallBack(180, GetWindowHandle());
        }

        public int CallBackEnabled181()
        {
            return _Proxy.CallBackEnabled(181, GetWindowHandle());
        }

        public bool CallBack181()
        {
            return _Proxy.CallBack(181, GetWindowHandle());
        }

        public int CallBackEnabled182()
        {
            return _Proxy.CallBackEnabled(182, GetWindowHandle());
        }

        public bool CallBack182()
        {
            return _Proxy.CallBack(182, GetWindowHandle());
        }

        public int CallBackEnabled183()
        {
            return _Proxy.CallBackEnabled(183, GetWindowHandle());
        }

        public bool CallBack183()
        {
            return _Proxy.CallBack(183, GetWindowHandle());
        }

        public int CallBackEnabled184()
        {
            return _Proxy.CallBackEnabled(184, GetWindowHandle());
        }

        public bool CallBack184()
        {
            return _Proxy.CallBack(184, GetWindowHandle());
        }

        public int CallBackEnabled185()
        {
            return _Proxy.CallBackEnabled(185, GetWindowHandle());
        }

        public bool CallBack185()
        {
            return _Proxy.CallBack(185, GetWindowHandle());
        }

        public int CallBackEnabled186()
        {
            return _Proxy.CallBackEnabled(186, GetWindowHandle());
        }

        public bool CallBack186()
        {
            return _Proxy.CallBack(186, GetWindowHandle());
        }

        public int CallBackEnabled187()
        {
            return _Proxy.CallBackEnabled(187, GetWindowHandle());
        }

        public bool CallBack187()
        {
            return _Proxy.CallBack(187, GetWindowHandle());
        }

        public int CallBackEnabled188()
        {
            return _Proxy.CallBackEnabled(188, GetWindowHandle());
        }

        public bool CallBack188()
        {
            return _Proxy.CallBack(188, GetWindowHandle());
        }

        public int CallBackEnabled189()
        {
            return _Proxy.CallBackEnabled(189, GetWindowHandle());
        }

        public bool CallBack189()
        {
            return _Proxy.CallBack(189, GetWindowHandle());
        }

        public int CallBackEnabled190()
        {
            return _Proxy.CallBackEnabled(190, GetWindowHandle());
        }

        public bool CallBack190()
        {
            return _Proxy.CallBack(190, GetWindowHandle());
        }

        public int CallBackEnabled191()
        {
            return _Proxy.CallBackEnabled(191, GetWindowHandle());
        }

        public bool CallBack191()
        {
            return _Proxy.CallBack(191, GetWindowHandle());
        }

        public int CallBackEnabled192()
        {
            return _Proxy.CallBackEnabled(192, GetWindowHandle());
        }

        public bool CallBack192()
        {
            return _Proxy.CallBack(192, GetWindowHandle());
        }

        public int CallBackEnabled193()
        {
            return _Proxy.CallBackEnabled(193, GetWindowHandle());
        }

        public bool CallBack193()
        {
            return _Proxy.CallBack(193, GetWindowHandle());
        }

        public int CallBackEnabled194()
        {
            return _Proxy.CallBackEnabled(194, GetWindowHandle());
        }

        public bool CallBack194()
        {
            return _Proxy.CallBack(194, GetWindowHandle());
        }

        public int CallBackEnabled195()
        {
            return _Proxy.CallBackEnabled(195, GetWindowHandle());
        }

        public bool CallBack195()
        {
            return _Proxy.CallBack(195, GetWindowHandle());
        }

        public int CallBackEnabled196()
        {
            return _Proxy.CallBackEnabled(196, GetWindowHandle());
        }

        public bool CallBack196()
        {
            return _Proxy.CallBack(196, GetWindowHandle());
        }

        public int CallBackEnabled197()
        {
            return _Proxy.CallBackEnabled(197, GetWindowHandle());
        }

        public bool CallBack197()
        {
            return _Proxy.CallBack(197, GetWindowHandle());
        }

        public int CallBackEnabled198()
        {
            return _Proxy.CallBackEnabled(198, GetWindowHandle());
        }

        public bool CallBack198()
        {
            return _Proxy.CallBack(198, GetWindowHandle());
        }

        public int CallBackEnabled199()
        {
            return _Proxy.CallBackEnabled(199, GetWindowHandle());
        }

        public bool CallBack199()
        {
            return _Proxy.CallBack(199, GetWindowHandle());
        }

        /// <summary>
        /// Adding or removing a pair changes which method names the host can find, but nothing
        /// else. The proxy's CallBack and CallBackEnabled take the slot as a plain integer.
        /// </summary>
        public int CallBackEnabled200()
        {
            return _Proxy.CallBackEnabled(200, GetWindowHandle());
        }

        public bool CallBack200()
        {
            return _Proxy.CallBack(200, GetWindowHandle());
        }

        public int CallBackEnabled201()
        {
            return _Proxy.CallBackEnabled(201, GetWindowHandle());
        }

        public bool CallBack201()
        {
            return _Proxy.CallBack(201, GetWindowHandle());
        }

        public int CallBackEnabled202()
        {
            return _Proxy.CallBackEnabled(202, GetWindowHandle());
        }

        public bool CallBack202()
        {
            return _Proxy.CallBack(202, GetWindowHandle());
        }

        public int CallBackEnabled203()
        {
            return _Proxy.CallBackEnabled(203, GetWindowHandle());
        }

        public bool CallBack203()
        {
            return _Proxy.CallBack(203, GetWindowHandle());
        }

        public int CallBackEnabled204()
        {
            return _Proxy.CallBackEnabled(204, GetWindowHandle());
        }

        public bool CallBack204()
        {
            return _Proxy.CallBack(204, GetWindowHandle());
        }

        public int CallBackEnabled205()
        {
            return _Proxy.CallBackEnabled(205, GetWindowHandle());
        }

        public bool CallBack205()
        {
            return _Proxy.CallBack(205, GetWindowHandle());
        }

        public int CallBackEnabled206()
        {
            return _Proxy.CallBackEnabled(206, GetWindowHandle());
        }

        public bool CallBack206()
        {
            return _Proxy.CallBack(206, GetWindowHandle());
        }

        public int CallBackEnabled207()
        {
            return _Proxy.CallBackEnabled(207, GetWindowHandle());
        }

        public bool CallBack207()
        {
            return _Proxy.CallBack(207, GetWindowHandle());
        }

        public int CallBackEnabled208()
        {
            return _Proxy.CallBackEnabled(208, GetWindowHandle());
        }

        public bool CallBack208()
        {
            return _Proxy.CallBack(208, GetWindowHandle());
        }

        public int CallBackEnabled209()
        {
            return _Proxy.CallBackEnabled(209, GetWindowHandle());
        }

        public bool CallBack209()
        {
            return _Proxy.CallBack(209, GetWindowHandle());
        }

        public int CallBackEnabled210()
        {
            return _Proxy.CallBackEnabled(210, GetWindowHandle());
        }

        public bool CallBack210()
        {
            return _Proxy.CallBack(210, GetWindowHandle());
        }

        public int CallBackEnabled211()
        {
            return _Proxy.CallBackEnabled(211, GetWindowHandle());
        }

        public bool CallBack211()
        {
            return _Proxy.CallBack(211, GetWindowHandle());
        }

        public int CallBackEnabled212()
        {
            return _Proxy.CallBackEnabled(212, GetWindowHandle());
        }

        public bool CallBack212()
        {
            return _Proxy.CallBack(212, GetWindowHandle());
        }

        public int CallBackEnabled213()
        {
            return _Proxy.CallBackEnabled(213, GetWindowHandle());
        }

        public bool CallBack213()
        {
            return _Proxy.CallBack(213, GetWindowHandle());
        }

        public int CallBackEnabled214()
        {
            return _Proxy.CallBackEnabled(214, GetWindowHandle());
        }

        public bool CallBack214()
        {
            return _Proxy.CallBack(214, GetWindowHandle());
        }

        public int CallBackEnabled215()
        {
            return _Proxy.CallBackEnabled(215, GetWindowHandle());
        }

        public bool CallBack215()
        {
            return _Proxy.CallBack(215, GetWindowHandle());
        }

        public int CallBackEnabled216()
        {
            return _Proxy.CallBackEnabled(216, GetWindowHandle());
        }

        public bool CallBack216()
        {
            return _Proxy.CallBack(216, GetWindowHandle());
        }

        public int CallBackEnabled217()
        {
            return _Proxy.CallBackEnabled(217, GetWindowHandle());
        }

        public bool CallBack217()
        {
            return _Proxy.CallBack(217, GetWindowHandle());
        }

        public int CallBackEnabled218()
        {
            return _Proxy.CallBackEnabled(218, GetWindowHandle());
        }

        public bool CallBack218()
        {
            return _Proxy.CallBack(218, GetWindowHandle());
        }

        public int CallBackEnabled219()
        {
            return _Proxy.CallBackEnabled(219, GetWindowHandle());
        }

        public bool CallBack219()
        {
            return _Proxy.CallBack(219, GetWindowHandle());
        }

        public int CallBackEnabled220()
        {
            return _Proxy.CallBackEnabled(220, GetWindowHandle());
        }

        public bool CallBack220()
        {
            return _Proxy.CallBack(220, GetWindowHandle());
        }

        public int CallBackEnabled221()
        {
            return _Proxy.CallBackEnabled(221, GetWindowHandle());
        }

        public bool CallBack221()
        {
            return _Proxy.CallBack(221, GetWindowHandle());
        }

        public int CallBackEnabled222()
        {
            return _Proxy.CallBackEnabled(222, GetWindowHandle());
        }

        public bool CallBack222()
        {
            return _Proxy.CallBack(222, GetWindowHandle());
        }

        public int CallBackEnabled223()
        {
            return _Proxy.CallBackEnabled(223, GetWindowHandle());
        }

        public bool CallBack223()
        {
            return _Proxy.CallBack(223, GetWindowHandle());
        }

        public int CallBackEnabled224()
        {
            return _Proxy.CallBackEnabled(224, GetWindowHandle());
        }

        public bool CallBack224()
        {
            return _Proxy.CallBack(224, GetWindowHandle());
        }

        public int CallBackEnabled225()
        {
            return _Proxy.CallBackEnabled(225, GetWindowHandle());
        }

        public bool CallBack225()
        {
            return _Proxy.CallBack(225, GetWindowHandle());
        }

        public int CallBackEnabled226()
        {
            return _Proxy.CallBackEnabled(226, GetWindowHandle());
        }

        public bool CallBack226()
        {
            return _Proxy.CallBack(226, GetWindowHandle());
        }

        public int CallBackEnabled227()
        {
            return _Proxy.CallBackEnabled(227, GetWindowHandle());
        }

        public bool CallBack227()
        {
            return _Proxy.CallBack(227, GetWindowHandle());
        }

        public int CallBackEnabled228()
        {
            return _Proxy.CallBackEnabled(228, GetWindowHandle());
        }

        public bool CallBack228()
        {
            return _Proxy.CallBack(228, GetWindowHandle());
        }

        public int CallBackEnabled229()
        {
            return _Proxy.CallBackEnabled(229, GetWindowHandle());
        }

        public bool CallBack229()
        {
            return _Proxy.CallBack(229, GetWindowHandle());
        }

        public int CallBackEnabled230()
        {
            return _Proxy.CallBackEnabled(230, GetWindowHandle());
        }

        public bool CallBack230()
        {
            return _Proxy.CallBack(230, GetWindowHandle());
        }

        public int CallBackEnabled231()
        {
            return _Proxy.CallBackEnabled(231, GetWindowHandle());
        }

        public bool CallBack231()
        {
            return _Proxy.CallBack(231, GetWindowHandle());
        }

        public int CallBackEnabled232()
        {
            return _Proxy.CallBackEnabled(232, GetWindowHandle());
        }

        public bool CallBack232()
        {
            return _Proxy.CallBack(232, GetWindowHandle());
        }

        public int CallBackEnabled233()
        {
            return _Proxy.CallBackEnabled(233, GetWindowHandle());
        }

        public bool CallBack233()
        {
            return _Proxy.CallBack(233, GetWindowHandle());
        }

        public int CallBackEnabled234()
        {
            return _Proxy.CallBackEnabled(234, GetWindowHandle());
        }

        public bool CallBack234()
        {
            return _Proxy.CallBack(234, GetWindowHandle());
        }

        public int CallBackEnabled235()
        {
            return _Proxy.CallBackEnabled(235, GetWindowHandle());
        }

        public bool CallBack235()
        {
            return _Proxy.CallBack(235, GetWindowHandle());
        }

        public int CallBackEnabled236()
        {
            return _Proxy.CallBackEnabled(236, GetWindowHandle());
        }

        public bool CallBack236()
        {
            return _Proxy.CallBack(236, GetWindowHandle());
        }

        public int CallBackEnabled237()
        {
            return _Proxy.CallBackEnabled(237, GetWindowHandle());
        }

        public bool CallBack237()
        {
            return _Proxy.CallBack(237, GetWindowHandle());
        }

        public int CallBackEnabled238()
        {
            return _Proxy.CallBackEnabled(238, GetWindowHandle());
        }

        public bool CallBack238()
        {
            return _Proxy.CallBack(238, GetWindowHandle());
        }

        public int CallBackEnabled239()
        {
            return _Proxy.CallBackEnabled(239, GetWindowHandle());
        }

        public bool CallBack239()
        {
            return _Proxy.CallBack(239, GetWindowHandle());
        }

        public int CallBackEnabled240()
        {
            return _Proxy.CallBackEnabled(240, GetWindowHandle());
        }

        public bool CallBack240()
        {
            return _Proxy.CallBack(240, GetWindowHandle());
        }

        public int CallBackEnabled241()
        {
            return _Proxy.CallBackEnabled(241, GetWindowHandle());
        }

        public bool CallBack241()
        {
            return _Proxy.CallBack(241, GetWindowHandle());
        }

        public int CallBackEnabled242()
        {
            return _Proxy.CallBackEnabled(242, GetWindowHandle());
        }

        public bool CallBack242()
        {
            return _Proxy.CallBack(242, GetWindowHandle());
        }

        public int CallBackEnabled243()
        {
            return _Proxy.CallBackEnabled(243, GetWindowHandle());
        }

        public bool CallBack243()
        {
            return _Proxy.CallBack(243, GetWindowHandle());
        }

        public int CallBackEnabled244()
        {
            return _Proxy.CallBackEnabled(244, GetWindowHandle());
        }

        public bool CallBack244()
        {
            return _Proxy.CallBack(244, GetWindowHandle());
        }

        public int CallBackEnabled245()
        {
            return _Proxy.CallBackEnabled(245, GetWindowHandle());
        }

        public bool CallBack245()
        {
            return _Proxy.CallBack(245, GetWindowHandle());
        }

        public int CallBackEnabled246()
        {
            return _Proxy.CallBackEnabled(246, GetWindowHandle());
        }

        public bool CallBack246()
        {
            return _Proxy.CallBack(246, GetWindowHandle());
        }

        public int CallBackEnabled247()
        {
            return _Proxy.CallBackEnabled(247, GetWindowHandle());
        }

        public bool CallBack247()
        {
            return _Proxy.CallBack(247, GetWindowHandle());
        }

        public int CallBackEnabled248()
        {
            return _Proxy.CallBackEnabled(248, GetWindowHandle());
        }

        public bool CallBack248()
        {
            return _Proxy.CallBack(248, GetWindowHandle());
        }

        public int CallBackEnabled249()
        {
            return _Proxy.CallBackEnabled(249, GetWindowHandle());
        }

        public bool CallBack249()
        {
            return _Proxy.CallBack(249, GetWindowHandle());
        }

        public int CallBackEnabled250()
        {
            return _Proxy.CallBackEnabled(250, GetWindowHandle());
        }

        public bool CallBack250()
        {
            return _Proxy.CallBack(250, GetWindowHandle());
        }

        public int CallBackEnabled251()
        {
            return _Proxy.CallBackEnabled(251, GetWindowHandle());
        }

        public bool CallBack251()
        {
            return _Proxy.CallBack(251, GetWindowHandle());
        }

        public int CallBackEnabled252()
        {
            return _Proxy.CallBackEnabled(252, GetWindowHandle());
        }

        public bool CallBack252()
        {
            return _Proxy.CallBack(252, GetWindowHandle());
        }

        public int CallBackEnabled253()
        {
            return _Proxy.CallBackEnabled(253, GetWindowHandle());
        }

        public bool CallBack253()
        {
            return _Proxy.CallBack(253, GetWindowHandle());
        }

        public int CallBackEnabled254()
        {
            return _Proxy.CallBackEnabled(254, GetWindowHandle());
        }

        public bool CallBack254()
        {
            return _Proxy.CallBack(254, GetWindowHandle());
        }

        /// <summary>
        /// Slot 255 is the highest pair, so indexes 0 through 255 give 256 callable command slots.
        /// </summary>
        public int CallBackEnabled255()
        {
            return _Proxy.CallBackEnabled(255, GetWindowHandle());
        }

        /// <summary>
        /// Execution callback for the last slot. Like every other pair, it depends on a live proxy
        /// in _RemoteDomain.
        /// </summary>
        public bool CallBack255()
        {
            return _Proxy.CallBack(255, GetWindowHandle());
        }


        #endregion

        #endregion

        /// <summary>
        /// Called by SOLIDWORKS when it loads the add-in: finds the suite, loads it in its own
        /// domain as BatchModeExecution does and connects it to the application. Returns false
        /// when no add-in could be loaded.
        /// </summary>
        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            // The cast happens before the try block. An object that is not a SldWorks throws
            // InvalidCastException out of this method rather than making it return false.
            SwApp = (SldWorks)ThisSW;
            // Stored on the instance so CreateSeparatedAppDomain can pass it to
            // SetAddinCallbackInfo2 and Proxy.Init.
            this.Cookie = Cookie;
            try
            {
                // Hooked before the search and domain creation, as in batch mode, so dependencies
                // can be found in the SOLIDWORKS, loader and add-in folders.
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

                _LoaderFullPath = Assembly.GetExecutingAssembly().Location;
                _LoaderPath = Path.GetDirectoryName(_LoaderFullPath);
                // Inside SOLIDWORKS this is the base directory of the host's default domain, which
                // is the folder of the host executable. It becomes the ApplicationBase of each
                // suite domain.
                _SWExePath = AppDomain.CurrentDomain.BaseDirectory;

                AddinSearcher searcher = new AddinSearcher();

                // The same search as in batch mode. A null or whitespace result aborts the
                // connection before any domain is created.
                string addinFullPath = searcher.SearchAddinByPath();

                if (string.IsNullOrWhiteSpace(addinFullPath))
                {
                    throw new Exception("Addin non trovato");
                }
                // The start action connects the suite to SOLIDWORKS through the proxy. If this
                // throws in the first domain, LoadAddin retries the connect in the native add-in's
                // domain.
                LoadAddin(searcher, addinFullPath, () => _Proxy.Connect(SwApp, Cookie));
                // The idle handler is subscribed only after LoadAddin has returned without an
                // exception, so a proxy exists whenever the handler runs.
                SwApp.OnIdleNotify += SwApp_OnIdleNotify;
                // True tells SOLIDWORKS the add-in loaded.
                return true;
            }
            catch (Exception error)
            {
                // Failures here are only traced, with no message box. The false result tells
                // SOLIDWORKS that the add-in did not load.
                Trace.WriteLine(error.ToString());
                return false;
            }
        }

        /// <summary>
        /// Called by SOLIDWORKS when the add-in is unloaded, and it always returns true. It unhooks
        /// the idle handler, lets the suite disconnect, and then unloads the suite domain.
        /// </summary>
        public bool DisconnectFromSW()
        {
            // SwApp is null if ConnectToSW never ran, so the handler is removed only when there is
            // an application to remove it from.
            if (SwApp != null)
                SwApp.OnIdleNotify -= SwApp_OnIdleNotify;
            try
            {
                // The proxy has to be told to disconnect before its domain is unloaded, because
                // after unloading it can no longer be reached. Any error is ignored so that the
                // unload still happens.
                if (_Proxy != null)
                    _Proxy.Disconnect();
            }
            catch
            {
            }

            try
            {
                // Unloading drops all suite assemblies loaded into that domain. Errors are
                // ignored, and the fields keep their values afterwards.
                if (_RemoteDomain != null)
                    AppDomain.Unload(_RemoteDomain);
            }
            catch
            {
            }

            return true;
        }

        #endregion

        #region Yaea


        /// <summary>
        /// Returns a fixed three-level folder under the user's roaming application data folder,
        /// creating it if needed. It is evaluated every time CreateSeparatedAppDomain calls
        /// Proxy.Init, so the folder exists before the proxy receives the path.
        /// </summary>
        public string GetPackageVersionPath()
        {
            string ret = null;
            ret = Path.Combine
            (
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Pelnelix",
                "IxneVio SW",
                "Addin"
            );
            if (!Directory.Exists(ret))
            {
                // CreateDirectory creates every missing level of the path in one call.
                Directory.CreateDirectory(ret);
            }
            return ret;
        }

        /// <summary>
        /// Passes the data object and the flag unchanged to the proxy in the suite domain. It needs
        /// a loaded proxy, like the command callbacks.
        /// </summary>
        public void AuthenticateSilentComplete(object data, bool isAuth)
        {
            _Proxy.AuthenticateSilentComplete(data, isAuth);
        }       

        public Version GetAddinLoaderVersion()
        {
            // The version comes from this loader assembly's own metadata. It is sent to the suite
            // through Proxy.Init.
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        #endregion
    }
}
