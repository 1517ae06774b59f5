/*
 * A WPF user control for choosing a SQL Server, an authentication mode, the credentials and a
 * database. It tests whether the resulting connection opens and can create a new database. Changes
 * to the server, user, password or authentication type mark the control dirty and raise
 * ConnectionChanged. The database list is read from master when the combo box gets focus while
 * dirty or when Refresh is clicked. Changing DbName triggers a two-second connection test, whose
 * result lands in ConnectionStringOk and raises ConnectionStatusChanged. The ConnectionString
 * property builds the string from the fields and also parses one back into them, raising
 * ConnectionChanged once at the end instead of once per field.
 */
using Pelnelix.Lib.UI.WPF.Localization;
using Pelnelix.Lib.UI.WPF.Models;
using Pelnelix.Lib.UI.WPF.Windows;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Pelnelix.Lib.UI.WPF.Controls
{
    /// <summary>
    /// Interaction logic for SqlConnectionControl.xaml
    /// </summary>
    public partial class SqlConnectionControl : UserControl
    {
        #region Dependency Properties
        /// <summary>
        /// The label properties only hold captions for the XAML. Each defaults to a localized
        /// resource string, and a host can override any of them without touching the connection
        /// logic.
        /// </summary>
        public static readonly DependencyProperty SqlServerAddressLabelProperty = DependencyProperty.Register(
           "SqlServerAddressLabel",
           typeof(string),
           typeof(SqlConnectionControl),
           new PropertyMetadata(Localization.SqlConnectionControl.SqlServerAddressOrName));

        public string SqlServerAddressLabel
        {
            get { return (string)GetValue(SqlConnectionControl.SqlServerAddressLabelProperty); }
            set { SetValue(SqlConnectionControl.SqlServerAddressLabelProperty, value); }
        }

        public static readonly DependencyProperty AuthenticationModeLabelProperty = DependencyProperty.Register(
          "AuthenticationModeLabel",
          typeof(string),
          typeof(SqlConnectionControl),
          new PropertyMetadata(Localization.SqlConnectionControl.AuthenticationMode));

        public string AuthenticationModeLabel
        {
            get { return (string)GetValue(SqlConnectionControl.AuthenticationModeLabelProperty); }
            set { SetValue(SqlConnectionControl.AuthenticationModeLabelProperty, value); }
        }

        public static readonly DependencyProperty UserNameLabelProperty = DependencyProperty.Register(
          "UserNameLabel",
          typeof(string),
          typeof(SqlConnectionControl),
          new PropertyMetadata(Localization.SqlConnectionControl.UserName));

        public string UserNameLabel
        {
            get { return (string)GetValue(SqlConnectionControl.UserNameLabelProperty); }
            set { SetValue(SqlConnectionControl.UserNameLabelProperty, value); }
        }

        public static readonly DependencyProperty PasswordLabelProperty = DependencyProperty.Register(
          "PasswordLabel",
          typeof(string),
          typeof(SqlConnectionControl),
          new PropertyMetadata(Localization.SqlConnectionControl.Password));

        public string PasswordLabel
        {
            get { return (string)GetValue(SqlConnectionControl.PasswordLabelProperty); }
            set { SetValue(SqlConnectionControl.PasswordLabelProperty, value); }
        }

        public static readonly DependencyProperty DatabaseLabelProperty = DependencyProperty.Register(
          "DatabaseLabel",
          typeof(string),
          typeof(SqlConnectionControl),
          new PropertyMetadata(Localization.SqlConnectionControl.Database));

        public string DatabaseLabel
        {
            get { return (string)GetValue(SqlConnectionControl.DatabaseLabelProperty); }
            set { SetValue(SqlConnectionControl.DatabaseLabelProperty, value); }
        }

        public static readonly DependencyProperty NewDatabaseLabelProperty = DependencyProperty.Register(
            "NewDatabaseLabel",
            typeof(string),
            typeof(SqlConnectionControl),
            new PropertyMetadata(Localization.SqlConnectionControl.NewDatabaseName));

        public string NewDatabaseLabel
        {
            get { return (string)GetValue(SqlConnectionControl.NewDatabaseLabelProperty); }
            set { SetValue(SqlConnectionControl.NewDatabaseLabelProperty, value); }
        }

        /// <summary>
        /// Raised by ConnectionOk after every check, whether or not a connection attempt was
        /// actually made. It bubbles, so an ancestor element can listen for it.
        /// </summary>
        public static readonly RoutedEvent ConnectionStatusChangedEvent = EventManager.RegisterRoutedEvent(
           "ConnectionStatusChanged",
           RoutingStrategy.Bubble,
           typeof(RoutedEventHandler),
           typeof(SqlConnectionControl));

        public event RoutedEventHandler ConnectionStatusChanged
        {
            add { this.AddHandler(SqlConnectionControl.ConnectionStatusChangedEvent, value); }
            remove { this.RemoveHandler(SqlConnectionControl.ConnectionStatusChangedEvent, value); }
        }

        /// <summary>
        /// Raised through RaiseSomethingHasChanged whenever a connection field or DbName changes.
        /// It is suppressed while _AvoidChangeEvent is set.
        /// </summary>
        public static readonly RoutedEvent ConnectionChangedEvent = EventManager.RegisterRoutedEvent(
         "ConnectionChanged",
         RoutingStrategy.Bubble,
         typeof(RoutedEventHandler),
         typeof(SqlConnectionControl));

        public event RoutedEventHandler ConnectionChanged
        {
            add { this.AddHandler(SqlConnectionControl.ConnectionChangedEvent, value); }
            remove { this.RemoveHandler(SqlConnectionControl.ConnectionChangedEvent, value); }
        }

        /// <summary>
        /// Dirty flag set by the callbacks of SqlServerAddress, UserName, Password and
        /// CurrentAuthenticationType. ComboBox_GotFocus reads it to decide whether the database
        /// list must be reloaded, then clears it. Changing DbName does not set it, and
        /// _Refresh_Click does not clear it.
        /// </summary>
        private bool SomethingHasChanged { get; set; }

        /// <summary>
        /// Name typed for a database to create. _NewDb_Click reads it, requires it to be non-blank,
        /// and selects it after creation.
        /// </summary>
        public static readonly DependencyProperty NewDatabaseNameProperty = DependencyProperty.Register(
          "NewDatabaseName",
          typeof(string),
          typeof(SqlConnectionControl),
          new PropertyMetadata(null));

        public string NewDatabaseName
        {
            get { return (string)GetValue(SqlConnectionControl.NewDatabaseNameProperty); }
            set { SetValue(SqlConnectionControl.NewDatabaseNameProperty, value); }
        }

        /// <summary>
        /// When true, RefreshList puts the "&lt;create new&gt;" placeholder at the top of the
        /// database list. ComboBox_SelectionChanged also requires it before showing the creation
        /// controls.
        /// </summary>
        public static readonly DependencyProperty AllowCreateNewProperty = DependencyProperty.Register(
          "AllowCreateNew",
          typeof(bool),
          typeof(SqlConnectionControl),
          new PropertyMetadata(true));

        public bool AllowCreateNew
        {
            get { return (bool)GetValue(SqlConnectionControl.AllowCreateNewProperty); }
            set { SetValue(SqlConnectionControl.AllowCreateNewProperty, value); }
        }

        /// <summary>
        /// Set by ComboBox_SelectionChanged: true only when the selected DbName is the create-new
        /// placeholder and AllowCreateNew holds.
        /// </summary>
        public static readonly DependencyProperty CreateDBControlsVisibleProperty = DependencyProperty.Register(
          "CreateDBControlsVisible",
          typeof(bool),
          typeof(SqlConnectionControl),
          new PropertyMetadata(false));

        public bool CreateDBControlsVisible
        {
            get { return (bool)GetValue(SqlConnectionControl.CreateDBControlsVisibleProperty); }
            set { SetValue(SqlConnectionControl.CreateDBControlsVisibleProperty, value); }
        }

        public static readonly DependencyProperty CurrentAuthenticationTypeProperty = DependencyProperty.Register(
         "CurrentAuthenticationType",
         typeof(SqlAuthenticationMode),
         typeof(SqlConnectionControl),
         new PropertyMetadata(null, SetSomethingHasChanged));

        /// <summary>
        /// Only its Value is read here. Value 0 selects the User Id/Password string format, and any
        /// other value produces a Trusted_Connection string. Value 1 is the mode that lets checks
        /// run without a user name.
        /// </summary>
        public SqlAuthenticationMode CurrentAuthenticationType
        {
            get { return (SqlAuthenticationMode)GetValue(SqlConnectionControl.CurrentAuthenticationTypeProperty); }
            set { SetValue(SqlConnectionControl.CurrentAuthenticationTypeProperty, value); }
        }

        public static readonly DependencyProperty AvailableAuthTypeProperty = DependencyProperty.Register(
         "AvailableAuthType",
         typeof(ObservableCollection<SqlAuthenticationMode>),
         typeof(SqlConnectionControl),
         new PropertyMetadata(new ObservableCollection<SqlAuthenticationMode>()));

        /// <summary>
        /// The constructor replaces the default with SqlAuthenticationMode.GetList(). The Single()
        /// lookups on Value 0 and 1 throw unless exactly one entry has that value.
        /// </summary>
        public ObservableCollection<SqlAuthenticationMode> AvailableAuthType
        {
            get { return (ObservableCollection<SqlAuthenticationMode>)GetValue(SqlConnectionControl.AvailableAuthTypeProperty); }
            set { SetValue(SqlConnectionControl.AvailableAuthTypeProperty, value); }
        }

        public static readonly DependencyProperty SqlServerAddressProperty = DependencyProperty.Register(
         "SqlServerAddress",
         typeof(string),
         typeof(SqlConnectionControl),
         new PropertyMetadata(null, SetSomethingHasChanged));

        public string SqlServerAddress
        {
            get { return (string)GetValue(SqlConnectionControl.SqlServerAddressProperty); }
            set { SetValue(SqlConnectionControl.SqlServerAddressProperty, value); }
        }

        /// <summary>
        /// Shared change callback for the connection fields. It marks the control dirty and raises
        /// ConnectionChanged, subject to the suppression flag.
        /// </summary>
        private static void SetSomethingHasChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            SqlConnectionControl c = o as SqlConnectionControl;
            if (c != null)
            {
                c.SomethingHasChanged = true;
                c.RaiseSomethingHasChanged();
            }
        }

        private void RaiseSomethingHasChanged()
        {
            if (!_AvoidChangeEvent)
                this.RaiseEvent(new RoutedEventArgs(SqlConnectionControl.ConnectionChangedEvent, this));
        }

        public static readonly DependencyProperty UserNameProperty = DependencyProperty.Register(
         "UserName",
         typeof(string),
         typeof(SqlConnectionControl),
         new PropertyMetadata(null, SetSomethingHasChanged));

        public string UserName
        {
            get { return (string)GetValue(SqlConnectionControl.UserNameProperty); }
            set { SetValue(SqlConnectionControl.UserNameProperty, value); }
        }

        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(
         "Password",
         typeof(string),
         typeof(SqlConnectionControl),
         new PropertyMetadata(null, SetSomethingHasChanged));

        public string Password
        {
            get { return (string)GetValue(SqlConnectionControl.PasswordProperty); }
            set { SetValue(SqlConnectionControl.PasswordProperty, value); }
        }

        public static readonly DependencyProperty AvailableDatabaseProperty = DependencyProperty.Register(
          "AvailableDatabase",
          typeof(ObservableCollection<string>),
          typeof(SqlConnectionControl),
          new PropertyMetadata(new ObservableCollection<string>()));

        /// <summary>
        /// The default collection in the metadata is one instance shared by every control that has
        /// not assigned its own. RefreshList always assigns a new collection rather than editing
        /// this one.
        /// </summary>
        public ObservableCollection<string> AvailableDatabase
        {
            get { return (ObservableCollection<string>)GetValue(SqlConnectionControl.AvailableDatabaseProperty); }
            set { SetValue(SqlConnectionControl.AvailableDatabaseProperty, value); }
        }

        public static readonly DependencyProperty DbNameProperty = DependencyProperty.Register(
          "DbName",
          typeof(string),
          typeof(SqlConnectionControl),
          new PropertyMetadata(null, DbNameChanged));

        public string DbName
        {
            get { return (string)GetValue(SqlConnectionControl.DbNameProperty); }
            set { SetValue(SqlConnectionControl.DbNameProperty, value); }
        }

        /// <summary>
        /// A blank name or one starting with "&lt;" (the create-new placeholder from RefreshList)
        /// marks the connection as not OK without contacting the server. Any other name runs
        /// ConnectionOk, which blocks for up to two seconds. ConnectionChanged is raised either
        /// way.
        /// </summary>
        static private void DbNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            string value = (string)e.NewValue;
            if (string.IsNullOrWhiteSpace(value) || value.StartsWith("<"))
                (d as SqlConnectionControl).ConnectionStringOk = false;
            else
                (d as SqlConnectionControl).ConnectionOk();

            (d as SqlConnectionControl).RaiseSomethingHasChanged();
        }

        /// <summary>
        /// With Value 0, server "srv", database "db", user "u" and password "p", the getter returns
        /// "Server=srv;Database=db;User Id=u;Password=p;". Any other Value yields
        /// "Server=srv;Database=db;Trusted_Connection=True;".
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (CurrentAuthenticationType.Value == 0)
                    return String.Format("Server={0};Database={1};User Id={2};Password={3};", SqlServerAddress, DbName, UserName, Password);
                return String.Format("Server={0};Database={1};Trusted_Connection=True;", SqlServerAddress, DbName);
            }
            set
            {
                // Suppresses the per-field ConnectionChanged events fired by the assignments
                // below. One event is raised after all fields are set.
                _AvoidChangeEvent = true;
                if (!String.IsNullOrEmpty(value))
                {
                    // Entries are split on ';' and then on '='. Only entries that give exactly two
                    // pieces are used. For instance, "Password=a=b" gives three pieces and is
                    // skipped. Keys are trimmed and lower-cased, but values are kept as written.
                    string[] part = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    string server = null;
                    string database = null;
                    string user = null;
                    string pwd = null;
                    // Value 0 is the default, so a string without Trusted_Connection, or with any
                    // value other than "true", ends up in User Id/Password mode.
                    CurrentAuthenticationType = AvailableAuthType.Where(x => x.Value == 0).Single();
                    foreach (string s in part)
                    {
                        string[] elem = s.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                        if (elem.Length == 2)
                        {
                            switch (elem[0].Trim().ToLower())
                            {
                                case "trusted_connection":
                                    if (elem[1].Trim().ToLower() == "true")
                                        CurrentAuthenticationType = AvailableAuthType.Where(x => x.Value == 1).Single();
                                    else
                                        CurrentAuthenticationType = AvailableAuthType.Where(x => x.Value == 0).Single();
                                    break;
                                case "server":
                                    server = elem[1];
                                    break;
                                case "database":
                                    database = elem[1];
                                    break;
                                case "user id":
                                    user = elem[1];
                                    break;
                                case "password":
                                    pwd = elem[1];
                                    break;
                            }
                        }
                    }
                    // Keys absent from the string leave their local as null, so these assignments
                    // clear any earlier server, user or password.
                    SqlServerAddress = server;
                    UserName = user;
                    Password = pwd;

                    // The list is reloaded after the credentials are set because RefreshList
                    // connects with them. It runs before DbName so the list already holds the
                    // databases when the name is selected.
                    RefreshList();
                    DbName = database;
                }
                // Runs even for an empty or null value, so ConnectionStringOk and
                // ConnectionStatusChanged reflect whatever fields remain.
                ConnectionOk();
                _AvoidChangeEvent = false;
                RaiseSomethingHasChanged();
            }
        }

        public static readonly DependencyProperty ConnectionStringOkProperty = DependencyProperty.Register(
          "ConnectionStringOk",
          typeof(bool),
          typeof(SqlConnectionControl),
          new PropertyMetadata(false));

        public bool ConnectionStringOk
        {
            get { return (bool)GetValue(SqlConnectionControl.ConnectionStringOkProperty); }
            set { SetValue(SqlConnectionControl.ConnectionStringOkProperty, value); }
        }
        #endregion Dependency Properties

        /// <summary>
        /// Points at the master database so the server can be reached and queried even when no
        /// database is chosen yet. RefreshList and _NewDb_Click use it for their real work, with
        /// the default connection timeout.
        /// </summary>
        protected string MasterConnectionString
        {
            get
            {
                if (CurrentAuthenticationType.Value == 0)
                    return String.Format("Server={0};Database={1};User Id={2};Password={3};", SqlServerAddress, "master", UserName, Password);
                return String.Format("Server={0};Database={1};Trusted_Connection=True;", SqlServerAddress, "master");
            }
        }

        /// <summary>
        /// Same as MasterConnectionString with a two-second connect timeout, so
        /// ConnectionToMasterOk fails fast on an unreachable server.
        /// </summary>
        protected string MasterConnectionStringFastTimeout
        {
            get
            {
                if (CurrentAuthenticationType.Value == 0)
                    return String.Format("Server={0};Database={1};User Id={2};Password={3};Connection Timeout=2", SqlServerAddress, "master", UserName, Password);
                return String.Format("Server={0};Database={1};Trusted_Connection=True;Connection Timeout=2", SqlServerAddress, "master");
            }
        }

        /// <summary>
        /// The two-second variant of ConnectionString, used by ConnectionOk for quick probes of the
        /// chosen database.
        /// </summary>
        protected string ConnectionStringFastTimeout
        {
            get
            {
                if (CurrentAuthenticationType.Value == 0)
                    return String.Format("Server={0};Database={1};User Id={2};Password={3};Connection Timeout=2", SqlServerAddress, DbName, UserName, Password);
                return String.Format("Server={0};Database={1};Trusted_Connection=True;Connection Timeout=2", SqlServerAddress, DbName);

            }
        }

        /// <summary>
        /// An attempt is made only when DbName is set and either a user name is given or the mode
        /// is Value 1. Otherwise the result is false without contacting the server. Any exception
        /// from Open counts as failure. The result is stored in ConnectionStringOk and returned,
        /// and ConnectionStatusChanged is raised in every case.
        /// </summary>
        public bool ConnectionOk()
        {
            bool ok = false;
            if ((!string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(DbName)) ||
                (CurrentAuthenticationType.Value == 1 && !string.IsNullOrEmpty(DbName)))
            {
                using (SqlConnection conn = new SqlConnection(ConnectionStringFastTimeout))
                {
                    try
                    {
                        conn.Open();
                        ok = true;
                    }
                    catch
                    {
                        ok = false;
                    }
                    finally
                    {
                        if (conn.State == ConnectionState.Open)
                            conn.Close();
                    }
                }
            }
            ConnectionStringOk = ok;
            this.RaiseEvent(new RoutedEventArgs(SqlConnectionControl.ConnectionStatusChangedEvent, this));
            return ok;
        }

        /// <summary>
        /// Probes the server through master with the two-second timeout. It needs a user name or
        /// Value 1, and no database is required. It returns false on any exception and sets no
        /// properties or events.
        /// </summary>
        protected bool ConnectionToMasterOk()
        {
            bool ok = false;
            if (!string.IsNullOrEmpty(UserName) || CurrentAuthenticationType.Value == 1)
            {
                using (SqlConnection conn = new SqlConnection(MasterConnectionStringFastTimeout))
                {
                    try
                    {
                        conn.Open();
                        ok = true;
                    }
                    catch
                    {
                        ok = false;
                    }
                    finally
                    {
                        if (conn.State == ConnectionState.Open)
                            conn.Close();
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// While true, RaiseSomethingHasChanged does nothing. The ConnectionString setter sets it
        /// around its field assignments, and the SomethingHasChanged flag is still set during that
        /// time.
        /// </summary>
        bool _AvoidChangeEvent = false;
        /// <summary>
        /// When master cannot be reached, the list is left as it was. Otherwise the database names
        /// are read, NULL names are skipped, and the placeholder is optionally prepended. The
        /// result replaces AvailableDatabase. Exceptions from the query are not caught here; the
        /// focus and Refresh handlers catch them and show a dialog.
        /// </summary>
        protected void RefreshList()
        {
            if (ConnectionToMasterOk())
            {
                using (SqlConnection conn = new SqlConnection(MasterConnectionString))
                {
                    try
                    {
                        conn.Open();

                        // Names come back in ascending order. With AllowCreateNew the placeholder
                        // is inserted at index 0, so it always sits first.
                        using (SqlCommand cmd = new SqlCommand("Select Name From SysDatabases Order By Name", conn))
                        {
                            cmd.CommandTimeout = 120;
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                ObservableCollection<string> temp = new ObservableCollection<string>();
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                        temp.Add(reader.GetString(0));
                                }
                                reader.Close();
                                if (AllowCreateNew)
                                    temp.Insert(0, "<" + Localization.SqlConnectionControl.CreateNewDatabase + ">");
                                AvailableDatabase = temp;
                            }
                        }
                    }
                    finally
                    {
                        if (conn.State == ConnectionState.Open)
                            conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run before the properties are set. Setting
        /// CurrentAuthenticationType fires the change callback, so the control starts out dirty and
        /// ConnectionChanged is raised during construction.
        /// </summary>
        public SqlConnectionControl()
        {
            InitializeComponent();
            AvailableAuthType = SqlAuthenticationMode.GetList();
            CurrentAuthenticationType = AvailableAuthType.Where(x => x.Value == 0).Single();
        }

        /// <summary>
        /// Reloads the list only if a connection field changed since the last reload. This avoids
        /// querying the server every time the combo box is focused.
        /// </summary>
        private void ComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SomethingHasChanged)
                {
                    // DbName is saved and then assigned back after the reload, so the chosen name
                    // is kept when AvailableDatabase is replaced. Reassigning it runs
                    // DbNameChanged, which retests the connection.
                    string current = DbName;
                    RefreshList();
                    DbName = current;
                    SomethingHasChanged = false;
                }
            }

            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex);
            }
        }

        /// <summary>
        /// Same reload as on focus, but unconditional. It leaves SomethingHasChanged as it is, so
        /// the next focus may reload again.
        /// </summary>
        private void _Refresh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string current = DbName;
                RefreshList();
                DbName = current;
            }
            catch (Exception ex)
            {
                DisplayExceptionWindow.ShowDialog(this, ex);
            }
        }

        /// <summary>
        /// Runs the two-second check and reports the result in a message box. ConnectionOk also
        /// updates ConnectionStringOk and raises ConnectionStatusChanged.
        /// </summary>
        private void _CheckConnection_Click(object sender, RoutedEventArgs e)
        {
            if (ConnectionOk())
                MessageBox.Show(Localization.SqlConnectionControl.ConnectionOkDescr, Localization.SqlConnectionControl.ConnectionOk, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            else
                MessageBox.Show(Localization.SqlConnectionControl.ConnectionKoDescr, Localization.SqlConnectionControl.ConnectionKo, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Order: a non-blank name is required, then master must be reachable, then the user must
        /// confirm. Only then is CREATE DATABASE run. Each failed step shows its own message, and a
        /// declined confirmation does nothing.
        /// </summary>
        private void _NewDb_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(NewDatabaseName))
            {
                if (ConnectionToMasterOk())
                {
                    if (MessageBox.Show(string.Format(Localization.SqlConnectionControl.CreateNewDatabaseConfirm,
                        NewDatabaseName), Localization.SqlConnectionControl.CreateNewDatabase, MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                        MessageBoxResult.Yes)
                    {
                        using (SqlConnection conn = new SqlConnection(MasterConnectionString))
                        {
                            try
                            {
                                conn.Open();
                                // The name is wrapped in brackets with each ']' doubled, so "a]b"
                                // becomes "[a]]b]".
                                string sql = "Create Database [" + NewDatabaseName.Replace("]", "]]") + "]";
                                using (SqlCommand cmd = new SqlCommand(sql, conn))
                                {
                                    cmd.CommandTimeout = 120;
                                    cmd.ExecuteNonQuery();
                                    // After creation the list is reloaded so the new name is
                                    // present, and then it is selected. The DbName change retests
                                    // the connection against the new database.
                                    RefreshList();
                                    DbName = NewDatabaseName;
                                }
                            }
                            catch (Exception ex)
                            {
                                DisplayExceptionWindow.ShowDialog(this, ex);
                            }
                            finally
                            {
                                if (conn.State == ConnectionState.Open)
                                    conn.Close();
                            }
                        }
                    }
                }
                else
                    MessageBox.Show(Localization.SqlConnectionControl.ConnectionToServerFailed, Localization.SqlConnectionControl.ConnectionKo, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
                MessageBox.Show(Localization.SqlConnectionControl.InsertNewDatabaseName, Localization.SqlConnectionControl.GenericError, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Mirrors DbNameChanged for user selections. The creation controls are shown only for the
        /// exact placeholder text. For example, with AllowCreateNew false, a "&lt;...&gt;" entry
        /// still hides them and marks the connection not OK.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(DbName) && AllowCreateNew && DbName == "<" + Localization.SqlConnectionControl.CreateNewDatabase+">")
                CreateDBControlsVisible = true;
            else
                CreateDBControlsVisible = false;

            // The same test as DbNameChanged: a blank name or the placeholder skips the server
            // probe, and any real name costs up to a two-second connection attempt.
            if (string.IsNullOrWhiteSpace(DbName) || DbName.StartsWith("<"))
                ConnectionStringOk = false;
            else
                ConnectionOk();
        }
    }
}
