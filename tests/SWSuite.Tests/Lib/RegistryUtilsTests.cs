/*
 * Creates a uniquely named key under the current user's hive, resolves it with
 * RegistryUtils.GetSubKey from a text path that starts with the hive name, and deletes the whole
 * tree in finally.
 */
using System;
using Pelnelix.Lib.Registry;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class RegistryUtilsTests
    {
        [Fact]
        public void OpensAKeyByItsTextPath()
        {
            string sub = @"Software\SWSuiteTests\" + Guid.NewGuid().ToString("N");
            using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sub + @"\Inner"))
                k.SetValue("v", "x");
            try
            {
                // The doubled and trailing backslashes still resolve to the Inner key, so empty
                // path segments are tolerated.
                using (var k = RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\" + sub + @"\\Inner\", false))
                    Assert.Equal("x", k.GetValue("v"));
                // A missing subkey gives null, while an unknown hive name throws.
                Assert.Null(RegistryUtils.GetSubKey(@"HKEY_CURRENT_USER\" + sub + @"\Missing", false));
                Assert.Throws<Exception>(() => RegistryUtils.GetSubKey(@"NOHIVE\" + sub, false));
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(sub);
            }
        }
    }
}
