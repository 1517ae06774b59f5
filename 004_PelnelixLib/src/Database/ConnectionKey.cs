/*
 * Stores one database connection setting in an XML file and loads it back. The constructor reads
 * the file at the given path into a DataSet and copies the rows of its DB table into the fields.
 * WriteSet builds a new three-table DataSet from those fields and writes it out with its schema.
 * The connection string is kept in stored form, which means it has been passed through
 * SecurityManager.EncryptString when EncryptConnKey is set, and the ConnectionString property
 * converts it on every get and set. InitSqlKey builds a SQL Server string, GetSQLServerParameters
 * splits one back into its parts, and TestConnection opens a real connection only for the SQL
 * type.
 */
using System;
using System.Data;
using System.IO;
using Pelnelix.Lib.Security;

namespace Pelnelix.Lib.Database
{
    public class ConnectionKey
    {
        #region members
        private const string DSName = "ConnecionKey";
        private const string DTSettingsName = "Settings";
        private const string DTSettings_FieldName = "Name";
        private const string DTSettings_FieldValue = "Value";
        private const string DTXMLSettingsName = "XML";
        private const string DTXMLSettings_FieldName = "Name";
        private const string DTXMLSettings_FieldValue = "Value";
        /// <summary>
        /// Name of the only table whose rows ReadXmlConfig reads back into fields; SetDataSet
        /// writes all four DB* entries below into it.
        /// </summary>
        private const string DTDBSettingsName = "DB";
        private const string DTDBSettings_FieldName = "Name";
        private const string DTDBSettings_FieldValue = "Value";
        private const string DBDataSourceType = "DataSourceType";
        private const string DBInvariantName = "InvariantName";
        private const string DBConnectionString = "ConnectionString";
        private const string DBEncryptConnKey = "EncryptConnKey";

        /// <summary>
        /// Keys that GetConnectionStringParameter can look up; GetConnectionStringParameterName
        /// maps each one to the key text used inside the connection string.
        /// </summary>
        private enum ConnectionStringParameters
        {
            Provider, DataSource, InitialCatalog, UserID, Password
        }

        /// <summary>
        /// Reused across calls: ReadXmlConfig resets it, and InitDataSet replaces it before each
        /// write.
        /// </summary>
        private DataSet DS;
        private string fullPath;

        private string _invariantName;
        /// <summary>
        /// Holds the string in stored form, so it is the SecurityManager.EncryptString output
        /// whenever _encryptConnKey is true; SetDataSet writes this field as it is, so the file
        /// holds that same form.
        /// </summary>
        private string _connectionString;
        private bool _encryptConnKey;
        #endregion

        #region properties
        /// <summary>
        /// Callers always see and supply plain text; the conversion depends on EncryptConnKey at
        /// the moment of the call.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (EncryptConnKey)
                    return SecurityManager.DecryptString(_connectionString);
                else
                    return _connectionString;
            }
            set
            {
                if (EncryptConnKey)
                    _connectionString = SecurityManager.EncryptString(value);
                else
                    _connectionString = value;
            }
        }
        public TypeDBConnectionKey DataSourceType { get; set; }
        /// <summary>
        /// Changing the flag converts the stored string in place so that it stays consistent with
        /// the new setting. Setting the same value again does nothing, which keeps an already
        /// encrypted string from being encrypted twice.
        /// </summary>
        public bool EncryptConnKey
        {
            get { return _encryptConnKey; }
            set
            {
                if (value != _encryptConnKey)
                {
                    if (value == true)
                        _connectionString = SecurityManager.EncryptString(_connectionString);
                    else
                        _connectionString = SecurityManager.DecryptString(_connectionString);
                    _encryptConnKey = value;
                }
            }
        }
        /// <summary>
        /// Known source types return a fixed provider name and ignore any value that was set; only
        /// UNKNOWN returns the stored _invariantName.
        /// </summary>
        public string InvariantName
        {
            get
            {
                switch (this.DataSourceType)
                {
                    case TypeDBConnectionKey.SQL:
                        {
                            return "System.Data.SqlClient";
                        }
                    case TypeDBConnectionKey.ORACLE:
                        {
                            return "System.Data.OracleClient";
                        }
                    case TypeDBConnectionKey.ACCESS:
                        {
                            return "System.Data.Odbc";
                        }
                    case TypeDBConnectionKey.DB2:
                        {
                            return "IBM.Data.DB2";
                        }
                    default:
                        {
                            return _invariantName;
                        }
                }
            }
            set { _invariantName = value; }
        }
        #endregion

        /// <summary>
        /// Loads the file straight away, so the properties reflect the file, or the empty defaults
        /// if there is no file, before the caller touches them.
        /// </summary>
        public ConnectionKey(string fullPathxml)
        {
            fullPath = fullPathxml;
            ReadXmlConfig();
        }

        #region methods
        /// <summary>
        /// Writes nothing while ConnectionString is null. Each call rebuilds the whole DataSet, so
        /// the file is replaced with the current values rather than merged with the old ones.
        /// </summary>
        public void WriteSet()
        {
            if (this.ConnectionString != null)
            {
                InitDataSet();
                SetDataSet();
                DS.WriteXml(fullPath, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// Sets ConnectionString through the property, so the string is stored encrypted when
        /// EncryptConnKey is already true. The parts are joined as-is in the key order that
        /// GetSQLServerParameters reads back.
        /// </summary>
        public void InitSqlKey(string serverInstance, string initialCatalog, string userName, string password)
        {
            this.ConnectionString = @"Data Source=" + serverInstance + ";Initial Catalog=" + initialCatalog + ";User ID=" + userName + ";Password=" + password;
            this.DataSourceType = TypeDBConnectionKey.SQL;
        }

        /// <summary>
        /// Any key missing from the connection string comes back as an empty string. For example,
        /// "Data Source=srv;Initial Catalog=db;User ID=u;Password=p" gives "srv", "db", "u" and
        /// "p".
        /// </summary>
        public void GetSQLServerParameters(out string instanceName, out string initialCatalog, out string userName, out string password)
        {
            instanceName = string.Empty;
            initialCatalog = string.Empty;
            userName = string.Empty;
            password = string.Empty;

            instanceName = GetConnectionStringParameter(ConnectionKey.ConnectionStringParameters.DataSource);
            initialCatalog = GetConnectionStringParameter(ConnectionKey.ConnectionStringParameters.InitialCatalog);
            userName = GetConnectionStringParameter(ConnectionKey.ConnectionStringParameters.UserID);
            password = GetConnectionStringParameter(ConnectionKey.ConnectionStringParameters.Password);
        }

        /// <summary>
        /// Returns true only when a SQL connection opens. Any exception from Open is swallowed and
        /// yields false, and the ORACLE, ACCESS, DB2 and UNKNOWN types always return false without
        /// trying.
        /// </summary>
        public bool TestConnection()
        {
            var result = false;
            switch (DataSourceType)
            {
                case TypeDBConnectionKey.SQL:
                    {
                        var connection = new System.Data.SqlClient.SqlConnection(this.ConnectionString);
                        try
                        {
                            connection.Open();
                            result = true;
                        }
                        catch { }
                        finally
                        {
                            // Closes only a connection that actually reached the Open state.
                            if (connection != null && connection.State == ConnectionState.Open)
                                connection.Close();
                        }
                        break;
                    }
                case TypeDBConnectionKey.ORACLE:
                    break;
                case TypeDBConnectionKey.ACCESS:
                    break;
                case TypeDBConnectionKey.DB2:
                    break;
            }
            return result;
        }

        #region helper
        /// <summary>
        /// Splits the decrypted string on ';' and picks every segment whose upper-cased text
        /// contains the upper-cased key name. The value is the text after the segment's first '='.
        /// If several segments match, the last one wins. A matching segment with no '=' gives
        /// IndexOf -1, and Substring(0) then returns the whole segment.
        /// </summary>
        private string GetConnectionStringParameter(ConnectionKey.ConnectionStringParameters parameter)
        {
            var result = string.Empty;
            var connectionStringParameters = this.ConnectionString.Split(';');

            string paramName = GetConnectionStringParameterName(parameter).ToUpper();
            foreach (var csp in connectionStringParameters)
            {
                string sUpper = csp.ToUpper();
                if (sUpper.Contains(paramName))
                {
                    var indexOfEquals = sUpper.IndexOf("=");
                    if (csp.Length > indexOfEquals)
                        result = csp.Substring(indexOfEquals + 1);
                }
            }

            return result;
        }

        private string GetConnectionStringParameterName(ConnectionKey.ConnectionStringParameters parameter)
        {
            var result = string.Empty;
            switch (parameter)
            {
                case ConnectionKey.ConnectionStringParameters.Provider:
                    result = "Provider";
                    break;
                case ConnectionKey.ConnectionStringParameters.DataSource:
                    result = "Data Source";
                    break;
                case ConnectionKey.ConnectionStringParameters.InitialCatalog:
                    result = "Initial Catalog";
                    break;
                case ConnectionKey.ConnectionStringParameters.UserID:
                    result = "User ID";
                    break;
                case ConnectionKey.ConnectionStringParameters.Password:
                    result = "Password";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Creates the Settings, XML and DB tables, each with Name and Value columns and a unique
        /// constraint on Name, so adding a second row with the same Name throws. Each constraint is
        /// renamed to Constraint1, which is allowed because constraint names only need to be unique
        /// within one table.
        /// </summary>
        private void InitDataSet()
        {
            DS = new DataSet();
            DS.DataSetName = ConnectionKey.DSName;

            var table = new DataTable();
            table.TableName = ConnectionKey.DTSettingsName;
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(string));
            var uniqueConstraint = new UniqueConstraint("Constraint1", table.Columns["Name"]);
            table.Constraints.Add(uniqueConstraint);
            DS.Tables.Add(table);

            table = new DataTable();
            table.TableName = ConnectionKey.DTXMLSettingsName;
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(string));
            uniqueConstraint = new UniqueConstraint("XML_Constraint1", table.Columns["Name"]);
            uniqueConstraint.ConstraintName = "Constraint1";
            table.Constraints.Add(uniqueConstraint);
            DS.Tables.Add(table);

            table = new DataTable();
            table.TableName = ConnectionKey.DTDBSettingsName;
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(string));
            uniqueConstraint = new UniqueConstraint("DB_Constraint1", table.Columns["Name"]);
            uniqueConstraint.ConstraintName = "Constraint1";
            table.Constraints.Add(uniqueConstraint);
            DS.Tables.Add(table);
        }

        /// <summary>
        /// Settings records that the key type is DB. EncryptConnKey is written as 0 or 1, which
        /// ReadXmlConfig reads back. InvariantName is written through its getter, so a known type
        /// writes its fixed provider name.
        /// </summary>
        private void SetDataSet()
        {
            DS.Clear();
            DS.Tables[ConnectionKey.DTSettingsName].Rows.Add(new object[] { "KeyType", ConnectionKey.DTDBSettingsName });
            DS.Tables[ConnectionKey.DTDBSettingsName].Rows.Add(new object[] { ConnectionKey.DBEncryptConnKey, Convert.ToInt32(this._encryptConnKey) });
            DS.Tables[ConnectionKey.DTDBSettingsName].Rows.Add(new object[] { ConnectionKey.DBInvariantName, this.InvariantName });
            DS.Tables[ConnectionKey.DTDBSettingsName].Rows.Add(new object[] { ConnectionKey.DBDataSourceType, this.DataSourceType.ToString() });
            DS.Tables[ConnectionKey.DTDBSettingsName].Rows.Add(new object[] { ConnectionKey.DBConnectionString, _connectionString });
        }

        /// <summary>
        /// Starts from an empty DataSet each time, so tables from an earlier read do not mix with
        /// the new file.
        /// </summary>
        private void ReadXmlConfig()
        {
            if (this.DS != null)
                DS.Reset();
            else
                DS = new DataSet();

            if (System.IO.File.Exists(fullPath))
            {
                DS.ReadXml(fullPath);

                var dtDBSettings = this.DS.Tables[ConnectionKey.DTDBSettingsName];
                // The DB rows can come in any order. The encryption flag and the connection string
                // are assigned to fields, not properties, so no conversion runs while reading and
                // the stored form is kept exactly as written.
                foreach (DataRow r in dtDBSettings.Rows)
                {
                    string paramName = r[ConnectionKey.DTDBSettings_FieldName].ToString();
                    switch (paramName)
                    {
                        case ConnectionKey.DBDataSourceType:
                            // Enum.Parse throws when the stored text is not the name of a
                            // TypeDBConnectionKey member.
                            this.DataSourceType = (TypeDBConnectionKey)Enum.Parse(typeof(TypeDBConnectionKey), r[ConnectionKey.DTDBSettings_FieldValue].ToString());
                            break;
                        case ConnectionKey.DBInvariantName:
                            this.InvariantName = r[ConnectionKey.DTDBSettings_FieldValue].ToString();
                            break;
                        case ConnectionKey.DBConnectionString:
                            this._connectionString = r[ConnectionKey.DTDBSettings_FieldValue].ToString();
                            break;
                        case ConnectionKey.DBEncryptConnKey:
                            // Only the exact text "0" turns encryption off; any other value, such
                            // as "1", turns it on.
                            if (r[ConnectionKey.DTDBSettings_FieldValue].ToString() == "0")
                                _encryptConnKey = false;
                            else
                                _encryptConnKey = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // With no file the key starts unencrypted and empty, with type UNKNOWN, so
                // InvariantName returns the empty _invariantName.
                _encryptConnKey = false;
                _connectionString = string.Empty;
                _invariantName = string.Empty;
                this.DataSourceType = TypeDBConnectionKey.UNKNOWN;
            }
        }
        #endregion
        #endregion
    }

}

namespace Pelnelix.Lib.Database
{
    /// <summary>
    /// Kind of data source of a connection key
    /// </summary>
    public enum TypeDBConnectionKey
    {
        /// <summary>
        /// Given when no configuration file exists; it is the only value for which InvariantName
        /// returns the name that was set.
        /// </summary>
        UNKNOWN,
        SQL,
        ORACLE,
        ACCESS,
        DB2
    }
}
