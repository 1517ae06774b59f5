/*
 * Copies the rows of an in-memory DataTable into a database table through ADO.NET provider
 * factories, inserting new rows and updating rows that match on search-key columns. Export
 * validates the settings and passes a connection to InnerExport. InnerExport loads the target
 * table, then MakeFieldMapping pairs each source column with a target column. It then obtains
 * insert, update and delete commands from the command builder, or builds them by hand when the
 * builder refuses. InsertRows applies the source rows to the loaded table, and one adapter update
 * writes the changes back. MakeFieldMapping fills the shared mapping lists, so it must run before
 * InsertRows, FillRow and GetWhereCondition on each export.
 */
namespace Pelnelix.Lib.Database
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Data.Linq;
  using System.Globalization;
  using System.Linq;
  using System.Text;

  using Pelnelix.Lib.BaseClasses;
  using Pelnelix.Lib.Resources;

  #region Exporting Data

  /// <summary>
  /// Perform a mapped data export on database with multiple RDBMS support. Supported providers:<br/>
  /// <pre><ul>
  /// <li>Microsoft SQL Server</li>
  /// <li>Microsoft SQL Server Compact</li>
  /// <li>Microsoft Access</li>
  /// <li>Firebird</li>
  /// <li>Oracle</li>
  /// <li>MySql</li>
  /// <li>SQLite</li>
  /// <li>Npgsql (PostgreSql)</li>
  /// </ul></pre>
  /// Supports three behaviours of fields matching:<br/>
  /// <pre>
  /// <ul><li>No FieldMappings: source and dest column match performed by name only (case insensitive)</li>
  /// <li>FieldMappings specified but ElaboratesNotMappedFields == false: only mapped columns with matching is version will be processed.
  ///     Unmapped dest columns are DEFAULTED or NULLED.</li>
  ///     Useful if you want to load only a subset of source fields.
  /// <li>FieldMappings specified and ElaboratesNotMappedFields == true: after having elaborated mapped fields, unmapped dest columns will
  ///     be matched by name only (case insensitive). If a column cannot be matched it will be DEFAULTED or NULLED.
  ///     Useful if you want to perform a mapped load on most of columns.</li>
  /// </ul>
  /// </pre>
  /// 
  /// <example>
  /// <code lang="CS">
  /// 
  /// <see cref="Database.Import.DBTableImporter"/> importer = new Database.Import.DBTableImporter(
  ///   SQLiteFactory.ProviderName, 
  ///   "data source=" + FileBackup,
  ///   "MyTableHistory");
  /// 
  ///   Database.Export.DBTableExporter exporter = new Database.Export.DBTableExporter(
  ///     SqlClientFactory.ProviderName,
  ///     "Users ID=admin;pwd=passwd;Data Source=MSSQL2005;Initial Catalog=MyDb",
  ///     "MyTable");
  /// 
  ///   exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo("serialNo", "Id"));
  ///   exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo(2, "LastName"));
  ///   exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo("FirstName", true));
  /// 
  ///   exporter.ElaboratesNotMappedFields = true;
  /// 
  ///   exporter.Export(importer.DataTable);
  /// 
  /// </code>
  /// </example>
  /// 
  /// </summary>
  public class DBTableExporter : FieldMapping
  {

    #region Constructors

    /// <summary>
    /// Creates the two mapping lists up front; MakeFieldMapping only clears and refills them, so
    /// they must be non-null before any export.
    /// </summary>
    public DBTableExporter()
      : base()
    {
      this.UsedFieldMappingInternal = new List<FieldMappingInfo>();
      this.SearchKeyFieldMapping = new List<FieldMappingInfo>();
    }

    /// <summary>
    /// Sets three of the four values that Export() checks; DataTable must still be assigned before
    /// that overload is called.
    /// </summary>
    public DBTableExporter(string providerName, string connectionString, string tableName)
      : this()
    {
      this.ProviderName = providerName;
      this.ConnectionString = connectionString;
      this.TableName = tableName;
    }

    public DBTableExporter(string providerName, string connectionString, string tableName, DataTable dataTable)
      : this(providerName, connectionString, tableName)
    {
      this.DataTable = dataTable;
    }

    #endregion

    #region Dictionary DbType

    /// <summary>
    /// Maps a target column's CLR type to the DbType given to parameters of the hand-built update
    /// and delete commands. A column whose type is not listed makes the dictionary lookup throw
    /// KeyNotFoundException.
    /// </summary>
    private static Dictionary<Type, DbType> DbTypeMap;
    
    /// <summary>
    /// Static constructor, so the map is filled once before any instance or static member is used.
    /// </summary>
    static DBTableExporter()
    {
      DbTypeMap = new Dictionary<Type, DbType>();
      // number
      DbTypeMap[typeof(byte)] = DbType.Byte;
      DbTypeMap[typeof(sbyte)] = DbType.SByte;
      DbTypeMap[typeof(short)] = DbType.Int16;
      DbTypeMap[typeof(ushort)] = DbType.UInt16;
      DbTypeMap[typeof(int)] = DbType.Int32;
      DbTypeMap[typeof(uint)] = DbType.UInt32;
      DbTypeMap[typeof(long)] = DbType.Int64;
      DbTypeMap[typeof(ulong)] = DbType.UInt64;
      DbTypeMap[typeof(float)] = DbType.Single;
      DbTypeMap[typeof(double)] = DbType.Double;
      DbTypeMap[typeof(decimal)] = DbType.Decimal;
      // boolean
      DbTypeMap[typeof(bool)] = DbType.Boolean;
      // string
      DbTypeMap[typeof(string)] = DbType.String;
      // A single char is sent as a fixed-length string.
      DbTypeMap[typeof(char)] = DbType.StringFixedLength;
      // guid
      DbTypeMap[typeof(Guid)] = DbType.Guid;
      // date/time
      DbTypeMap[typeof(DateTime)] = DbType.DateTime;
      DbTypeMap[typeof(DateTimeOffset)] = DbType.DateTimeOffset;
      // binary
      DbTypeMap[typeof(byte[])] = DbType.Binary;
      // The System.Data.Linq Binary wrapper is sent the same way as a plain byte array.
      DbTypeMap[typeof(Binary)] = DbType.Binary;
      // number nullable
      DbTypeMap[typeof(byte?)] = DbType.Byte;
      DbTypeMap[typeof(sbyte?)] = DbType.SByte;
      DbTypeMap[typeof(short?)] = DbType.Int16;
      DbTypeMap[typeof(ushort?)] = DbType.UInt16;
      DbTypeMap[typeof(int?)] = DbType.Int32;
      DbTypeMap[typeof(uint?)] = DbType.UInt32;
      DbTypeMap[typeof(long?)] = DbType.Int64;
      DbTypeMap[typeof(ulong?)] = DbType.UInt64;
      DbTypeMap[typeof(float?)] = DbType.Single;
      DbTypeMap[typeof(double?)] = DbType.Double;
      DbTypeMap[typeof(decimal?)] = DbType.Decimal;
      // boolean
      DbTypeMap[typeof(bool?)] = DbType.Boolean;
      // string
      DbTypeMap[typeof(char?)] = DbType.StringFixedLength;
      // guid
      DbTypeMap[typeof(Guid?)] = DbType.Guid;
      // date/time
      DbTypeMap[typeof(DateTime?)] = DbType.DateTime;
      DbTypeMap[typeof(DateTimeOffset?)] = DbType.DateTimeOffset;
    }

    #endregion

    #region Properties

    public string ConnectionString { get; set; }

    public string ProviderName { get; set; }

    public string TableName { get; set; }

    public DataTable DataTable { get; set; }

    /// <summary>
    /// When non-empty, the owner is quoted and placed before the table name in the SELECT and in
    /// the hand-built UPDATE, as in [dbo].[Users].
    /// </summary>
    public string TableOwner { get; set; }

    /// <summary>
    /// Read-only view of the mapping built by the most recent export, holding one entry per source
    /// column.
    /// </summary>
    public ReadOnlyCollection<FieldMappingInfo> UsedFieldMapping
    {
      get { return this.UsedFieldMappingInternal.AsReadOnly(); }
    }
    
    /// <summary>
    /// Holds exactly one entry per source column, in source column order, including columns that
    /// are skipped. FillRow reads it by source column position and depends on that alignment.
    /// </summary>
    protected List<FieldMappingInfo> UsedFieldMappingInternal { get; set; }

    /// <summary>
    /// Holds only the processed mappings flagged as search keys. When it is non-empty, InsertRows
    /// looks up existing target rows instead of always inserting.
    /// </summary>
    protected List<FieldMappingInfo> SearchKeyFieldMapping { get; set; }

    #endregion

    #region Export Methods

    /// <summary>
    /// An empty string counts as missing, the same as null, for all three text settings. The new
    /// connection is never opened here; DbDataAdapter.Fill and Update open a closed connection
    /// themselves and close it again.
    /// </summary>
    public void Export()
    {
      if (string.IsNullOrEmpty(this.ProviderName))
        throw new ArgumentNullException("ProviderName");
      if (string.IsNullOrEmpty(this.ConnectionString))
        throw new ArgumentNullException("ConnectionString");
      if (string.IsNullOrEmpty(this.TableName))
        throw new ArgumentNullException("TableName");
      if (this.DataTable == null)
        throw new ArgumentNullException("DataTable");

      // DbProviderFactories throws ArgumentException when the invariant name is not registered.
      DbProviderFactory factory = DbProviderFactories.GetFactory(this.ProviderName);
      using (DbConnection conn = factory.CreateConnection())
      {
        conn.ConnectionString = this.ConnectionString;
        this.InnerExport(factory, conn, null);
      }
    }

    /// <summary>
    /// Uses a caller-owned open connection and transaction, which are left open afterwards. Only
    /// the arguments are checked here; TableName and DataTable are read from the properties.
    /// </summary>
    public void Export(DbProviderFactory factory, DbConnection conn, DbTransaction tran)
    {
      if (factory == null)
        throw new ArgumentNullException("Provider factory");
      if (conn == null)
        throw new ArgumentNullException("Connection");
      if (tran == null)
        throw new ArgumentNullException("Transaction");
      if (conn.State != ConnectionState.Open)
        throw new InvalidOperationException("Connection must be open");

      this.InnerExport(factory, conn, tran);
    }

    /// <summary>
    /// Same as the transactional overload, but the commands run with a null transaction.
    /// </summary>
    public void Export(DbProviderFactory factory, DbConnection conn)
    {
      if (factory == null)
        throw new ArgumentNullException("Provider factory");
      if (conn == null)
        throw new ArgumentNullException("Connection");
      if (conn.State != ConnectionState.Open)
        throw new InvalidOperationException("Connection must be open");

      this.InnerExport(factory, conn, null);
    }

    /// <summary>
    /// The values are stored on the instance before delegating, so later parameterless calls reuse
    /// them.
    /// </summary>
    public void Export(string providerName, string connectionString, string tableName)
    {
      this.ProviderName = providerName;
      this.ConnectionString = connectionString;
      this.TableName = tableName;

      this.Export();
    }

    /// <summary>
    /// DataTable is assigned first so that the null check in Export() sees it.
    /// </summary>
    public void Export(string providerName, string connectionString, string tableName, DataTable dataTable)
    {
      this.DataTable = dataTable;
      this.Export(providerName, connectionString, tableName);
    }

    #endregion

    #region Inner Exports

    /// <summary>
    /// The command, adapter and builder are disposed together at the end of the export. Linking the
    /// builder to the adapter lets it derive the insert, update and delete SQL from the adapter's
    /// SelectCommand.
    /// </summary>
    private void InnerExport(DbProviderFactory factory, DbConnection conn, DbTransaction trans)
    {
      using (DbCommand selectCommand = factory.CreateCommand())
      using (DbDataAdapter adapter = factory.CreateDataAdapter())
      using (DbCommandBuilder builder = factory.CreateCommandBuilder())
      {
        builder.DataAdapter = adapter;

        // With no search key, "WHERE 0 = 1" loads only the columns and no rows, so every source
        // row becomes an insert. With keys, the whole target table is loaded so that matches can
        // be found in memory. For example, owner "dbo", table "Users", quotes "[" and "]" and no
        // keys give "SELECT * FROM [dbo].[Users] WHERE 0 = 1".
        Boolean hasKeyFields = this.FieldsMappingInternal.Any(x => x.IsSearchKey);

        // Delete and Update query
        if (string.IsNullOrEmpty(this.TableOwner))
          selectCommand.CommandText = string.Format("SELECT * FROM {1}{0}{2}" + (hasKeyFields ? "" : " WHERE 0 = 1"), this.TableName, builder.QuotePrefix ?? "", builder.QuoteSuffix ?? "");
        else
          selectCommand.CommandText = string.Format("SELECT * FROM {1}{3}{2}.{1}{0}{2}" + (hasKeyFields ? "" : " WHERE 0 = 1"), this.TableName, builder.QuotePrefix ?? "", builder.QuoteSuffix ?? "", this.TableOwner);
        selectCommand.CommandType = CommandType.Text;
        selectCommand.Connection = conn;
        selectCommand.Transaction = trans;

        // Update the target table using the adapter
        adapter.SelectCommand = selectCommand;
        // The loaded table serves both as the column schema for MakeFieldMapping and as the change
        // set that adapter.Update sends back.
        DataTable targetDatatable = new DataTable(this.TableName);
        adapter.Fill(targetDatatable);

        // Match fields between source DataTable and target DataTable
        this.MakeFieldMapping(targetDatatable);

        // The builder's ConflictOption is saved here and put back once the update command has been
        // obtained.
        adapter.InsertCommand = builder.GetInsertCommand();
        ConflictOption conflictOption = builder.ConflictOption;
        try
        {
          // The command builder throws InvalidOperationException when it cannot generate the
          // statement, for example when the SELECT returns no key column information. The code
          // then falls back to an UPDATE built from the field mapping.
          adapter.UpdateCommand = builder.GetUpdateCommand();
        }
        catch (InvalidOperationException)
        {
          adapter.UpdateCommand = this.MakeUpdateCommand(conn, trans, targetDatatable, builder.QuotePrefix ?? "", builder.QuoteSuffix ?? "");
        }
        builder.ConflictOption = conflictOption;

        try
        {
          adapter.DeleteCommand = builder.GetDeleteCommand();
        }
        catch (InvalidOperationException)
        {
          // Uses the same fallback as the update command: a DELETE built from the mapped key
          // columns.
          adapter.DeleteCommand = this.MakeDeleteCommand(conn, trans, targetDatatable, builder.QuotePrefix ?? "", builder.QuoteSuffix ?? "");
        }

        // Must follow MakeFieldMapping, because filling rows reads both mapping lists.
        this.InsertRows(targetDatatable);

        // An empty filter combined with a row-state filter selects only changed rows. The database
        // round trip is skipped when nothing was added, deleted or modified.
        if (targetDatatable.Select("", "", DataViewRowState.Added | DataViewRowState.Deleted | DataViewRowState.ModifiedCurrent).Length > 0)
        {
          adapter.Update(targetDatatable);
        }
      }

    }

    /// <summary>
    /// Produces "update T set ... where ..." in which the SET list holds every processed non-key
    /// column, bound to current row values. The WHERE clause holds the key columns, bound to
    /// original values. UpdatedRowSource.None stops the adapter from reading anything back into the
    /// row.
    /// </summary>
    private DbCommand MakeUpdateCommand(DbConnection conn, DbTransaction trans, DataTable targetDatatable, string quotePrefix, string quoteSuffix)
    {
      DbCommand up = conn.CreateCommand();
      up.Connection = conn;
      up.Transaction = trans;
      up.UpdatedRowSource = UpdateRowSource.None;

      // build update sql string: i.e.
      // update lgtab set lgtab_codbanca = @lgtab_codbanca, lgtab_nomenazione = @lgtab_nomenazione, lgtab_efoutdefold= @lgtab_efoutdefold, lgtab_timestamp= @lgtab_timestamp, lgtab_utenteagg = @lgtab_utenteagg where (lgtab_codazienda=@lgtab_codazienda) and (lgtab_codnazione=@lgtab_codnazione)
      StringBuilder updateCommandText = new StringBuilder();
      List<DbParameter> updatePars = new List<DbParameter>();

      // Update fields
      updateCommandText.AppendFormat(string.IsNullOrEmpty(this.TableOwner) ? "update {0} set" : "update {1}{3}{2}.{1}{0}{2} set", this.TableName, quotePrefix, quoteSuffix, this.TableOwner);
      string comma = "";
      // Example: processed columns Id (key), Name and Age, with quotes "[" and "]", give "update
      // Users set [Name] = @Name, [Age] = @Age". The comma variable is empty only before the first
      // field.
      foreach (FieldMappingInfo fm in this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed && !x.IsSearchKey).ToList())
      {
        updateCommandText.AppendFormat(comma + " {1}{0}{2} = @{0}", fm.ToFieldName, quotePrefix, quoteSuffix);
        // new comma for next field
        comma = ",";

        DbParameter param = up.CreateParameter();
        param.ParameterName = string.Format("@{0}", fm.ToFieldName);
        param.SourceColumn = fm.ToFieldName;
        DataColumn dc = targetDatatable.Columns[fm.ToFieldName];
        // Each parameter's type comes from the target column's DataType, so an unmapped type stops
        // the command build with KeyNotFoundException.
        param.DbType = DbTypeMap[dc.DataType];
        // A size is set only for string types whose column reports a positive MaxLength; otherwise
        // the provider decides.
        if ((param.DbType == DbType.String || param.DbType == DbType.StringFixedLength) && dc.MaxLength > 0)
          param.Size = dc.MaxLength;
        updatePars.Add(param);
      }
      // Fields for WHERE clause
      updateCommandText.Append(" where");
      comma = "";
      // When no processed column is a search key, every processed column goes into the WHERE
      // clause, so the row is matched on all of its original values.
      List<FieldMappingInfo> searchKeyMappinms = this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed && x.IsSearchKey).ToList();
      // if no search key, the entire row is the key
      if (searchKeyMappinms.Count == 0)
        searchKeyMappinms = this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed).ToList();
      foreach (FieldMappingInfo fm in searchKeyMappinms)
      {
        DataColumn dc = targetDatatable.Columns[fm.ToFieldName];

        // For nullable columns the test is "(col IS NULL AND @null IS NULL) OR (col = @p)". Example: key columns A
        // (nullable) and B give "((A IS NULL AND @null_A IS NULL) OR (A = @where_A)) AND ( (B = @where_B))". A row
        // whose column is NULL therefore matches only when the original value was NULL too.
        if (dc.AllowDBNull)
        {
          updateCommandText.AppendFormat(comma + " (({1}{0}{2} IS NULL AND @null_{0} IS NULL) OR", fm.ToFieldName, quotePrefix, quoteSuffix);
          DbParameter nullParam = up.CreateParameter();
          nullParam.ParameterName = string.Format("@null_{0}", fm.ToFieldName);
          nullParam.SourceColumn = fm.ToFieldName;
          nullParam.DbType = DbTypeMap[dc.DataType];
          // Bound to the original value, so "IS NULL" tests what was loaded from the database, not
          // the value just written.
          nullParam.SourceVersion = DataRowVersion.Original;
          updatePars.Add(nullParam);
        }
        else
          updateCommandText.Append(comma + " (");
        // For a non-nullable column this closes the "(" appended above, giving "( ([B] =
        // @where_B))". For a nullable column it closes the null test.
        updateCommandText.AppendFormat(" ({1}{0}{2} = @where_{0}))", fm.ToFieldName, quotePrefix, quoteSuffix);
        // new comma for next field
        comma = " AND";

        DbParameter param = up.CreateParameter();
        param.ParameterName = string.Format("@where_{0}", fm.ToFieldName);
        param.SourceColumn = fm.ToFieldName;
        param.DbType = DbTypeMap[dc.DataType];
        if ((param.DbType == DbType.String || param.DbType == DbType.StringFixedLength) && dc.MaxLength > 0)
          param.Size = dc.MaxLength;
        // Original version, so the WHERE clause finds the row as it was loaded, not as FillRow
        // changed it.
        param.SourceVersion = DataRowVersion.Original;
        updatePars.Add(param);
      }

      // Set commands
      up.CommandText = updateCommandText.ToString();
      up.Parameters.AddRange(updatePars.ToArray());

      return up;
    }

    /// <summary>
    /// Builds "delete from T where ..." from the same key selection as the update: the search keys,
    /// or every processed column when there are none. The table name is written unquoted and
    /// without an owner.
    /// </summary>
    private DbCommand MakeDeleteCommand(DbConnection conn, DbTransaction trans, DataTable targetDatatable, string quotePrefix, string quoteSuffix)
    {
      DbCommand del = conn.CreateCommand();
      del.Connection = conn;
      del.Transaction = trans;
      del.UpdatedRowSource = UpdateRowSource.None;

      StringBuilder deleteCommandText = new StringBuilder();
      List<DbParameter> deletePars = new List<DbParameter>();

      deleteCommandText.AppendFormat("delete from {0}", this.TableName);
      // Fields for WHERE clause
      deleteCommandText.Append(" where");
      List<FieldMappingInfo> searchKeyMappinms = this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed && x.IsSearchKey).ToList();
      // if no search key, the entire row is the key
      if (searchKeyMappinms.Count == 0)
        searchKeyMappinms = this.UsedFieldMappingInternal.Where(x => x.ToBeProcessed).ToList();

      string comma = "";
      foreach (FieldMappingInfo fm in searchKeyMappinms)
      {
        DataColumn dc = targetDatatable.Columns[fm.ToFieldName];

        // A nullable column produces "(([A] IS NULL) OR ([A] = @where_A))" with no second
        // parameter. A non-nullable column produces "( ([B] = @where_B))". The parts are joined
        // with " AND".
        if (dc.AllowDBNull)
          deleteCommandText.AppendFormat(comma + " (({1}{0}{2} IS NULL) OR", fm.ToFieldName, quotePrefix, quoteSuffix);
        else
          deleteCommandText.Append(comma + " (");
        deleteCommandText.AppendFormat(" ({1}{0}{2} = @where_{0}))", fm.ToFieldName, quotePrefix, quoteSuffix);
        // new comma for next field
        comma = " AND";

        DbParameter param = del.CreateParameter();
        param.ParameterName = string.Format("@where_{0}", fm.ToFieldName);
        param.SourceColumn = fm.ToFieldName;
        param.DbType = DbTypeMap[dc.DataType];
        // String parameters always get a size: the column's MaxLength when it is positive,
        // otherwise 255.
        if (param.DbType == DbType.String || param.DbType == DbType.StringFixedLength)
          param.Size = dc.MaxLength > 0 ? dc.MaxLength : 255;
        param.SourceVersion = DataRowVersion.Original;
        deletePars.Add(param);
      }

      // Set commands
      del.CommandText = deleteCommandText.ToString();
      del.Parameters.AddRange(deletePars.ToArray());

      return del;
    }

    private void MakeFieldMapping(DataTable datatable)
    {
      // The mapping is rebuilt on every export, and each processed key is appended to
      // SearchKeyFieldMapping. Both lists are cleared here, so a second Export on the same
      // instance starts from fresh keys.
      this.UsedFieldMappingInternal.Clear();
      this.SearchKeyFieldMapping.Clear();
      // Walks the source columns in order and appends exactly one entry per column, which keeps
      // the list aligned with source indexes for FillRow.
      for (int idxFrom = 0; idxFrom < this.DataTable.Columns.Count; idxFrom++)
      {
        string nameFrom = this.DataTable.Columns[idxFrom].ColumnName;

        // Takes the first explicit mapping whose source side matches this column: by index when
        // FromIsByIndex is set, otherwise by a case-insensitive name comparison.
        FieldMappingInfo fm = this.FieldsMappingInternal.Where(fme => fme.FromIsByIndex ? fme.FromFieldIndex == idxFrom : fme.FromFieldName.Equals(nameFrom, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        if (fm != null)
        {
          // check field mapping
          if (fm.ToBeProcessed)
          {
            // A name-based mapping without a target name defaults to the source column's name.
            if (!fm.ToIsByIndex && string.IsNullOrEmpty(fm.ToFieldName))
              fm.ToFieldName = nameFrom;
            // An index target must fall inside the target table's column range, and a name target
            // must exist there. A failure aborts the export before any row is touched.
            bool ok = fm.ToIsByIndex ? fm.ToFieldIndex >= 0 && fm.ToFieldIndex < datatable.Columns.Count : datatable.Columns.Contains(fm.ToFieldName);
            if (!ok)
            {
              throw new InvalidOperationException(string.Format(Errors.DBTableExporterColumnMatchingError, nameFrom ?? ""));
            }
          }
        }
        else
        {
          // A source column with no explicit mapping gets a fresh index-based entry. It is matched
          // by case-insensitive name, and only when ElaboratesNotMappedFields is true. Example:
          // source "userName" against target "UserName" takes that column's ordinal and exact
          // name; with the flag off, the column is marked not processed.
          fm = new FieldMappingInfo(idxFrom);
          // Casting to int? lets FirstOrDefault return null for "no match", which cannot be
          // confused with ordinal 0.
          int? toIdx = datatable.Columns.Cast<DataColumn>().Where(c => c.ColumnName.Equals(nameFrom, StringComparison.InvariantCultureIgnoreCase)).Select(c => (int?)c.Ordinal).FirstOrDefault();
          if (toIdx.HasValue && this.ElaboratesNotMappedFields)
          {
            fm.ToFieldIndex = toIdx.Value;
            fm.ToFieldName = datatable.Columns[toIdx.Value].ColumnName;
          }
          else
          {
            fm.ToBeProcessed = false;
          }
        }
        // Unprocessed entries are still added so that list positions keep matching source column
        // positions.
        this.UsedFieldMappingInternal.Add(fm);

        // Build keyfields list
        if (fm.ToBeProcessed && fm.IsSearchKey)
          this.SearchKeyFieldMapping.Add(fm);
      }
    }

    /// <summary>
    /// With search keys, each source row is located in the loaded target table. Every matching row
    /// is updated and left Modified. A row with no match is added as a new Added row. Without keys,
    /// every source row is inserted.
    /// </summary>
    private void InsertRows(DataTable targetDatatable)
    {
      foreach (DataRow rowFrom in this.DataTable.Rows)
      {
        DataRow rowTo;
        if (this.SearchKeyFieldMapping.Count > 0)
        {
          string wheres = this.GetWhereCondition(rowFrom);
          DataRow[] rowsTo = targetDatatable.Select(wheres);

          if (rowsTo.Length > 0)
          {
            // Replace values of existing rows
            foreach (DataRow row in rowsTo)
              this.FillRow(rowFrom, row, true);

            continue;
          }
        }

        // Insert new row
        rowTo = targetDatatable.NewRow();
        this.FillRow(rowFrom, rowTo);
        targetDatatable.Rows.Add(rowTo);
      }
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Builds a DataTable.Select filter from the source row's key values and the target column
    /// names. Example: Id = 5 and Code = "" give "[Id] = 5 AND ([Code] IS NULL OR [Code] = '')".
    /// Code = "O'Neil" gives "[Code] = 'O''Neil'".
    /// </summary>
    private string GetWhereCondition(DataRow rowFrom)
    {
      if (rowFrom == null)
        throw new ArgumentNullException("DataRow rowFrom");

      string wheres = "";
      string pre = "";
      if (this.SearchKeyFieldMapping != null)
      {
        // Builds the WHERE clause for searching
        foreach (FieldMappingInfo keyToFrom in this.SearchKeyFieldMapping)
        {
          // Key columns are looked up by source index when FromIsByIndex, otherwise by FromFieldName.
          DataColumn keyColumn = keyToFrom.FromIsByIndex ? rowFrom.Table.Columns[keyToFrom.FromFieldIndex] : rowFrom.Table.Columns[keyToFrom.FromFieldName];
          // Only string and DateTime values are quoted; any other type is written from its
          // ToString() result. A DateTime therefore appears in the current culture's text form.
          Boolean isStringExpression = keyColumn.DataType == typeof(String) || keyColumn.DataType == typeof(DateTime);
          pre = isStringExpression ? "'" : "";
          String val = "";
          if (!(rowFrom[keyColumn] is DBNull))
          {
            val = rowFrom[keyColumn].ToString();
            if (isStringExpression)
              val = val.Replace("'", "''");
          }
          string where = null;
          // DBNull and empty text fall into the same branch. For quoted types, a NULL or
          // empty-string target value both count as a match.
          if (string.IsNullOrEmpty(val))
          {
            if (isStringExpression)
              where = "([" + keyToFrom.ToFieldName + "] IS NULL OR [" + keyToFrom.ToFieldName + "] = '')";
            else
              where = "[" + keyToFrom.ToFieldName + "] IS NULL";
          }
          else
            where = "[" + keyToFrom.ToFieldName + "] = " + pre + val + pre;
          if (string.IsNullOrEmpty(wheres))
            wheres = where;
          else
            wheres += " AND " + where;
        }
      }

      return wheres;
    }

    /// <summary>
    /// Walks the source columns by position, which requires UsedFieldMappingInternal to be aligned
    /// with them. Unprocessed and read-only target columns are skipped. On update, key columns are
    /// skipped as well, since they were just used to find the row.
    /// </summary>
    private void FillRow(DataRow rowFrom, DataRow rowTo, Boolean isUpdate = false)
    {
      for (int i = 0; i < rowFrom.Table.Columns.Count; i++)
      {
        FieldMappingInfo fieldMapping = this.UsedFieldMappingInternal[i];
        if (!fieldMapping.ToBeProcessed)
          continue;

        if (isUpdate && fieldMapping.IsSearchKey)
          continue;

        int idxTo;
        if (fieldMapping.ToIsByIndex)
        {
          idxTo = fieldMapping.ToFieldIndex;
        }
        else
        {
          // Name-based targets are resolved against the target table on each call.
          idxTo = rowTo.Table.Columns.IndexOf(fieldMapping.ToFieldName);
        }
        DataColumn column = rowTo.Table.Columns[idxTo];
        if (column.ReadOnly)
          continue;

        object value = this.GetCellValue(rowFrom[i], column);

        // Se updating check if values are different
        Boolean fill = !isUpdate || (isUpdate && !rowTo[idxTo].Equals(value));
        // On update, a cell is written only when object.Equals reports a difference. Boxed values
        // of different types, such as int 5 against long 5, count as different.
        if (fill)
          rowTo[idxTo] = value;
      }
    }

    /// <summary>
    /// Converts a source cell toward the target column's type by parsing its text. An empty or
    /// failed parse keeps the original value, and column types other than string, int, double,
    /// DateTime, bool and byte pass through as they are. A C# null sent to a non-nullable column
    /// becomes the column default. DBNull takes the other branch, where its empty text fails every
    /// parse, so DBNull is kept.
    /// </summary>
    private object GetCellValue(object value, DataColumn columnTo)
    {
      object outVal = value;
      if (value == null)
      {
        if (!columnTo.AllowDBNull)
          outVal = columnTo.DefaultValue;
      }
      else
      {
        var val = value.ToString();
        if (columnTo.DataType == typeof(string))
        {
          // A non-string value becomes its text, except DBNull going into a nullable column, which
          // stays DBNull. DBNull going into a non-nullable string column becomes "".
          if (value.GetType() != typeof(string) && !(value is DBNull && columnTo.AllowDBNull))
          {
            outVal = val;
          }
        }
        else if (columnTo.DataType == typeof(int))
        {
          if (value.GetType() != typeof(int))
          {
            int newVal;
            if (int.TryParse(val, out newVal))
            {
              outVal = newVal;
            }
          }
        }
        else if (columnTo.DataType == typeof(Double))
        {
          if (value.GetType() != typeof(Double))
          {
            // Both "." and "," are replaced with the current culture's decimal separator before
            // parsing. In a culture that uses ",", the input "3.5" becomes "3,5" and parses as
            // 3.5.
            val = val.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            val = val.Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            Double newVal;
            if (Double.TryParse(val, out newVal))
            {
              outVal = newVal;
            }
          }
        }
        else if (columnTo.DataType == typeof(DateTime))
        {
          if (value.GetType() != typeof(DateTime))
          {
            DateTime newVal;
            // Three attempts in order: the default parse, an explicit parse with the current
            // culture's formats, then an exact match against every pattern that culture defines.
            if (DateTime.TryParse(val, out newVal) ||
                DateTime.TryParse(val, CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.None, out newVal) ||
                DateTime.TryParseExact(val, CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(), CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.None, out newVal))
            {
              // A parsed date in year 1753 or earlier is discarded, and the original value is
              // returned unchanged.
              if (newVal.Year > 1753)
              {
                outVal = newVal;
              }
            }
            else
            {
              // The retry replaces dots with dashes, so dotted day.month.year text gets another
              // chance through the same three parses.
              val = val.Replace(".", "-");
              if (DateTime.TryParse(val, out newVal) ||
                  DateTime.TryParse(val, CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.None, out newVal) ||
                  DateTime.TryParseExact(val, CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(), CultureInfo.CurrentCulture.DateTimeFormat, DateTimeStyles.None, out newVal))
              {
                if (newVal.Year > 1753)
                {
                  outVal = newVal;
                }
              }
            }
          }
        }
        else if (columnTo.DataType == typeof(bool))
        {
          if (value.GetType() != typeof(bool))
          {
            bool newVal;
            // bool.TryParse accepts only "True" or "False", case-insensitively; text such as "1"
            // fails and the original value is kept.
            if (bool.TryParse(val, out newVal))
            {
              outVal = newVal;
            }
          }
        }
        else if (columnTo.DataType == typeof(byte))
        {
          if (value.GetType() != typeof(byte))
          {
            byte newVal;
            // Text outside 0 to 255, such as "300", fails to parse, and the original value is
            // kept.
            if (byte.TryParse(val, out newVal))
            {
              outVal = newVal;
            }
          }
        }
      }
      return outVal;
    }
    #endregion
  }
  #endregion
}
