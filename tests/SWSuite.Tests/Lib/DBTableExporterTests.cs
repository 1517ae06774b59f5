/*
 * Runs DBTableExporter against a separate SQLite file for each test. The constructor creates an
 * Items table with one row ('a', 1, 'old', 1), and Dispose deletes the file. Execute opens a new
 * factory connection for each statement. Source builds the in-memory DataTable that the exporter
 * reads, and Rows returns the table as sorted 'Code/N/Descr' strings, so the assertions do not
 * depend on insertion order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using Pelnelix.Lib.BaseClasses;
using Pelnelix.Lib.Database;
using Xunit;

namespace SWSuite.Tests.Lib
{
    // SQLite through Mono's own ADO.NET provider, registered in Mono's machine.config.
    public class DBTableExporterTests : IDisposable
    {
        private const string Provider = "Mono.Data.Sqlite";
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test gets its own random
        /// database file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
        private string ConnectionString { get { return "Data Source=" + path; } }

        public DBTableExporterTests()
        {
            Execute("CREATE TABLE Items (Code TEXT NOT NULL, N INTEGER NOT NULL, Descr TEXT, Active BOOLEAN)");
            Execute("INSERT INTO Items VALUES ('a', 1, 'old', 1)");
        }

        public void Dispose()
        {
            System.IO.File.Delete(path);
        }

        /// <summary>
        /// Serves DDL, INSERT and SELECT alike: ExecuteReader runs the statement and Load fills the
        /// DataTable, which stays empty when there is no result set.
        /// </summary>
        private DataTable Execute(string sql)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(Provider);
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    var result = new DataTable();
                    using (DbDataReader reader = cmd.ExecuteReader())
                        result.Load(reader);
                    return result;
                }
            }
        }

        /// <summary>
        /// Source column names differ in case from the table's ('code' and 'n' against 'Code' and
        /// 'N'), while Descr matches exactly. Each params array is one row in column order.
        /// </summary>
        private static DataTable Source(params object[][] rows)
        {
            var dt = new DataTable();
            dt.Columns.Add("code", typeof(string));
            dt.Columns.Add("n", typeof(int));
            dt.Columns.Add("Descr", typeof(string));
            foreach (object[] r in rows)
                dt.Rows.Add(r);
            return dt;
        }

        private string[] Rows()
        {
            // Sorting by all three columns gives rows with equal keys a fixed order. A NULL Descr
            // concatenates as an empty string, which gives 'b/2/'.
            return Execute("SELECT Code, N, Descr FROM Items ORDER BY Code, N, Descr").Rows.Cast<DataRow>()
                .Select(r => r[0] + "/" + r[1] + "/" + r[2]).ToArray();
        }

        [Fact]
        public void SourceRowsAreInsertedByColumnName()
        {
            var exporter = new DBTableExporter(Provider, ConnectionString, "Items", Source(new object[] { "b", 2, "new" }));
            // There are no explicit mappings, so columns are matched by name. The expected
            // 'b/2/new' shows that code and n reach Code and N despite the different case.
            exporter.ElaboratesNotMappedFields = true;
            exporter.Export();
            Assert.Equal(new[] { "a/1/old", "b/2/new" }, Rows());
        }

        [Fact]
        public void RowsMatchingAllKeysAreUpdated()
        {
            // This row shares Code and N with the seeded row but has a NULL Active, so it fails
            // the key on Active and survives as 'a/1/keep'.
            Execute("INSERT INTO Items VALUES ('a', 1, 'keep', NULL)");
            DataTable source = Source(new object[] { "a", 1, "new" }, new object[] { "a", 2, "added" }, new object[] { "b", 2, DBNull.Value });
            source.Columns.Add("flag", typeof(int));
            foreach (DataRow r in source.Rows)
                r["flag"] = 1;
            var exporter = new DBTableExporter(Provider, ConnectionString, "Items", source);
            // The third argument marks a key. A row is updated only when all three keys match: the
            // seeded ('a', 1, Active 1) row becomes 'new', while ('a', 2) and ('b', 2) match
            // nothing and are inserted.
            exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo("code", "Code", true));
            exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo("flag", "Active", true));
            exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo("n", "N", true));
            exporter.ElaboratesNotMappedFields = true;
            exporter.Export();
            Assert.Equal(new[] { "a/1/keep", "a/1/new", "a/2/added", "b/2/" }, Rows());
            // The DBNull Descr from the source is stored as SQL NULL, not as an empty string.
            Assert.Equal("b", Execute("SELECT Code FROM Items WHERE Descr IS NULL").Rows[0][0]);
        }

        [Fact]
        public void AMappingToAMissingColumnStopsTheExport()
        {
            var exporter = new DBTableExporter(Provider, ConnectionString, "Items", Source(new object[] { "c", 3, "x" }));
            exporter.FieldsMapping.Add(new FieldMapping.FieldMappingInfo("Descr", "Nothing"));
            // The mapping targets a column Items does not have, and the message names the source
            // column 'Descr'.
            var ex = Assert.Throws<InvalidOperationException>(() => exporter.Export());
            Assert.Contains("'Descr'", ex.Message);
            // An exporter built without a source table fails with ArgumentNullException on Export.
            Assert.Throws<ArgumentNullException>(() => new DBTableExporter(Provider, ConnectionString, "Items").Export());
            // Neither failed export left a row behind.
            Assert.Equal(new[] { "a/1/old" }, Rows());
        }
    }
}
