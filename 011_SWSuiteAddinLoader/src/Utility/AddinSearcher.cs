using SWSuite.AddinLoader.Interfaces;
using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace SWSuite.AddinLoader.Utility
{
    /// <summary>
    /// Unpacks the bundled zip archives into the user's profile and finds the suite library in the
    /// folder whose name sorts last.
    /// </summary>
    public class AddinSearcher
    {
        public string CurrentFolderPath { get; private set; }
        public string PluginFolderPath { get; private set; }
        public string ProgramFilePluginFolderPath { get; private set; }
        public AddinSearcher()
        {
            // GetExecutingAssembly is the loader itself, so CurrentFolderPath is the folder it
            // runs from, where the bundled Addins folder sits beside it.
            Assembly assembly = Assembly.GetExecutingAssembly(); //*** Must use a reference to the current assembly. Can not use Assembly.GetCallingAssembly()
            CurrentFolderPath = Path.GetDirectoryName(assembly.Location);

            // This is the roaming per-user folder despite the variable name, so each user unpacks
            // their own copy.
            string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            PluginFolderPath = Path.Combine(commonAppData, "Pelnelix", "IxneVio SW", "Addin");
            if (!Directory.Exists(PluginFolderPath))
            {
                Directory.CreateDirectory(PluginFolderPath);
            }

            ProgramFilePluginFolderPath = Path.Combine(CurrentFolderPath, "Addins");
            // The archives are unpacked in the constructor, so SearchAddin and SearchAddinByPath
            // always see the extracted folders.
            CopyAllAddin();
        }
        /// <summary>
        /// Metodo per copiare ed estrarre i plugin nella giusta cartella
        /// </summary>
        private void CopyAllAddin()
        {
            DirectoryInfo directoryZip = new DirectoryInfo(ProgramFilePluginFolderPath);
            // If the Addins folder is missing, GetFiles throws and the constructor fails.
            foreach (var file in directoryZip.GetFiles("*.zip", SearchOption.AllDirectories))
            {
                string name = Path.GetFileNameWithoutExtension(file.FullName);

                // order by name to load always the same order, Addin with same alph order of IxneVioAddin
                while (name.Length < 10)
                {
                    name += "0";
                }

                string path = Path.Combine(PluginFolderPath, name) ;
                // An existing folder is never overwritten, so a changed archive with the same name
                // is not extracted again.
                if (!Directory.Exists(path))
                {
                    FastZip fz = new FastZip();
                    fz.ExtractZip(file.FullName, path, null);
                }
            }

        }

        /// <summary>
        /// Metodo per ricercare nella directory l'addin con il quale lavorare
        /// </summary>
        /// <returns>L' ISWSuiteAddin</returns>
        public ISWSuiteAddin SearchAddin()
        {
            ISWSuiteAddin module = null;
			DirectoryInfo directoryAddins = new DirectoryInfo(PluginFolderPath);
            // Folders are tried in descending name order, so the last name alphabetically wins.
            // The first folder with a usable library stops the search.
            foreach (var directory in directoryAddins.GetDirectories().OrderByDescending(x => x.Name).ToList())
            {
                if (ThereIsValidAddin(directory, out module))
                {
                    break;
                }
            }
            //*** Restituisco il plugin
            return module;
        }
		/// <summary>
		/// Metodo per ricercare il path dell'addin con il quale lavorare
		/// </summary>
		/// <returns>Path del dll dell'addin</returns>
        public string SearchNativeAddinByPath()
        {
            string dllPath = null;
			DirectoryInfo directoryZip = new DirectoryInfo(ProgramFilePluginFolderPath);
            // The folder names are built the same way as in CopyAllAddin, but the zip files are
            // searched in file-system order, not by name.
            foreach (var file in directoryZip.GetFiles("*.zip", SearchOption.AllDirectories))
            {
                string name = Path.GetFileNameWithoutExtension(file.FullName);

                // order by name to load always the same order, Addin with same alph order of IxneVioAddin
                while (name.Length < 10)
                {
                    name += "0";
                }

                string path = Path.Combine(PluginFolderPath, name);
                // A folder that was never extracted makes GetFiles throw in
                // ThereIsValidAddinByPath.
                if (ThereIsValidAddinByPath(new DirectoryInfo(path), out dllPath))
                {
                    break;
                }
            }
            return dllPath;
        }
        /// <summary>
        /// Metodo per ricercare il path dell'addin con il quale lavorare
        /// </summary>
        /// <returns>Path del dll dell'addin</returns>
        public string SearchAddinByPath()
        {
            string dllPath = null;
            DirectoryInfo directoryAddins = new DirectoryInfo(PluginFolderPath);

            foreach (DirectoryInfo directory in directoryAddins.GetDirectories().OrderByDescending(x => x.Name).ToList())
            {
                if (ThereIsValidAddinByPath(directory, out dllPath))
                {
                    break;
                }
            }
            return dllPath;
        }
        /// <summary>
        /// Metodo per verificare se esiste un Addin valido e prepararne i parametri
        /// </summary>
        /// <param name="dir">La directory dove si suppone ci sia l' Addin</param>
        /// <param name="pluginInfo">L' output dell'ISWSuiteAddin</param>
        /// <returns></returns>
        private bool ThereIsValidAddin(DirectoryInfo dir, out ISWSuiteAddin pluginInfo)
        {
			//*** inizializzo l'oggetto restituzito per evitare errori
			pluginInfo = null;
            bool retVal = false;
            // prendo tutte le dll
			var dlls = dir.GetFiles("SWSuite.dll", SearchOption.TopDirectoryOnly).ToList();
			//*** popolo il plugin proxy e domain per caricarlo nella giusta appdomain
			string pluginPath = Assembly.GetExecutingAssembly().Location;
			// A copy of the loader is placed beside the suite library, so the proxy type can be
			// loaded from that folder.
			string pluginProxyPath = Path.Combine(dir.FullName, Path.GetFileName(pluginPath));
			if (!File.Exists(pluginProxyPath))
			{
				File.Copy(pluginPath, pluginProxyPath, true);
			}

            // The GetFiles pattern already limits the list to SWSuite.dll, so this filter adds
            // nothing.
            foreach (var file in dlls.Where(x => x.Name.StartsWith("SWSuite.dll", StringComparison.CurrentCultureIgnoreCase)))
            {
                ISWSuiteAddin module = ReadModule(file);
                if (module != null)
                {
                    pluginInfo = module;

                    retVal = true;
                    break;
                }

            }
            return retVal;
        }

        private string GetHash(string filename)
        {
            byte[] retVal = null;
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = File.OpenRead(filename))
                retVal = md5.ComputeHash(stream);
            // The MD5 bytes are turned into a string only to compare them for equality.
            return (retVal != null)?BitConverter.ToString(retVal):null;
        }
        /// <summary>
        /// Metodo per verificare se esiste un Addin valido e impostarne il suo path
        /// </summary>
        /// <param name="dir">La directory dove si suppone ci sia l' Addin</param>
        /// <param name="pluginPath">Il path del plug</param>
        /// <returns>Valore parametrico se l'addin valido e path del plug</returns>
        private bool ThereIsValidAddinByPath(DirectoryInfo dir, out string pluginPath)
        {
            pluginPath = null;
            bool retVal = false;
            // prendo tutte le dll
            var dlls = dir.GetFiles("SWSuite.dll", SearchOption.TopDirectoryOnly).ToList();
            //*** popolo il plugin proxy e domain per caricarlo nella giusta appdomain
            string pluginMainPath = Assembly.GetExecutingAssembly().Location;
            string pluginProxyPath = Path.Combine(dir.FullName, Path.GetFileName(pluginMainPath));
            // The copy is refreshed when its content differs from the running loader, so an
            // updated loader reaches every add-in folder.
            if (!File.Exists(pluginProxyPath))
            {
                File.Copy(pluginMainPath, pluginProxyPath, true);
            }
            else
            {
                var hashMainPath = GetHash(pluginMainPath);
                var hashProxyPath = GetHash(pluginProxyPath);

                if (hashMainPath != hashProxyPath)
                    File.Copy(pluginMainPath, pluginProxyPath, true);
            }
            // The result is true as soon as SWSuite.dll exists; the file is not loaded or checked
            // for a type.
            var first = dlls.Where(x => x.Name.StartsWith("SWSuite.dll", StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();
            if (first != null)
            {
                pluginPath = first.FullName;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Metodo per verificare se si tratta di un ISWSuiteAddin valido
        /// </summary>
        /// <param name="moduleDll">Il path del modulo</param>
        /// <returns>Il modulo dell'applicativo</returns>
        private ISWSuiteAddin ReadModule(FileInfo moduleDll)
        {
            ISWSuiteAddin retValue = null;
            //*** carico la dll
            Assembly addinAssembly = Assembly.LoadFrom(moduleDll.FullName);
            //*** eseguo un ricerca delle classi contenute nell'assembly
            foreach (Type type in addinAssembly.GetTypes())
            {
                // The interface is matched by its full name. The type needs a public parameterless
                // constructor for Activator.
                if (type.GetInterface(typeof(ISWSuiteAddin).FullName) != null && type.IsClass)
                {
                    retValue = (ISWSuiteAddin)Activator.CreateInstance(type);
                    break;
                }
            }
            return retValue;
        }
    }
}
