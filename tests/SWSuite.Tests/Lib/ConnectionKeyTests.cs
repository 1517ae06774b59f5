/*
 * Round-trips SQL Server connection settings through an XML file at a random temp path. One
 * ConnectionKey writes them encrypted; a second instance reads the same path and must recover
 * every field, the source type, the provider invariant name and the encryption flag. The file is
 * deleted in finally even when an assertion fails.
 */
using System.IO;
using Pelnelix.Lib.Database;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class ConnectionKeyTests
    {
        [Fact]
        public void EncryptedSettingsAreSavedAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                var key = new ConnectionKey(path);
                // A key whose file does not exist yet starts with an UNKNOWN source type.
                Assert.Equal(TypeDBConnectionKey.UNKNOWN, key.DataSourceType);
                key.EncryptConnKey = true;
                key.InitSqlKey(@"srv\inst", "db", "user", "pw");
                key.WriteSet();
                // With EncryptConnKey set, the saved text must not hold a plain Password= entry.
                Assert.DoesNotContain("Password=", System.IO.File.ReadAllText(path));

                var read = new ConnectionKey(path);
                string instance, catalog, user, password;
                read.GetSQLServerParameters(out instance, out catalog, out user, out password);
                Assert.Equal(new[] { @"srv\inst", "db", "user", "pw" }, new[] { instance, catalog, user, password });
                Assert.Equal(TypeDBConnectionKey.SQL, read.DataSourceType);
                Assert.Equal("System.Data.SqlClient", read.InvariantName);
                Assert.True(read.EncryptConnKey);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }
}
