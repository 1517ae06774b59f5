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
            Assert.Equal(typeof(SecurityManager).Assembly.GetName().Version, ReflectionUtility.GetAssemblyVersion(typeof(SecurityManager)));

            using (var manager = new DomainProxyManager<DomainProxy>("SWSuiteTestsDomain"))
            {
                manager.MyProxy.LoadAssembly(path);
                Assert.Equal("SWSuiteTestsDomain|Pelnelix.Lib", manager.MyProxy.ElaborateAssembly(path, a => AppDomain.CurrentDomain.FriendlyName + "|" + a.GetName().Name));
                Assert.Throws<InvalidOperationException>(() => manager.MyProxy.FindType(path + ".other", t => true));
            }
        }
    }
}
