/*
 * Runs a launcher window that opens one SolidWorks file with options the user picks. The file
 * arrives as a SolidWorksFile in DataContext. On load the window fills the installed-version list,
 * the opening modes for the document type and the configuration or sheet names, then picks
 * defaults. Dependency-property callbacks keep the preview, display states, Treehouse button and
 * enabled controls in step as selections change. The open-related click handlers go through Open,
 * which builds a version-specific specification from the selections, stores it on the file, then
 * hides the window, opens the file and closes the window.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using Pelnelix.Lib.File;
using Pelnelix.Lib.SW.Utilities;
using Pelnelix.Lib.UI.WPF.Windows;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SWSuite.Interfaces;
using SWSuite.LauncherComponent.Locale;
using SWSuite.LauncherComponent.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace SWSuite.LauncherComponent
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DXWindow
    {
        /// <summary>
        /// Host suite. The load-time auth check uses it to decide whether to hide the debug entry,
        /// the References window receives it, and every error dialog takes the product name and
        /// version from it.
        /// </summary>
        private ISWSuite _Suite;
        /// <summary>
        /// Changing the selected version reruns the Treehouse file check, so the button matches the
        /// chosen install.
        /// </summary>
        public static readonly DependencyProperty SelectedVersionProperty =
             DependencyProperty.Register("SelectedVersion", typeof(SWVersion), typeof(MainWindow),
                new PropertyMetadata(null, SelectedVersionChanged)
                );
        /// <summary>
        /// Stays null unless more than one major version is installed; see DXWindow_Loaded.
        /// </summary>
        public static readonly DependencyProperty InstalledVersionsProperty =
             DependencyProperty.Register("InstalledVersions", typeof(List<SWVersion>), typeof(MainWindow),
                new PropertyMetadata(null)
                );
        /// <summary>
        /// Passed unchanged into the specification's DisplayState. It resets to the first state
        /// whenever a configuration with a display-state list is selected.
        /// </summary>
        public static readonly DependencyProperty SelectedDisplayStateProperty =
             DependencyProperty.Register("SelectedDisplayState", typeof(string), typeof(MainWindow),
                new PropertyMetadata(null)
                );
        /// <summary>
        /// Replaced in ConfigurationOrSheetChanged from file.DisplayStates, which is keyed by
        /// configuration name.
        /// </summary>
        public static readonly DependencyProperty DisplayStatesProperty =
             DependencyProperty.Register("DisplayStates", typeof(List<string>), typeof(MainWindow),
                new PropertyMetadata(null)
                );
        /// <summary>
        /// Holds configuration names for parts and assemblies and sheet names for drawings; the
        /// label next to the combo is switched to match.
        /// </summary>
        public static readonly DependencyProperty ConfigurationsOrSheetsProperty =
             DependencyProperty.Register("ConfigurationsOrSheets", typeof(List<string>), typeof(MainWindow),
                new PropertyMetadata(null)
                );
        /// <summary>
        /// Its callback refreshes the file's preview and display states. Open writes it to
        /// ConfigurationName or SheetName, depending on the document kind.
        /// </summary>
        public static readonly DependencyProperty SelectedConfigurationOrSheetProperty =
             DependencyProperty.Register("SelectedConfigurationOrSheet", typeof(string), typeof(MainWindow),
                new PropertyMetadata(null, ConfigurationOrSheetChanged)
                );
        /// <summary>
        /// Modes offered for the file's document type, taken from OpeningTypesInfo.GetList. An
        /// empty list closes the window on load.
        /// </summary>
        public static readonly DependencyProperty OpenModeProperty =
             DependencyProperty.Register("OpenMode", typeof(List<OpeningTypesInfo>), typeof(MainWindow),
                new PropertyMetadata(null)
                );
        /// <summary>
        /// Every change re-evaluates which combos and check boxes are usable, via
        /// ShowOrHideControls.
        /// </summary>
        public static readonly DependencyProperty SelectedOpenModeProperty =
             DependencyProperty.Register("SelectedOpenMode", typeof(OpeningTypesInfo), typeof(MainWindow),
                new PropertyMetadata(null, SelectedOpenModeChanged)
                );
        /// <summary>
        /// Defaults to false and is copied to UseSpeedPak in Open whether or not its check box is
        /// currently visible.
        /// </summary>
        public static readonly DependencyProperty UseSpeedPackProperty =
             DependencyProperty.Register("UseSpeedPack", typeof(bool), typeof(MainWindow),
                new PropertyMetadata(false)
                );
        /// <summary>
        /// Copied to IgnoreHiddenComponents in Open. Its check box is visible only for assemblies
        /// outside review mode.
        /// </summary>
        public static readonly DependencyProperty DoNotLoadHiddenComponentsProperty =
             DependencyProperty.Register("DoNotLoadHiddenComponents", typeof(bool), typeof(MainWindow),
                new PropertyMetadata(false)
                );
        public System.Drawing.Bitmap TreeHouseBmp => Properties.Resources.tree_House;
        public System.Drawing.Bitmap SolidWorksBmp => Properties.Resources.solidworks_128;

        /// <summary>
        /// The suite must not be null: every error path and the load-time auth check dereference
        /// it.
        /// </summary>
        public MainWindow(ISWSuite suite)
        {
            InitializeComponent();

            _Suite = suite;
        }


        #region Version
        public SWVersion SelectedVersion
        {
            get { return (SWVersion)GetValue(SelectedVersionProperty); }
            set { SetValue(SelectedVersionProperty, value); }
        }
        public List<SWVersion> InstalledVersions
        {
            get { return (List<SWVersion>)GetValue(InstalledVersionsProperty); }
            set { SetValue(InstalledVersionsProperty, value); }
        }

        /// <summary>
        /// Static callback required by PropertyMetadata; it forwards to the instance method of the
        /// same name.
        /// </summary>
        private static void SelectedVersionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var instance = d as MainWindow;
            if (null != instance)
            {
                instance.SelectedVersionChanged();
            }
        }

        /// <summary>
        /// btnTreeHouse is null until the XAML tree is built, so changes arriving before that are
        /// skipped. The button is collapsed, not just hidden, when no Treehouse executable sits
        /// beside the selected version's SolidWorks executable, so it takes no layout space.
        /// </summary>
        private void SelectedVersionChanged()
        {
            if (null != SelectedVersion && null != btnTreeHouse)
            {
                var ver = SelectedVersion;
                if (!File.Exists(GetTreeHouseFullPath(ver.Version)))
                {
                    btnTreeHouse.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnTreeHouse.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion

        #region DisplayState
        public string SelectedDisplayState
        {
            get { return (string)GetValue(SelectedDisplayStateProperty); }
            set { SetValue(SelectedDisplayStateProperty, value); }
        }
        public List<string> DisplayStates
        {
            get { return (List<string>)GetValue(DisplayStatesProperty); }
            set { SetValue(DisplayStatesProperty, value); }
        }
        #endregion

        #region Configurations or Sheet

        public List<string> ConfigurationsOrSheets
        {
            get { return (List<string>)GetValue(ConfigurationsOrSheetsProperty); }
            set { SetValue(ConfigurationsOrSheetsProperty, value); }
        }
        public string SelectedConfigurationOrSheet
        {
            get { return (string)GetValue(SelectedConfigurationOrSheetProperty); }
            set { SetValue(SelectedConfigurationOrSheetProperty, value); }
        }

        private static void ConfigurationOrSheetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var instance = d as MainWindow;
            if (null != instance)
            {
                instance.ConfigurationOrSheetChanged();
            }
        }

        /// <summary>
        /// Only non-blank names are acted on, so a cleared combo leaves the preview and states as
        /// they were. For drawings the sheet name changes only the preview, because display states
        /// are looked up for parts and assemblies only.
        /// </summary>
        private void ConfigurationOrSheetChanged()
        {
            try
            {
                var file = DataContext as SolidWorksFile;
                if (null != file)
                {
                    if (!string.IsNullOrWhiteSpace(SelectedConfigurationOrSheet))
                    {
                        file.ChangeCurrentPreview(SelectedConfigurationOrSheet);
                        // If the configuration has no entry in file.DisplayStates, the previous
                        // DisplayStates list and its selection stay in place.
                        if (file.IsPartOrAssembly && file.DisplayStates.TryGetValue(SelectedConfigurationOrSheet, out List<string> states))
                        {
                            DisplayStates = states;
                            // FirstOrDefault gives null for an empty list, and Open then passes
                            // that null on as the display state.
                            SelectedDisplayState = DisplayStates.FirstOrDefault();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }
        #endregion

        #region OpenMode
        public List<OpeningTypesInfo> OpenMode
        {
            get { return (List<OpeningTypesInfo>)GetValue(OpenModeProperty); }
            set { SetValue(OpenModeProperty, value); }
        }
        public OpeningTypesInfo SelectedOpenMode
        {
            get { return (OpeningTypesInfo)GetValue(SelectedOpenModeProperty); }
            set { SetValue(SelectedOpenModeProperty, value); }
        }

        private static void SelectedOpenModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var instance = d as MainWindow;
            if (null != instance)
            {
                instance.ShowOrHideControls();
            }
        }

        public bool UseSpeedPack
        {
            get { return (bool)GetValue(UseSpeedPackProperty); }
            set { SetValue(UseSpeedPackProperty, value); }
        }
        public bool DoNotLoadHiddenComponents
        {
            get { return (bool)GetValue(DoNotLoadHiddenComponentsProperty); }
            set { SetValue(DoNotLoadHiddenComponentsProperty, value); }
        }
        #endregion OpenMode

        /// <summary>
        /// Takes the folder of the SolidWorks executable for the given major version and appends
        /// Treehouse\Treehouse.exe. For example, an executable in some folder D yields
        /// D\Treehouse\Treehouse.exe.
        /// </summary>
        private string GetTreeHouseFullPath(int version)
        {
            return Path.Combine(Path.GetDirectoryName(SolidWorksProcessUtility.GetSpecificOrMajorSolidWorksVersionExePath(version)), "Treehouse", "Treehouse.exe");
        }

        /// <summary>
        /// Enables or shows controls by document type and selected mode. Parts always allow
        /// configuration and display-state choice and hide both assembly check boxes. Assemblies in
        /// ReviewLargeProjects lock both combos and hide the check boxes, while any other mode
        /// unlocks them. Drawings never use display states, lock the sheet combo only in
        /// RapidDraft, and show just the SpeedPak box outside RapidDraft. Other document types
        /// leave the controls untouched.
        /// </summary>
        private void ShowOrHideControls()
        {
            try
            {

                if (DataContext is SolidWorksFile file)
                {

                    switch (file.SwDocType)
                    {
                        case swDocumentTypes_e.swDocPART:
                            cfgOrSheetCombo.IsEnabled = true;
                            displayStatesCombo.IsEnabled = true;
                            useSpeedPackCheck.Visibility = Visibility.Hidden;
                            avoidLoadHiddenComponents.Visibility = Visibility.Hidden;

                            break;
                        case swDocumentTypes_e.swDocASSEMBLY:
                            // SelectedOpenMode is read here without a null check, so a mode must
                            // already be selected when this runs for assemblies and drawings.
                            cfgOrSheetCombo.IsEnabled = SelectedOpenMode.OpenType != OpeningTypes.ReviewLargeProjects;
                            displayStatesCombo.IsEnabled = SelectedOpenMode.OpenType != OpeningTypes.ReviewLargeProjects;

                            if (SelectedOpenMode.OpenType != OpeningTypes.ReviewLargeProjects)
                            {
                                useSpeedPackCheck.Visibility = Visibility.Visible;
                                avoidLoadHiddenComponents.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                useSpeedPackCheck.Visibility = Visibility.Hidden;
                                avoidLoadHiddenComponents.Visibility = Visibility.Hidden;
                            }
                            break;
                        case swDocumentTypes_e.swDocDRAWING:
                            cfgOrSheetCombo.IsEnabled = SelectedOpenMode.OpenType != OpeningTypes.RapidDraft;

                            displayStatesCombo.IsEnabled = false;


                            if (SelectedOpenMode.OpenType != OpeningTypes.RapidDraft)
                            {
                                useSpeedPackCheck.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                useSpeedPackCheck.Visibility = Visibility.Hidden;
                            }

                            avoidLoadHiddenComponents.Visibility = Visibility.Hidden;
                            break;



                    }

                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }
        #region Events

        /// <summary>
        /// Sets up the version list, then removes the debug entry where needed, then configures the
        /// file part. The file part is skipped when DataContext is not a SolidWorksFile. Its order
        /// matters: the modes are filled and the first one selected, then the names list is set,
        /// then the first name is selected, which drives the preview callback. Only after that are
        /// the controls updated and the default mode picked from the read-only flag.
        /// </summary>
        private void DXWindow_Loaded(object sender, RoutedEventArgs e)
        {
            var installed = SolidWorksProcessUtility.GetAllSolidworksMajorVersionInstalled();

            // With one installed version or none, the list and SelectedVersion stay null, and Open
            // later falls back to the newest installed version.
            if (installed.Count > 1)
            {
                var ver = new List<SWVersion>();
                // Sorted newest first, so First() below selects the highest version. For example,
                // installed 2019 and 2021 give [2021, 2019], and 2021 is selected.
                ver.AddRange(installed.OrderByDescending(x => x).Select(x =>
                {
                    return new SWVersion() { Version = x, VersionDescr = string.Format(Strings.SolidWorksVersion, x.ToString()) };

                }));
                InstalledVersions = ver;
                // Assigning SelectedVersion fires SelectedVersionChanged, which already sets the
                // Treehouse button; the check below sets it again from the same version.
                SelectedVersion = InstalledVersions.First();
                var swVer = SelectedVersion;
                if (!File.Exists(GetTreeHouseFullPath(swVer.Version)))
                {
                    btnTreeHouse.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnTreeHouse.Visibility = Visibility.Visible;
                }
            }

            // The debug entry is removed for users who are not Pelnelix users, so OpenDebug_Click
            // cannot be reached through the menu.
            if (_Suite.GetAuthData()?.IsPelnelixUser != true)
            {
                // A null auth result counts as not true here, so the entry is removed in that case
                // as well.
                popUps.Items.Remove(openDebugButton);
            }

            var file = DataContext as SolidWorksFile;
            if (null != file)
            {
                // GetList decides which modes apply to the document type. Its first entry becomes
                // the initial selection, and assigning it triggers ShowOrHideControls.
                OpenMode = OpeningTypesInfo.GetList(file.SwDocType);
                if (OpenMode.Count > 0)
                {

                    SelectedOpenMode = OpenMode.First();

                    if (file.IsPartOrAssembly)
                    {
                        cfgOrSheetLabel.Text = Strings.Configurations;
                        // Parts and assemblies take ConfigurationNames; every other type, drawings
                        // included, takes SheetNames.
                        ConfigurationsOrSheets = file.ConfigurationNames;

                    }
                    else
                    {
                        cfgOrSheetLabel.Text = Strings.Sheets;
                        ConfigurationsOrSheets = file.SheetNames;
                    }

                    if (null != ConfigurationsOrSheets && ConfigurationsOrSheets.Count > 0)
                    {
                        SelectedConfigurationOrSheet = ConfigurationsOrSheets.First();

                        ShowOrHideControls();

                        // Read-only files default assemblies to review and drawings to RapidDraft;
                        // writable files default assemblies to LargeAssembly and drawings to
                        // Lightweight. Parts keep the first mode. Each assignment fires the mode
                        // callback again, and First() throws if GetList did not supply the wanted
                        // mode.
                        if (file.IsReadOnly)
                        {
                            switch (file.SwDocType)
                            {
                                case swDocumentTypes_e.swDocASSEMBLY:
                                    SelectedOpenMode = OpenMode.Where(x => x.OpenType == OpeningTypes.ReviewLargeProjects).First();
                                    break;
                                case swDocumentTypes_e.swDocDRAWING:
                                    SelectedOpenMode = OpenMode.Where(x => x.OpenType == OpeningTypes.RapidDraft).First();
                                    break;
                            }
                        }
                        else
                        {
                            switch (file.SwDocType)
                            {
                                case swDocumentTypes_e.swDocASSEMBLY:
                                    SelectedOpenMode = OpenMode.Where(x => x.OpenType == OpeningTypes.LargeAssembly).First();
                                    break;
                                case swDocumentTypes_e.swDocDRAWING:
                                    SelectedOpenMode = OpenMode.Where(x => x.OpenType == OpeningTypes.Lightweight).First();
                                    break;
                            }
                        }


                    }
                    else
                    {
                        // With no configurations or sheets there is nothing to open, so the window
                        // closes after the message.
                        DXMessageBox.Show(this, Strings.NoSheetsOrConfigurationInThisFileDescr, Strings.NoSheetsOrConfigurationInThisFile, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.Close();
                    }


                }
                else
                {
                    // An empty mode list marks the type as unsupported; the message shows the enum
                    // name of the type.
                    DXMessageBox.Show(this, string.Format(Strings.NotSupportedFileDescr, file.SwDocType.ToString()), Strings.NotSupportedFile, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                }

            }
        }
        /// <summary>
        /// Hands the file's full path to ExplorerUtility.NavigateTo. The event is not marked
        /// handled.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                var file = DataContext as SolidWorksFile;
                if (null != file)
                {
                    ExplorerUtility.NavigateTo(file.FullPath);
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        /// <summary>
        /// The executable is checked again at click time, so a missing file does nothing. The file
        /// path is wrapped in quotes so a path with spaces arrives as one argument.
        /// </summary>
        private void TreeHouse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataContext is SolidWorksFile file)
                {

                    var ver = SelectedVersion;
                    var exePath = GetTreeHouseFullPath(ver.Version);

                    if (File.Exists(exePath))
                    {
                        Hide();
                        System.Diagnostics.Process.Start(exePath, "\"" + file.FullPath + "\"");
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        /// <summary>
        /// Resolves a SolidWorks version, builds the matching specification, copies every selection
        /// into it, then opens the file. Without an explicit version, the newest installed version
        /// is used only to choose the specification class. file.Open still receives the original,
        /// possibly null, value.
        /// </summary>
        private void Open(OpeningType openingType, int? swVersion)
        {
            if (DataContext is SolidWorksFile file)
            {
                int vers = 0;
                if (swVersion != null)
                {
                    vers = swVersion.Value;
                }
                else
                {
                    // Sorted descending, so First() is the newest version; an empty installed list
                    // throws here, and the calling handler's catch shows the error.
                    vers = SolidWorksProcessUtility.GetAllSolidworksMajorVersionInstalled().OrderByDescending(x => x).First();
                }

                // The highest threshold is tested first. For example, 2021 or 2020 gets the 2020
                // class, 2019 and 2018 get their own classes, and anything older gets the base
                // class.
                if (vers >= 2020)
                {
                    file.OpenDocumentSpecifications = new NMSWDocumentSpecification2020(file.FullPath);
                }
                else if (vers >= 2019)
                {
                    file.OpenDocumentSpecifications = new NMSWDocumentSpecification2019(file.FullPath);

                }
                else if (vers >= 2018)
                {
                    file.OpenDocumentSpecifications = new NMSWDocumentSpecification2018(file.FullPath);

                }
                else
                {
                    file.OpenDocumentSpecifications = new NMSWDocumentSpecification(file.FullPath);
                }


                // The two kind flags are checked separately, and the selected name goes to
                // whichever property fits the document.
                if (file.OpenDocumentSpecifications.IsPartOrAssembly)
                {
                    file.OpenDocumentSpecifications.ConfigurationName = SelectedConfigurationOrSheet;
                }

                if (file.OpenDocumentSpecifications.IsDrawing)
                {
                    file.OpenDocumentSpecifications.SheetName = SelectedConfigurationOrSheet;
                }

                file.OpenDocumentSpecifications.DisplayState = SelectedDisplayState;
                // ReadOnly comes from which command was used, while LightWeight and ViewOnly come
                // from the selected mode; any other mode leaves both false.
                file.OpenDocumentSpecifications.ReadOnly = openingType == OpeningType.ReadOnly;
                file.OpenDocumentSpecifications.LightWeight = SelectedOpenMode.OpenType == OpeningTypes.Lightweight;
                file.OpenDocumentSpecifications.ViewOnly = SelectedOpenMode.OpenType == OpeningTypes.ReviewLargeProjects;
                file.OpenDocumentSpecifications.UseSpeedPak = UseSpeedPack;
                file.OpenDocumentSpecifications.IgnoreHiddenComponents = DoNotLoadHiddenComponents;

                var specs = file.OpenDocumentSpecifications;

                // Debug edits a clone in a dialog, so Cancel leaves the file's specification as
                // built above. OK replaces it with the dialog's DataContext, cast to the base
                // specification type.
                if (openingType == OpeningType.Debug)
                {
                    DebugSpcification dbg = new DebugSpcification()
                    {
                        DataContext = specs.Clone(),
                        Owner = this
                    };
                    if ((dbg.ShowDialog()) ?? false)
                    {
                        file.OpenDocumentSpecifications = dbg.DataContext as NMSWDocumentSpecification;
                        Hide();
                        file.Open(swVersion);
                        Close();
                    }
                }
                else if (openingType == OpeningType.JumpToSolidWorks)
                {
                    // This branch calls the file's jump method, which is not given the version
                    // argument. The specification built above is still stored on the file.
                    Hide();
                    file.OpenJumpingToSolidWorks();
                    Close();
                }
                else
                {
                    Hide();
                    file.Open(swVersion);
                    Close();
                }

            }
        }

        /// <summary>
        /// SelectedVersion?.Version passes null when no version list was filled, so Open picks the
        /// newest installed version.
        /// </summary>
        private void Open_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                Open(OpeningType.Open, SelectedVersion?.Version);
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        private void OpenReadOnly_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                Open(OpeningType.ReadOnly, SelectedVersion?.Version);
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        private void OpenDebug_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                Open(OpeningType.Debug, SelectedVersion?.Version);
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        /// <summary>
        /// Opens the enlarged preview only when the file has a current preview and PreviewIsNull is
        /// false.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var file = DataContext as SolidWorksFile;
                if (null != file && null != file.CurrentPreview && !file.PreviewIsNull)
                {
                    // The preview window is sized to the preview's own width and height and shown
                    // modally over this window.
                    new ImagePreview()
                    {
                        Preview = file.CurrentPreview,
                        Width = file.CurrentPreview.Width,
                        Height = file.CurrentPreview.Height,
                        Owner = this,
                        Title = Strings.LauncherTitle + " - " + file.FileName
                    }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        private void Reference_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var file = DataContext as SolidWorksFile;
                if (null != file)
                {
                    // Shown modally with the same SolidWorksFile and suite as this window.
                    new References(_Suite)
                    {
                        DataContext = file,
                        Owner = this
                    }.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }

        private void JumpToSolidWorks_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                Open(OpeningType.JumpToSolidWorks, SelectedVersion?.Version);
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }
        #endregion

        /// <summary>
        /// Splits the button by click position. Clicks on the left 75% of its width open the file
        /// directly and are marked handled, while clicks on the right quarter are left to the
        /// button itself. For example, a width of 200 gives a boundary of 150, so x = 120 opens the
        /// file and x = 170 does not.
        /// </summary>
        private void DropDownButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var clickFromDorpDown = false;
                var pt = e.GetPosition(sender as DropDownButton);
                var ddPostion = (sender as DropDownButton).ActualWidth - ((sender as DropDownButton).ActualWidth / 100 * 25);
                if (pt.X < ddPostion)
                {
                    clickFromDorpDown = true;
                }
                else
                {
                    clickFromDorpDown = false;
                }

                if (clickFromDorpDown)
                {
                    Open(OpeningType.Open, SelectedVersion?.Version);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex, _Suite.GetProductName(), _Suite.GetProductVersion());
            }
        }
        
        /// <summary>
        /// Names mirror the opening modes, but the mode checks in this window compare OpeningTypes
        /// values, not these.
        /// </summary>
        public enum OpeningModes
        {
            Resolved = 0,
            Lightweight = 1,
            LargeAssembly = 2,
            ReviewLargeProjects = 3,
            RapidDraft = 4
        }
        /// <summary>
        /// Each click handler picks one and passes it to Open. ReadOnly also sets the
        /// specification's ReadOnly flag, Debug goes through the specification dialog,
        /// JumpToSolidWorks uses the jump call, and Open takes the plain path.
        /// </summary>
        public enum OpeningType
        {
            Open = 0,
            ReadOnly = 1,
            Debug = 2,
            JumpToSolidWorks = 3
        }
    }
}
