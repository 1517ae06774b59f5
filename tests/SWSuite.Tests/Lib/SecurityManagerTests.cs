/*
 * Tests SecurityManager round trips and input checks. Text and bytes must decrypt to exactly what
 * was encrypted, and MD5Hash must give 32 lowercase hex digits. NormalizeIV repeats a short value
 * up to 16 characters, so "abc" becomes five copies plus "a".
 */
using System.Text;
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
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", SecurityManager.MD5Hash("abc"));
        }

        [Fact]
        public void DecryptedBytesHaveThePlainLength()
        {
            byte[] plain = Encoding.ASCII.GetBytes("hello");
            // Comparing whole arrays checks that decryption strips any padding and returns exactly
            // the five plain bytes.
            Assert.Equal(plain, SecurityManager.DecryptByteArray(SecurityManager.EncryptByteArray(plain)));
        }

        [Fact]
        public void AnEmptyIvOrKeyIsRefusedInsteadOfPadded()
        {
            Assert.Equal("abcabcabcabcabca", SecurityManager.NormalizeIV("abc"));
            // Runs on a task with a five-second limit, so an empty value that is never refused
            // fails the test instead of hanging the run.
            var normalizing = System.Threading.Tasks.Task.Run(() =>
            {
                Assert.Throws<System.ArgumentException>(() => SecurityManager.NormalizeIV(""));
                Assert.Throws<System.ArgumentException>(() => SecurityManager.NormalizeKey(""));
            });
            Assert.True(normalizing.Wait(5000), "padding an empty value does not end");
        }
    }
}
