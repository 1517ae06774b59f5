using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Policy;
using System.IO;

namespace Pelnelix.Lib.Reflection
{
    #region class : DomainProxyManager<T>

    /// <summary>
    /// Creates a separate AppDomain and an instance of the T parameter inside it.
    /// </summary>
    public class DomainProxyManager<T> : IDisposable where T : MarshalByRefObject, new()
    {
        #region [ Properties ]
        /// <summary>
        /// The isolated domain; null after Dispose.
        /// </summary>
        public AppDomain MyAppDomain { get; protected set; }
        /// <summary>
        /// Proxy object living in MyAppDomain; calls on it cross the domain boundary.
        /// </summary>
        public T MyProxy { get; protected set; }
        #endregion

        #region [ Constructor/Destructor ]
        /// <summary>
        /// Name of the last assembly request seen, used to stop the resolver re-entering itself for
        /// the same name.
        /// </summary>
        protected string LastResolvedName = "";
        string _myDirectory;


        /// <summary>
        /// Constructor
        /// </summary>
        public DomainProxyManager(string domainName = null)
        {
            // Without a name, a short hex name derived from a new Guid's hash is used, so two
            // managers normally get distinct domains.
            if (string.IsNullOrEmpty(domainName))
                domainName = "DomainProxyManager_" + Guid.NewGuid().ToString().GetHashCode().ToString("x");


            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationName = domainName;
            // The new domain probes from the process's current directory, which can differ from
            // this library's folder held in _myDirectory.
            setup.ApplicationBase = Environment.CurrentDirectory;
            MyAppDomain = AppDomain.CreateDomain(domainName, null, setup);
            _myDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            Type t = typeof(T);
            // T is created from its assembly file inside the new domain and unwrapped to a
            // transparent proxy; T must be MarshalByRefObject with a public parameterless
            // constructor.
            MyProxy = (T)MyAppDomain.CreateInstanceFrom(t.Assembly.Location, t.FullName).Unwrap();
            // Registered on the calling domain so assemblies needed to handle proxy types can be
            // found there.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Resolver);
        }

        /// <summary>
        /// Resolves a missing assembly by full name, skipping a repeat request for the same name to
        /// avoid recursion.
        /// </summary>
        Assembly Resolver(object sender, ResolveEventArgs args)
        {
            Assembly myAssembly = null;
            try
            {
                if (!args.Name.Equals(LastResolvedName, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastResolvedName = args.Name;
                    // A load failure goes to the outer fallback below, which loads the assembly
                    // from this library's directory.
                    myAssembly = Assembly.Load(args.Name);

                }
            }
            catch
            {
                var split = args.Name.Split(',');
                string name = split[0].Trim() + ".dll";
                string dll = System.IO.Path.Combine(_myDirectory, name);
                myAssembly = Assembly.LoadFrom(dll);
            }
            return myAssembly;
        }



        /// <summary>
        /// Dispose
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only explicit disposal unloads the domain; the finalizer path does nothing because
            // it may run after managed objects are gone.
            if (disposing)
            {
                if (MyAppDomain != null)
                {
                    if (MyProxy != null)
                    {
                        // The proxy is disposed inside its own domain before that domain is
                        // unloaded.
                        if (MyProxy is IDisposable)
                            (MyProxy as IDisposable).Dispose();
                        MyProxy = default(T);
                    }
                    // A new delegate for the same instance method removes the earlier
                    // registration.
                    AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(Resolver);
                    AppDomain.Unload(MyAppDomain);
                }
                MyProxy = default(T);
                MyAppDomain = null;
            }
        }

        /// <summary>
        /// Dispose : innerto per il Dispose della classe
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DomainProxyManager()
        {
            this.Dispose(false);
        }
        #endregion
    } // end class DomainProxyManager<T>

    #endregion

    #region class : DomainProxy
    /// <summary>
    /// DomainProxy
    /// </summary>
    public class DomainProxy : MarshalByRefObject, IDisposable
    {
        string _myDirectory;
        #region [ Properties ]
        /// <summary>
        /// Loaded assemblies, keyed by upper-case path.
        /// </summary>
        protected virtual Dictionary<string, Assembly> LoadedAssembly { get; set; }
        #endregion

        #region [ Constructor/Destructor ]
        protected string LastResolvedName = "";

        /// <summary>
        /// DomainProxy constructor.
        /// </summary>
        public DomainProxy(){
            LoadedAssembly = new Dictionary<string, Assembly>();
            _myDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Lets this domain resolve dependencies from the library's directory.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Resolver);
            // Visual styles apply per domain, so forms shown from loaded assemblies need this call
            // here.
            System.Windows.Forms.Application.EnableVisualStyles();
        }


        /// <summary>
        /// Dispose a pattern method to release memory.
        /// </summary>
        protected virtual void Dispose(bool disposing){
            if(disposing){
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(Resolver);
                LoadedAssembly.Clear();
            }
        }

        /// <summary>
        /// Dispose: dismiss the instance. For explaination of this method implementation visit
        /// the respective documentation in this class destructor.
        /// </summary>
        public void Dispose(){
            //-- Resource cleanup logic for derived class.
            this.Dispose(true);
            //-- Tell the GC that it shouldn't run the finalizer.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Destructor: object destructor that must not be overriden.
        /// </summary>
        ~DomainProxy(){
            //--CleanUp Code
            Dispose(false);
        }
        #endregion

        #region [ Methods ]

        /// <summary>
        /// Resolve missing references
        /// </summary>
        protected virtual Assembly Resolver(object sender, ResolveEventArgs args)
        {
            // Locks on this instance so concurrent resolve requests do not race on
            // LastResolvedName.
            lock (this)
            {
                Assembly myAssembly = null;
                try
                {
                    if (!args.Name.Equals(LastResolvedName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        LastResolvedName = args.Name;
                        myAssembly = Assembly.Load(args.Name);

                    }
                }
                catch
                {
                    // Fallback load by simple name from this library's directory; reached only if
                    // the block above throws.
                    var split = args.Name.Split(',');
                    string name = split[0].Trim() + ".dll";
                    string dll = System.IO.Path.Combine(_myDirectory, name);
                    myAssembly = Assembly.LoadFrom(dll);
                }
                return myAssembly;
            }
        }


        /// <summary>
        /// Load an .NET Assembly into the current domain
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        public virtual void LoadAssembly(string assemblyFullPath){
            // Loads from disk once per path; a second call with the same path in any case is a
            // no-op.
            if (string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");
            if(!System.IO.File.Exists(assemblyFullPath))
                throw new FileNotFoundException(string.Format("Assembly non trovato nel percorso specificato: '{0}'", assemblyFullPath));

            // Upper-cased before both lookup and storage so keys match those used by the lookup
            // methods.
            assemblyFullPath = assemblyFullPath.ToUpper();
            if(!LoadedAssembly.ContainsKey(assemblyFullPath)){
                var assembly = Assembly.LoadFrom(assemblyFullPath);
                LoadedAssembly.Add(assemblyFullPath, assembly);
            }
        }

        /// <summary>
        /// Load an .NET Assembly into the current domain
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        public virtual void LoadAssembly(string assemblyFullPath, byte[] bArray)
        {
            // Loads from raw bytes, keyed by the given path, which is not checked to exist; a
            // later call with the same key keeps the first assembly.
            if (string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");

            assemblyFullPath = assemblyFullPath.ToUpper();
            if (!LoadedAssembly.ContainsKey(assemblyFullPath))
            {
                // A byte-loaded assembly has no file location, so Location-based helpers give an
                // empty path for its types.
                var assembly = Assembly.Load(bArray);
                LoadedAssembly.Add(assemblyFullPath, assembly);
            }
        }

        /// <summary>
        /// Elabora un assemblyes utilizzando un assembly il cui percorso di caricamento è stato indicato in precedenza.
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        /// <param name="del">Delegato che esegue l'elaborazione</param>
        public virtual void ElaborateAssembly(string assemblyFullPath, Action<Assembly> del){
            // Requires a prior LoadAssembly with the same path; otherwise
            // InvalidOperationException.
            if(string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");
            if(del == null)
                throw new ArgumentNullException("del");

            Assembly assembly;
            if(!LoadedAssembly.TryGetValue(assemblyFullPath.ToUpper(), out assembly))
                throw new InvalidOperationException(string.Format("L'assembly '{0}' non è stato caricato.", assemblyFullPath));

            del(assembly);
        }

        /// <summary>
        /// Elabora un assemblyes utilizzando un assembly il cui percorso di caricamento è stato indicato in precedenza.
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        /// <param name="del">Delegato che esegue l'elaborazione</param>
        public virtual object ElaborateAssembly(string assemblyFullPath, Func<Assembly, object> del){
            // Same as the Action overload but returns the delegate's result; across domains the
            // result must be serializable or MarshalByRefObject.
            if(string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");
            if(del == null)
                throw new ArgumentNullException("del");

            Assembly assembly;
            if(!LoadedAssembly.TryGetValue(assemblyFullPath.ToUpper(), out assembly))
                throw new InvalidOperationException(string.Format("L'assembly '{0}' non è stato caricato.", assemblyFullPath));

            return del(assembly);
        }


        /// <summary>
        /// Elabora tutti i tipi presenti in un assemblies utilizzando un 
        /// assembly il cui percorso di caricamento è stato indicato in precedenza.
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        /// <param name="attachedData">Dato speciale che può essere usato nel delegato</param>
        /// <param name="del">Delegato che esegue l'elaborazione, se viene ritornato vero termina il ciclo.</param>
        public virtual void ElaborateTypes(string assemblyFullPath, object attachedData, Func<Type, object,bool> del){
            if(string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");
            if(del == null)
                throw new ArgumentNullException("del");

            Assembly assembly;
            if(!LoadedAssembly.TryGetValue(assemblyFullPath.ToUpper(), out assembly))
                throw new InvalidOperationException(string.Format("L'assembly '{0}' non è stato caricato.", assemblyFullPath));

            // GetTypes can throw ReflectionTypeLoadException when a dependency cannot be loaded;
            // it is not caught here.
            foreach(var t in assembly.GetTypes()){
                if(del(t, attachedData))
                    return;//Se il delegato ritorna true termina il ciclo;
            }
        }


        /// <summary>
        /// Cerca un tipo all'interno dell'assembly indicato e lo ritorna se esiste;
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        /// <param name="del">Delegato che esegue l'elaborazione, se viene ritornato vero termina il ciclo.</param>
        /// <returns>Ritorna il tipo se trovato per il quale il delegato ha ritornato true,  null se non trovato</returns>
        public virtual Type FindType(string assemblyFullPath, Func<Type,bool> del){
            if(string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");
            if(del == null)
                throw new ArgumentNullException("del");

            Assembly assembly;
            if(!LoadedAssembly.TryGetValue(assemblyFullPath.ToUpper(), out assembly))
                throw new InvalidOperationException(string.Format("L'assembly '{0}' non è stato caricato.", assemblyFullPath));
            Type retType = null;

            // Returns the first type accepted by del in GetTypes order, or null when none matches.
            foreach(var t in assembly.GetTypes()){
                if(del(t)){
                    retType = t;
                    break;//Se il delegato ritorna true termina il ciclo;
                }
            }
            return retType;
        }

        /// <summary>
        /// Cerca un tipo all'interno dell'assemebly indicato e se lo trova crea un'istanza che ritorna.
        /// </summary>
        /// <param name="assemblyFullPath">Full path to the .net assembly</param>
        /// <param name="del">Delegato che esegue l'elaborazione, se viene ritornato vero termina il ciclo.</param>
        /// <returns>Ritorna l'istanza se trovata per il quale il delegato ha ritornato true,  null se non trovato</returns>
        public virtual object FindAndCreateType(string assemblyFullPath, Func<Type, bool> del){
            if(string.IsNullOrEmpty(assemblyFullPath))
                throw new ArgumentNullException("assemblyFullPath");
            if(del == null)
                throw new ArgumentNullException("del");

            Assembly assembly;
            if(!LoadedAssembly.TryGetValue(assemblyFullPath.ToUpper(), out assembly))
                throw new InvalidOperationException(string.Format("L'assembly '{0}' non è stato caricato.", assemblyFullPath));
            object retType = null;

            foreach(var t in assembly.GetTypes()){
                if(del(t)){
                    // Needs a public parameterless constructor; abstract or interface types
                    // accepted by del make CreateInstance throw.
                    retType = Activator.CreateInstance(t);
                    break;//Se il delegato ritorna true termina il ciclo;
                }
            }
            return retType;
        }
        #endregion
    } // end class DomainProxy
    #endregion
}
