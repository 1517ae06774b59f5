/*
 * Acts as the object the loader drives. Init must run first: it sets the data folder, opens the
 * settings and usage-stats stores, reads the suite settings and finds the components. Connect then
 * gives each component the SolidWorks application, the shared CommandManager and this object as
 * its ISWSuite, and adds the Options command before the toolbar is built. SolidWorks menu and
 * toolbar callbacks go straight to the CommandManager, and Disconnect tells each component before
 * the commands are removed. Components call back through ISWSuite for folders, stored strings,
 * dialogs owned by the SolidWorks window, usage counts, previews, related drawings and sign-in,
 * whose changes pass through SetAuthData so every component hears of them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using Pelnelix.Authentication.DX.WPF;
using Pelnelix.Authentication.ServiceWrapper;
using AppUtility = Pelnelix.Lib.DM.AppUtility;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.AddinLoader.Interfaces;
using SWSuite.Interfaces;
using SWSuite.Interfaces.Model;
using SWSuite.UI;

namespace SWSuite
{
    /// <summary>
    /// The suite the loader creates: it finds the components beside SWSuite.dll, connects them, routes
    /// the loader's callbacks and shell commands to them, and serves them settings, folders, usage
    /// stats, sign-in and previews.
    /// </summary>
    public class SWSuiteAddin : ISWSuiteAddin, ISWSuite
    {
        /// <summary>
        /// Shown in messages and the Options tooltip, and also passed to sign-in as its registry
        /// key name as well as its product name.
        /// </summary>
        private const string PRODUCT_NAME = "IxneVio SW";

        /// <summary>
        /// The suite's own id in the settings store (e.g. the tooltips already shown).
        /// </summary>
        private static readonly Guid SUITE_ID = new Guid("5D0F8C5B-8E0A-4F7B-9C55-1B0E6D4A2F11");

        private Version _LoaderVersion;
        private string _DataFolder;
        /// <summary>
        /// Null until Connect; while it is null, GetMainWindowHandle falls back to the current
        /// process's main window.
        /// </summary>
        private SldWorks _SwApp;
        private CommandManager _CommandManager;
        /// <summary>
        /// Shared with the options window, which stores the components' activation in it, and used
        /// by ShowToolTip under SUITE_ID.
        /// </summary>
        private SettingsStore _Settings;
        private UsageStats _UsageStats;
        /// <summary>
        /// Keys are matched without regard to case; AutenticationProcessPassed reads
        /// "ServiceEndPoint" from it.
        /// </summary>
        private Dictionary<string, string> _SuiteSettings;
        /// <summary>
        /// Null means no user is signed in; SetAuthData uses the change from set to null to tell
        /// components of a sign-out.
        /// </summary>
        private AuthenticatedUserData _AuthData;
        /// <summary>
        /// Empty until Init replaces it with the components found; its order is the order in which
        /// components are connected, disconnected and asked for shell commands and custom
        /// properties.
        /// </summary>
        private List<ISWSuiteComponent> _Components = new List<ISWSuiteComponent>();

        public SWSuiteAddin()
        {
        }

        #region ISWSuiteAddin

        /// <summary>
        /// The per-user data (component settings, usage stats, component folders) goes beside the
        /// loader's add-in folder, in "Data".
        /// </summary>
        public void Init(Version addinLoaderVersion, string addinBaseFolderPath)
        {
            _LoaderVersion = addinLoaderVersion;
            // The trim is needed because GetDirectoryName of a path ending in a separator returns
            // that same folder. For "C:\Addins\Loader\" the trim gives "C:\Addins\Loader", its
            // parent is "C:\Addins", and the data goes to "C:\Addins\Data"; without the trim it
            // would go to "C:\Addins\Loader\Data".
            _DataFolder = Path.Combine(Path.GetDirectoryName(addinBaseFolderPath.TrimEnd(Path.DirectorySeparatorChar)), "Data");
            Directory.CreateDirectory(_DataFolder);
            _Settings = new SettingsStore(Path.Combine(_DataFolder, "ComponentSettings.xml"));
            _UsageStats = new UsageStats(Path.Combine(_DataFolder, "UsageStats.xml"));
            // The suite settings and the components come from the folder of SWSuite.dll itself,
            // not from the loader's add-in folder.
            _SuiteSettings = ReadSuiteSettings(Path.Combine(GetSuiteFolder(), "SWSuite.settings"));
            _Components = ComponentFinder.Find(GetSuiteFolder());
        }

        public void Connect(SldWorks swApp, int cookie)
        {
            _SwApp = swApp;
            // The command manager gets the cookie SolidWorks gave this add-in and keeps its icons
            // under Data\Icons.
            _CommandManager = new CommandManager(swApp, cookie, Path.Combine(_DataFolder, "Icons"));
            foreach (ISWSuiteComponent component in _Components)
            {
                SWSuiteComponentInfo info = component.GetComponentInfo();
                // Every component is connected, active or not; the last argument is its active
                // state, read from the settings store.
                component.Connect(swApp, cookie, this, _CommandManager, ComponentActivation.IsActive(info, _Settings));
            }
            // The suite's own Options menu item is added once every component has added its
            // commands, and CreateToolbar comes last.
            _CommandManager.AddCommand(new OptionsCommand(this), SWSuiteDocType.Undefined, swCommandItemType_e.swMenuItem,
                "Options", "Options of the " + PRODUCT_NAME + " components", null);
            _CommandManager.CreateToolbar();
        }

        /// <summary>
        /// SolidWorks passes the callback id of a menu or toolbar item; the CommandManager that
        /// added the item handles it.
        /// </summary>
        public bool CallBack(int callBackId, IntPtr winHandle)
        {
            return _CommandManager.CallBack(callBackId, winHandle);
        }

        public int CallBackEnabled(int callBackId, IntPtr winHandle)
        {
            return _CommandManager.CallBackEnabled(callBackId, winHandle);
        }

        /// <summary>
        /// Nothing is done on idle.
        /// </summary>
        public int IdleNotify()
        {
            return 0;
        }

        public void Disconnect()
        {
            // Components are disconnected before the commands they added are removed.
            foreach (ISWSuiteComponent component in _Components)
            {
                component.Disconnect();
            }
            _CommandManager.RemoveCommands();
        }

        /// <summary>
        /// Lets the user pick one of the shell components' commands for the files and runs it.
        /// </summary>
        public void ExecuteShellCommands(List<string> files)
        {
            var commands = ShellCommandMenu.GetCommands(_Components, files);
            // With no command for the files, only a trace line is written and no menu appears.
            if (commands.Count == 0)
            {
                Trace.WriteLine("No shell command for " + string.Join(", ", files));
                return;
            }
            // Pick blocks until the menu closes; null means it closed without a choice.
            var chosen = ShellCommandMenu.Pick(commands);
            if (chosen != null)
            {
                // Key is the component that offered the command; the command's id goes back to it
                // with the same files.
                chosen.Value.Key.ExecuteCommand(this, chosen.Value.Value.CommandId, files);
            }
        }

        public void AuthenticateSilentComplete(object data, bool isAuth)
        {
            // A failed silent sign-in clears the data, which tells the components of a sign-out
            // when someone was signed in.
            SetAuthData(isAuth ? data as AuthenticatedUserData : null);
        }

        #endregion

        #region ISWSuite

        public string GetComponentFolder(Guid componentId)
        {
            // For example Data\Components\ followed by the id in its default hyphenated form. It
            // is created on every call, so callers can write into it at once.
            string ret = Path.Combine(_DataFolder, "Components", componentId.ToString());
            Directory.CreateDirectory(ret);
            return ret;
        }

        public void StoreString(Guid componentId, string key, string str)
        {
            // Each store rewrites the whole settings file.
            _Settings.StoreString(componentId, key, str);
        }

        public string LoadString(Guid componentId, string key)
        {
            return _Settings.LoadString(componentId, key);
        }

        public ISWSuiteProgressDialog GetProgressDialog(object state, bool indeterminate, bool autoClose, bool canCancel,
            ISWSuiteProgressDialogCallBack callBack, string primaryTitle, string secondaryTitle,
            FrameworkElement customUI, string customUITitle)
        {
            // The dialog is only built here; the caller starts the job by showing it.
            var dialog = new ProgressDialog(state, indeterminate, autoClose, canCancel, callBack, primaryTitle, secondaryTitle, customUI, customUITitle);
            // Owned by the SolidWorks main window so it stays in front of it.
            new WindowInteropHelper(dialog).Owner = GetMainWindowHandle();
            return dialog;
        }

        public IntPtr GetMainWindowHandle()
        {
            // Before Connect there is no SolidWorks object, so the process's own main window is
            // used.
            return _SwApp == null ? Process.GetCurrentProcess().MainWindowHandle : new IntPtr(Pelnelix.Lib.SW.AppUtility.GetWindowHandle(_SwApp));
        }

        public List<ISWSuiteHandledCustomProperty> GetHandledCustomProperties(SWSuiteHandledCustomPropertyScope scope)
        {
            // Only components implementing ISWSuiteComponentCPManager contribute; their lists are
            // joined in component order.
            return _Components.OfType<ISWSuiteComponentCPManager>().SelectMany(x => x.GetHandledCustomProperties(scope)).ToList();
        }

        /// <summary>
        /// Signs in with 003's AuthenticateUtility against the end point in the suite's settings. A
        /// user out of maintenance passes only when authenticateEvenIfOutOfMant is set.
        /// </summary>
        public bool AutenticationProcessPassed(bool showMessages, bool authenticateEvenIfOutOfMant)
        {
            // Without a "ServiceEndPoint" line in SWSuite.settings the end point is null.
            var settings = new AuthenticateUtilitySettings()
            {
                ServiceEndPoint = _SuiteSettings.TryGetValue("ServiceEndPoint", out string endPoint) ? endPoint : null,
                RegistryKeyName = PRODUCT_NAME,
                ProductName = GetProductName(),
                ProductVersion = GetProductVersion(),
                DialogManager = new DialogManager(GetProductName(), GetProductVersion(), GetMainWindowHandle()),
            };
            var utility = new AuthenticateUtility(GetMainWindowHandle(), settings);
            bool ret = utility.Authenticate(out bool isExpired);
            // The sign-in data is stored, and the components told, before the maintenance check,
            // so it stays set even when that check turns the result to false.
            SetAuthData(utility.CurrentAuthData);
            // Only a successful sign-in is checked. A user out of maintenance fails here unless
            // authenticateEvenIfOutOfMant is set, with a message only when showMessages is set.
            if (ret && !_AuthData.InMaintenance && !authenticateEvenIfOutOfMant)
            {
                if (showMessages)
                {
                    settings.DialogManager.ShowMessageBox(PRODUCT_NAME, "Your maintenance contract has expired.",
                        Pelnelix.Authentication.ServiceWrapper.Interfaces.IMessageBoxButton.OK,
                        Pelnelix.Authentication.ServiceWrapper.Interfaces.IMessageBoxImage.Hand);
                }
                ret = false;
            }
            return ret;
        }

        public void IncrementUsageStats(Guid componentId, int featureId, string featureDescr, int step)
        {
            if (string.IsNullOrEmpty(featureDescr))
            {
                // Without a description, the first component whose info has this id is asked for
                // it; when none matches, null is passed on.
                featureDescr = _Components.FirstOrDefault(x => x.GetComponentInfo().ComponentId == componentId)?.GetFeatureDescription(featureId);
            }
            _UsageStats.Increment(componentId, featureId, featureDescr, step);
        }

        public string GetPreviewImage(string fileName, int width, int height)
        {
            // A new Document Manager application is made for each call, and the PNG goes to
            // Data\Previews under a new unique name every time.
            return DocumentSearch.SavePreviewImage(AppUtility.Create(), fileName, width, height, Path.Combine(_DataFolder, "Previews"));
        }

        public List<SWSuiteRelatedDrawingInfo> GetRelatedDrawings(string partOrAssemblyFullPath, SolidWorks.Interop.swdocumentmgr.ISwDMApplication4 app)
        {
            return DocumentSearch.GetRelatedDrawings(partOrAssemblyFullPath, app);
        }

        public List<SWSuiteRelatedDrawingInfo> GetRelatedDrawings(string partOrAssemblyFullPath)
        {
            return DocumentSearch.GetRelatedDrawings(partOrAssemblyFullPath, AppUtility.Create());
        }

        /// <summary>
        /// With useDisp, a tooltip already shown (same fields) is not shown again.
        /// </summary>
        public void ShowToolTip(string title, string description, string linkText, string linkUri, Bitmap thumb, bool useDisp)
        {
            // The four fields are joined with "|" (a null field adds nothing between separators)
            // and their hash is written as eight hex digits, giving a key such as "ToolTip" plus 8
            // hex characters.
            string key = "ToolTip" + string.Join("|", title, description, linkText, linkUri).GetHashCode().ToString("X8");
            // Only the presence of a stored value is checked, not its content.
            if (useDisp && _Settings.LoadString(SUITE_ID, key) != null)
            {
                return;
            }
            var window = new ToolTipWindow(title, description, linkText, linkUri, thumb);
            new WindowInteropHelper(window).Owner = GetMainWindowHandle();
            window.Show();
            if (useDisp)
            {
                // The value stored is the time the tooltip was shown, in round-trip format; it is
                // stored only after the window is shown.
                _Settings.StoreString(SUITE_ID, key, DateTime.Now.ToString("o"));
            }
        }

        public void ShowUpdateLoaderForm(string latestLoaderVersion)
        {
            System.Windows.MessageBox.Show(
                $"A new version of the {PRODUCT_NAME} loader is available: {latestLoaderVersion} (installed: {_LoaderVersion}).",
                PRODUCT_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public AuthenticatedUserData GetAuthData()
        {
            return _AuthData;
        }

        /// <summary>
        /// The components are told of a sign-in when data is given, and of a sign-out when data goes
        /// from present to null.
        /// </summary>
        public void SetAuthData(AuthenticatedUserData data)
        {
            // Notifications depend on the new value: any non-null data calls
            // LoginProcedureCompleted, even if someone was already signed in, and null when
            // already null tells nobody.
            bool wasLogged = _AuthData != null;
            _AuthData = data;
            foreach (ISWSuiteComponent component in _Components)
            {
                if (data != null)
                    component.LoginProcedureCompleted();
                else if (wasLogged)
                    component.LogoutProcedureCompleted();
            }
        }

        public void AddControlToTaskpaneView(ITaskpaneView taskPane, UIElement control)
        {
            // The WPF control is hosted in a Windows Forms ElementHost filling its parent, whose
            // window handle is given to the task pane.
            var host = new ElementHost() { Child = control, Dock = System.Windows.Forms.DockStyle.Fill };
            taskPane.DisplayWindowFromHandlex64(host.Handle.ToInt64());
        }

        public int GetMainSolidWorksVersion()
        {
            return Pelnelix.Lib.SW.AppUtility.GetVersion(_SwApp);
        }

        public string GetProductName()
        {
            return PRODUCT_NAME;
        }

        public Version GetProductVersion()
        {
            // The version of SWSuite.dll, not of the loader.
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the options window over SolidWorks.
        /// </summary>
        private void ShowOptions()
        {
            // The window gets the same component list and settings store; activation is stored
            // there only when the user presses OK.
            var window = new OptionsWindow(_Components, _Settings);
            new WindowInteropHelper(window).Owner = GetMainWindowHandle();
            // Modal: Callback in OptionsCommand returns only after the window closes.
            window.ShowDialog();
        }

        private static string GetSuiteFolder()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// The suite's settings (SWSuite.settings beside SWSuite.dll): one "key=value" a line.
        /// </summary>
        private static Dictionary<string, string> ReadSuiteSettings(string fileName)
        {
            // A missing file gives an empty dictionary.
            var ret = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (System.IO.File.Exists(fileName))
            {
                foreach (string line in System.IO.File.ReadAllLines(fileName))
                {
                    int i = line.IndexOf('=');
                    // Lines without "=" or starting with it are skipped; a later line with the
                    // same key wins; only the first "=" splits, so "a=b=c" gives key "a" and value
                    // "b=c".
                    if (i > 0)
                        ret[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// The suite's own "Options" command, always enabled.
        /// </summary>
        private class OptionsCommand : ISWSuiteComponentCallbackResponder
        {
            /// <summary>
            /// Callback ids and window handles are ignored; each call opens the options.
            /// </summary>
            private readonly SWSuiteAddin _Suite;

            public OptionsCommand(SWSuiteAddin suite)
            {
                _Suite = suite;
            }

            public int CallbackEnabled(int callBackId, IntPtr mainWindowHandle)
            {
                // SolidWorks enables a command for 1 and disables it for 0.
                return 1;
            }

            public bool Callback(int callBackId, IntPtr mainWindowHandle)
            {
                _Suite.ShowOptions();
                return true;
            }
        }
    }
}
