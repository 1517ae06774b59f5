using Microsoft.Win32;
using Pelnelix.Lib.Registry;
using Pelnelix.Lib.SW.Objects;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Pelnelix.Lib.SW.Utilities
{
    /// <summary>
    /// Static helpers to find installed SOLIDWORKS versions, start, attach to or kill sldworks
    /// processes, and toggle startup add-ins in the registry.
    /// </summary>
    public class SolidWorksProcessUtility
    {
        /// <summary>
        /// Ritorna l'utilizzo in Mega Bytes della ram del processo del processo specificato
        /// </summary>
        /// <param name="pid">Process ID</param>
        /// <returns></returns>
        public static int GetProcessMemoryUsage(int pid)
        {
            // Throws if no process has this id; the counter instance is matched to this id through
            // its "ID Process" value.
            Process proc = Process.GetProcessById(pid);
            int resp = 0;

            // Request the process performance counter 
            PerformanceCounter privatemem = new PerformanceCounter
            {
                CategoryName = "Process",
                CounterName = "Working Set - Private",
                InstanceName = GetProcessInstanceName(proc)
            };
            // Get the value and convert it to MB
            resp = Convert.ToInt32(Convert.ToInt64(privatemem.NextValue()) / (1024 * 1024));
            privatemem.Close();
            privatemem.Dispose();

            return resp;
        }

        private static string GetProcessInstanceName(Process proc)
        {
            var category = new PerformanceCounterCategory("Process");
            foreach (string instance in category.GetInstanceNames().Where(x => x.StartsWith(proc.ProcessName, StringComparison.OrdinalIgnoreCase)))
            {
                try
                {
                    using (var idCounter = new PerformanceCounter("Process", "ID Process", instance, true))
                    {
                        if ((int)idCounter.RawValue == proc.Id) return instance;
                    }
                }
                catch (InvalidOperationException) { }
            }
            return proc.ProcessName;
        }

        /// <summary>
        /// Cerca l'ultima versione installata di solidworks
        /// </summary>
        /// <param name="specificVersion">Versione di solidworks (anno della release, es. 2017)</param>
        /// <returns>Torna il percorso dell'eseguibile "sldworks.exe" in base alla versione richiesta</returns>
        public static string GetSpecificOrMajorSolidWorksVersionExePath(int specificVersion)
        {
            // Returns null when no installed version has an existing sldworks.exe.
            string resp = null;

            // Sorted newest first, so the fallback loop below picks the highest installed version.
            var SolidWorksVersions = GetAllSolidworksMajorVersionInstalled().OrderByDescending(x => x).ToList();

            if (SolidWorksVersions.Contains(specificVersion))
            {
                string exePath = GetExePathOfSolidworksSpacificVersion(specificVersion);
                if (System.IO.File.Exists(exePath)) { resp = exePath; }
            }

            // The requested version is missing or its exe is gone, so fall back to the newest
            // version whose exe exists.
            if (resp == null)
            {
                foreach (int currentVersion in SolidWorksVersions)
                {
                    string exePath = GetExePathOfSolidworksSpacificVersion(currentVersion);
                    if (System.IO.File.Exists(exePath)) { resp = exePath; break; }
                }
            }

            return resp;
        }

        /// <summary>
        /// Cerca l'ultima versione installata di solidworks
        /// </summary>
        /// <param name="minVersionAllowed">Versione minima di solidworks (anno della release, es. 2015)</param>
        /// <returns>Torna il percorso dell'eseguibile "sldworks.exe" in base alla versione richiesta</returns>
        public static string GetMajorSolidWorksVersionExePath(int minVersionAllowed = 2015)
        {
            string resp = null;

            // Sorted newest first, so the first version with an existing exe wins.
            var SolidWorksVersions = GetAllSolidworksMajorVersionInstalled().OrderByDescending(x => x).ToList();

            foreach (int currentVersion in SolidWorksVersions)
            {
                // Versions are descending, so every remaining one is also below the minimum and
                // the loop can stop.
                if (currentVersion < minVersionAllowed)
                { break; }

                string exePath = GetExePathOfSolidworksSpacificVersion(currentVersion);
                if (System.IO.File.Exists(exePath)) { resp = exePath; break; }
            }

            return resp;
        }
        /// <summary>
        /// Ritorna tutte le versioni Maggiore di SolidWorks installate
        /// </summary>
        /// <returns>Torna una lista delle versioni maggiori di Solidworks attualmente installate, indica l'anno della release</returns>
        public static List<int> GetAllSolidworksMajorVersionInstalled()
        {
            List<int> resp = new List<int>();

            // Each installed release has a subkey named "SOLIDWORKS <year>" under this key.
            RegistryKey key = RegistryUtils.GetSubKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\SolidWorks\\", false);
            string[] SubKeys = key.GetSubKeyNames();
            foreach (string sk in SubKeys)
            {
                if (sk.StartsWith("SOLIDWORKS ", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Skips the 10 characters of "SOLIDWORKS"; Trim removes the separating space,
                    // e.g. "SOLIDWORKS 2017" gives "2017".
                    string strversion = sk.Substring(10).Trim();
                    int intversion;
                    if (int.TryParse(strversion, out intversion))
                    {
                        // A version whose Setup key or path cannot be read is skipped instead of
                        // aborting the scan.
                        try
                        {
                            string exePath = GetExePathOfSolidworksSpacificVersion(intversion);
                            if (!string.IsNullOrWhiteSpace(exePath))
                            {
                                if (System.IO.File.Exists(exePath))
                                {
                                    resp.Add(intversion);
                                }
                            }
                        }
                        catch { }
                    }
                }
            }

            return resp;
        }

        private static string GetExePathOfSolidworksSpacificVersion(int version)
        {
            string resp = null;
            // Throws if the version has no Setup key; callers either catch this or pass only
            // listed versions.
            RegistryKey key = RegistryUtils.GetSubKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\SolidWorks\\SolidWorks " + version.ToString() + "\\Setup", false);
            var val = key.GetValue("SolidWorks Folder", null, RegistryValueOptions.None);
            // Older installs store the folder under "SolidWorks Location" instead of "SolidWorks
            // Folder".
            if (val == null) { val = key.GetValue("SolidWorks Location", null, RegistryValueOptions.None); }
            if (val != null)
            {
                resp = (string)val;
                resp = Path.Combine(resp, "sldworks.exe");
            }

            return resp;
        }


        /// <summary>
        /// Chiude Solidworks e libera il codice non gestito
        /// </summary>
        /// <param name="app">Api di Solidworks</param>
        public static void CloseAndReleaseSolidWorks(SldWorks app)
        {
            if (app != null)
            {
                try
                {
                    // Documents are closed before ExitApp; any failure in this sequence is
                    // swallowed.
                    app.CloseAllDocuments(true);
                    app.ExitApp();
                    // The COM reference is released and collected twice so finalizers of other
                    // runtime wrappers also run.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                    app = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch { }
            }
        }

        /// <summary>
        /// Disabilita tutti gli Add-in in modalità avvio iniziale su local machine
        /// </summary>
        /// <param name="specificAddins">(Opzionale) se specificato disabilita solo gli addins dichiarati nella lista</param>
        /// <returns>Ritorna una lista dei guid degli add-in modificati</returns>
        public static List<string> DisableLocalMachineAllAddins(List<Guid> specificAddins = null)
        {
            return DisableGenericAddins(true, specificAddins);
        }

        /// <summary>
        /// Disabilita tutti gli Add-in in modalità avvio iniziale su current user
        /// </summary>
        /// <param name="specificAddins">(Opzionale) se specificato disabilita solo gli addins dichiarati nella lista</param>
        /// <returns>Ritorna una lista dei guid degli add-in modificati</returns>
        public static List<string> DisableCurrentUserAddins(List<Guid> specificAddins = null)
        {
            return DisableGenericAddins(false, specificAddins);
        }


        /// <summary>
        /// Sets the default value of each startup add-in key to 0 and returns only those that were
        /// 1, so a restore re-enables just what was on.
        /// </summary>
        private static List<string> DisableGenericAddins(bool isLocalMachine, List<Guid> specificAddins)
        {
            List<string> AddIns = new List<string>();
            RegistryKey AddInsKey = null;

            if (isLocalMachine)
                AddInsKey = RegistryUtils.GetSubKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\AddIns\", true);
            else
                AddInsKey = RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\SOFTWARE\SolidWorks\AddInsStartup\", true);

            var subkeys = AddInsKey.GetSubKeyNames();

            if (specificAddins != null)
                subkeys = subkeys.Where(x => specificAddins.Contains(Guid.Parse(x.Substring(1, x.Length - 2)))).ToArray();

            foreach (var skey in subkeys)
            {
                RegistryKey AddInKey = null;

                if (isLocalMachine)
                    AddInKey = RegistryUtils.GetSubKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\AddIns\" + skey, true);
                else
                    AddInKey = RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\SOFTWARE\SolidWorks\AddInsStartup\" + skey, true);

                try
                {
                    // An add-in key whose default value is missing or not numeric is skipped by
                    // the catch.
                    int addInValue = Convert.ToInt32(AddInKey.GetValue(""));
                    if (addInValue == 1)
                        AddIns.Add(skey);
                    AddInKey.SetValue("", 0);
                }
                catch { }
            }

            return AddIns;
        }

        public static List<string> GetLocalMachineAllAddins()
        {
            return GetGenericAddins(true);
        }

        public static List<string> GetCurrentUserAddins()
        {
            return GetGenericAddins(false);
        }

        /// <summary>
        /// Returns the file path of a COM class registered through CodeBase, or null if the key,
        /// value or file is absent or the CodeBase is not a file URI.
        /// </summary>
        public static string GetDllPathForComObject(Guid clsid)
        {
            string resp = null;

            var classRoot = RegistryUtils.GetSubKey(@"HKEY_CLASSES_ROOT\CLSID\{" + clsid.ToString().ToUpper() + "}", false);
            if (classRoot != null)
            {
                var inProcServer32 = classRoot.OpenSubKey("InprocServer32");
                if (inProcServer32 != null)
                {
                    var codeBase = inProcServer32.GetValue("CodeBase");
                    if (codeBase != null)
                    {
                        string path = (string)codeBase;
                        if (path.StartsWith("file:///", StringComparison.InvariantCultureIgnoreCase))
                        {
                            path = path.Substring(8);
                            path = path.Replace("/", @"\");
                            if (System.IO.File.Exists(path))
                            {
                                resp = path;
                            }
                        }
                    }
                }
            }

            return resp;
        }

        /// <summary>
        /// Lists add-ins whose startup value is 1, without changing anything.
        /// </summary>
        private static List<string> GetGenericAddins(bool isLocalMachine)
        {
            List<string> AddIns = new List<string>();
            RegistryKey AddInsKey = null;

            if (isLocalMachine)
                AddInsKey = RegistryUtils.GetSubKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\AddIns\", false);
            else
                AddInsKey = RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\SOFTWARE\SolidWorks\AddInsStartup\", true);

            var subkeys = AddInsKey.GetSubKeyNames();

            foreach (var skey in subkeys)
            {
                RegistryKey AddInKey = null;

                if (isLocalMachine)
                    AddInKey = RegistryUtils.GetSubKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\AddIns\" + skey, false);
                else
                    AddInKey = RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\SOFTWARE\SolidWorks\AddInsStartup\" + skey, true);

                try
                {
                    int addInValue = Convert.ToInt32(AddInKey.GetValue(""));
                    if (addInValue == 1)
                        AddIns.Add(skey);
                }
                catch { }
            }

            return AddIns;
        }

        /// <summary>
        /// Riabiliterà a 1 l'avvio in modalità iniziale degli addins presenti nella lista passata come parametro, su local machine
        /// </summary>
        /// <param name="addInToRestore">Lista degli Add-in da ripristinare con valore a 1</param>
        public static void ReEnableLocalMachineAllAddins(List<string> addInToRestore)
        {
            ReEnableGenericAllAddins(true, addInToRestore);
        }

        /// <summary>
        /// Riabiliterà a 1 l'avvio in modalità iniziale degli addins presenti nella lista passata come parametro, su current user
        /// </summary>
        /// <param name="addInToRestore">Lista degli Add-in da ripristinare con valore a 1</param>
        public static void ReEnableCurrentUserAllAddins(List<string> addInToRestore)
        {
            ReEnableGenericAllAddins(false, addInToRestore);
        }

        private static void ReEnableGenericAllAddins(bool isLocalMachine, List<string> addInToRestore)
        {
            foreach (string currentGuid in addInToRestore)
            {
                RegistryKey AddInKey = null;

                if (isLocalMachine)
                    AddInKey = RegistryUtils.GetSubKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\AddIns\" + currentGuid, true);
                else
                    AddInKey = RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\SOFTWARE\SolidWorks\AddInsStartup\" + currentGuid, true);

                // Sets the startup value to 1 whatever it was before, and throws if the add-in key
                // no longer exists.
                AddInKey.SetValue("", 1);
            }
        }




        public static List<Process> GetSolidWorksProcesses()
        {
            // Compares lowercased names, so any casing of "sldworks" matches.
            List<Process> resp = Process.GetProcesses().Where(x => x.ProcessName.Trim().ToLower() == "sldworks").ToList();
            return resp;
        }
        /// <summary>
        /// Effettua un nuovo processo di sldworks e ritorna il Process
        /// </summary>
        /// <param name="startInBatchMode">Se Vero parte Solidworks in modalità BATCH</param>
        /// <returns></returns>
        public static Process StartNewSolidWorksProcess(bool startInBatchMode = false)
        {
            List<string> addinsSuppressed;
            bool startNew;
            return GetSolidWorksProcess(null, startInBatchMode, false, false, null, null, out addinsSuppressed, out startNew);
        }

        public static Process AttachOrStartSolidWorksProcess(bool startInBatchMode, out bool startNew)
        {
            // Attaches to the first sldworks process found, which may be any of several running
            // instances.
            Process currentProc = GetSolidWorksProcesses().FirstOrDefault();
            if (currentProc != null)
            {
                List<string> addinsSuppressed;
                return GetSolidWorksProcess(currentProc.Id, startInBatchMode, false, false, null, null, out addinsSuppressed, out startNew);
            }
            else
            {
                List<string> addinsSuppressed;
                return GetSolidWorksProcess(null, startInBatchMode, false, false, null, null, out addinsSuppressed, out startNew);
            }
        }


        /// <summary>
        /// Effettua un nuovo processo di sldworks e ritorna il Process
        /// </summary>
        /// <param name="startInBatchMode">Se Vero parte Solidworks in modalità BATCH</param>
        /// <returns></returns>
        public static Process StartNewSolidWorksProcess(int solidWorksVersion, bool startInBatchMode = false)
        {
            List<string> addinsSuppressed;
            bool startNew;
            return GetSolidWorksProcess(null, startInBatchMode, false, false, solidWorksVersion, null, out addinsSuppressed, out startNew);
        }

        public static Process AttachOrStartSolidWorksProcess(int solidWorksVersion, bool startInBatchMode, out bool startNew)
        {
            Process currentProc = GetSolidWorksProcesses().FirstOrDefault();
            if (currentProc != null)
            {
                List<string> addinsSuppressed;
                return GetSolidWorksProcess(currentProc.Id, startInBatchMode, false, false, solidWorksVersion, null, out addinsSuppressed, out startNew);
            }
            else
            {
                List<string> addinsSuppressed;
                return GetSolidWorksProcess(null, startInBatchMode, false, false, solidWorksVersion, null, out addinsSuppressed, out startNew);
            }
        }


        /// <summary>
        /// Se il processId è valorizzato e viene trovato un processo di solidworks in esecuzione, viene ritornato il processo associato pronto all'uso
        /// Se il forceRestart è Vero il processo verrà ucciso e ne sarà staato creato uno in base alle impostazioni impostate
        /// Se il processId non è valorizzato, il forceRestart viene ignorato
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="startInBatchMode"></param>
        /// <param name="forceRestart"></param>
        /// <param name="suppressAddins"></param>
        /// <returns></returns>
        public static Process GetSolidWorksProcess(int? processId, bool startInBatchMode, bool forceRestart, bool suppressAddins, int? swVersionToStart, List<string> addinsToRestore, out List<string> addinsSuppressed, out bool startNew)
        {
            // startNew stays true unless a matching live process is found and kept.
            addinsSuppressed = new List<string>();
            startNew = true;
            // The id must belong to a process named sldworks; any other process with that id is
            // ignored and a new one is started.
            var currentProc = processId != null ? Process.GetProcesses().Where(x => x.Id == processId.Value && x.ProcessName.Trim().ToLower() == "sldworks").FirstOrDefault() : null;
            if (currentProc != null)
            {
                startNew = false;
                if (forceRestart)
                {
                    currentProc.Kill();
                    currentProc = null;
                    // A short pause gives the killed process time to go before the registry is
                    // touched.
                    System.Threading.Thread.Sleep(100);
                    if (addinsToRestore != null)
                        ReEnableCurrentUserAllAddins(addinsToRestore);
                }
            }
            if (currentProc != null)
            {
                //Da il tempo di pronto per il come
                Dictionary<string, object> actveObjs = WaitFromComReady(currentProc.Id.ToString());
                // Waits up to the default 30 seconds for the process to appear in the running
                // object table.
                var swCom = actveObjs.Where(keyvalue => keyvalue.Key.ToLower().Contains("solidworks")).Select(keyvalue => keyvalue.Value).FirstOrDefault();
                if (swCom != null)
                {
                    SldWorks app = swCom as SldWorks;
                    // A registered object that is not an SldWorks makes the process unusable, so
                    // it is killed and a fresh one started.
                    if (app == null)
                    {
                        currentProc.Kill();
                        currentProc = null;
                        System.Threading.Thread.Sleep(100);
                        if (addinsToRestore != null)
                            ReEnableCurrentUserAllAddins(addinsToRestore);
                    }
                }
            }

            if (currentProc == null)
            {
                //BLOCCO ADD-IN
                if (suppressAddins) //Qui è current user
                    addinsSuppressed = DisableCurrentUserAddins();
                if (addinsToRestore != null)
                {
                    ReEnableCurrentUserAllAddins(addinsToRestore);
                    // Add-ins the caller asked to keep are re-enabled and dropped from the
                    // suppressed list, so a later restore does not touch them.
                    addinsSuppressed = addinsSuppressed.Except(addinsToRestore, StringComparer.InvariantCultureIgnoreCase).ToList();
                }

                //START NEW PROCESS
                startNew = true;

                string solidworksExePath = null;
                if (swVersionToStart != null)
                    solidworksExePath = SolidWorksProcessUtility.GetSpecificOrMajorSolidWorksVersionExePath(swVersionToStart.Value);
                else
                    solidworksExePath = SolidWorksProcessUtility.GetMajorSolidWorksVersionExePath(2017);
                //FINE BLOCCO CODICE


                ProcessStartInfo startInfo = new ProcessStartInfo(solidworksExePath);
                // "/B" starts SOLIDWORKS in batch mode.
                if (startInBatchMode) startInfo.Arguments = "/B";
                currentProc = Process.Start(startInfo);

                // Blocks until the new process has a message loop ready for input.
                currentProc.WaitForInputIdle();
            }

            return currentProc;
        }

        private static string GetSwProcessInfoPath()
        {
            string resp = null;
            // Builds the roaming AppData path for the process info file and creates its folder if
            // needed.
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string dataFolder = Path.Combine(appDataFolder, "Pelnelix", "SwProcessManager");
            if (!Directory.Exists(dataFolder))
                Directory.CreateDirectory(dataFolder);

            resp = Path.Combine(dataFolder, "SwProcessInfo.xml");

            return resp;
        }


        /// <summary>
        /// Blocca l'esecuzione del thread corrente e ritorna quando il processo id associato è registrato nella lista della rot
        /// </summary>
        /// <param name="processId"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public static Dictionary<string, object> WaitFromComReady(string processId, TimeSpan? timeOut = null)
        {
            // Polls every 100 ms until objects registered by this process id appear, or the
            // timeout (default 30 s) passes; may then return empty or null.
            Dictionary<string, object> resp = ROTHelper.GetActiveObjectList(processId);
            if (timeOut == null) { timeOut = new TimeSpan(0, 0, 30); }

            DateTime start = DateTime.Now;
            while (resp == null || resp.Count == 0)
            {
                if (DateTime.Now.Subtract(start) > timeOut) { break; }
                resp = ROTHelper.GetActiveObjectList(processId);
                System.Threading.Thread.Sleep(100);
            }


            return resp;
        }

        /// <summary>
        /// Returns null when no SOLIDWORKS object is registered within the timeout. If the wait
        /// ends with null, the lookup below throws.
        /// </summary>
        public static SldWorks RetriveComObject(int processId, TimeSpan? timeOut = null)
        {
            SldWorks resp = null;
            Dictionary<string, object> actveObjs = WaitFromComReady(processId.ToString(), timeOut);
            var swCom = actveObjs.Where(keyvalue => keyvalue.Key.ToLower().Contains("solidworks")).Select(keyvalue => keyvalue.Value).FirstOrDefault();
            if (swCom != null)
            {
                SldWorks app = swCom as SldWorks;
                if (app != null)
                {
                    resp = app;
                }
            }

            return resp;
        }
    }
}
