/*
 * Checks the assembly metadata helpers on the assembly that defines SecurityManager. It then loads
 * that assembly through a DomainProxyManager-created proxy into a domain with a given friendly
 * name and runs a callback there. The manager is disposed at the end of the using block.
 */
using System;
using System.IO;
using Pelnelix.Lib.Reflection;
using Pelnelix.Lib.Security;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class ReflectionTests
    {
        [Fact]
        public void ProxyLoadsAnAssemblyInItsOwnDomain()
        {
            string path = ReflectionUtility.GetAssemblyFullPath(typeof(SecurityManager));
            Assert.Equal("Pelnelix.Lib.dll", Path.GetFileName(path));
            Assert.Equal(new Version(1, 0, 0, 0), ReflectionUtility.GetAssemblyVersion(typeof(SecurityManager)));
            Assert.Equal("0001.00.00.0", ReflectionUtility.GetAssemblyVersionString(typeof(SecurityManager)));
            Assert.Equal(10000, ReflectionUtility.GetAssemblyVersionInt(typeof(SecurityManager), true, false));
            // For this version the date helper yields DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, ReflectionUtility.GetAssemblyVersionDate(typeof(SecurityManager)));

            using (var manager = new DomainProxyManager<DomainProxy>("SWSuiteTestsDomain"))
            {
                manager.MyProxy.LoadAssembly(path);
                // The callback runs inside the proxy's domain, so CurrentDomain reports the
                // friendly name passed to the manager.
                Assert.Equal("SWSuiteTestsDomain|Pelnelix.Lib", manager.MyProxy.ElaborateAssembly(path, a => AppDomain.CurrentDomain.FriendlyName + "|" + a.GetName().Name));
                // Searching a path that was never loaded throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => manager.MyProxy.FindType(path + ".other", t => true));
            }
        }
    }
}
