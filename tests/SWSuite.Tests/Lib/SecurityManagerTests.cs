using Pelnelix.Lib.Security;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class SecurityManagerTests
    {
        [Fact]
        public void EncryptedTextDecryptsBack()
        {
            Assert.Equal("abc", SecurityManager.DecryptString(SecurityManager.EncryptString("abc")));
        }
    }
}
