using Pelnelix.Authentication.ServiceWrapper;
using Pelnelix.Lib.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SWSuite.Tests.Authentication
{
    [Collection("Registry")]
    public class UserProfileTests : IDisposable
    {
        private readonly string keyName = "SWSuiteTests-" + Guid.NewGuid().ToString("N");
        private readonly string fallBackKeyName = "SWSuiteTests-" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            ProfileKeys.Delete(keyName);
            ProfileKeys.Delete(fallBackKeyName);
        }

        [Fact]
        public void ProfileRoundTripsThroughTheRegistry()
        {
            var saved = ProfileKeys.Profile("ann@example.com", DateTime.Now.AddHours(-1));
            saved.SaveInRegistry(keyName);

            var stored = (string)ProfileKeys.Open(keyName).GetValue("LatestUser");
            Assert.DoesNotContain("ann@example.com", stored);

            var loaded = AuthenticatedUserData.LoadFromRegistry(keyName, null);
            Assert.Equal("ann@example.com", loaded.UserName);
            Assert.Equal("Secret1", loaded.Password);
            Assert.Equal("Acme", loaded.CompanyName);
            Assert.Equal(saved.LoginTime, loaded.LoginTime);
            Assert.Equal(new[] { "A-1" }, loaded.Assets.Select(x => x.Code));
            Assert.Equal(saved.Assets[0].SupportExpire, loaded.Assets[0].SupportExpire);
        }

        [Fact]
        public void OlderProfileIsReadFromAFallBackKey()
        {
            var old = ProfileKeys.Profile("old@example.com", DateTime.Now);
            ProfileKeys.Open(fallBackKeyName).SetValue("LatestUser", SecurityManager.EncryptString(Pelnelix.Lib.Serialization.XmlSerializationUtility.SerializeToString(old)));

            Assert.Null(AuthenticatedUserData.LoadFromRegistry(keyName, null));
            Assert.Equal("old@example.com", AuthenticatedUserData.LoadFromRegistry(keyName, new List<string> { fallBackKeyName }).UserName);
        }

        [Fact]
        public void RecentUserNamesKeepFiveNewestFirstWithoutRepeats()
        {
            var names = new LatestUserNames();
            foreach (var name in new[] { "a@x.com", "b@x.com", "c@x.com", "d@x.com", "e@x.com", "A@X.COM", "f@x.com", " " })
            {
                names.AddUserHistory(name);
            }
            names.SaveInRegistry(keyName);

            Assert.Equal(new[] { "f@x.com", "A@X.COM", "e@x.com", "d@x.com", "c@x.com" }, LatestUserNames.LoadFromRegistry(keyName).Users);
        }

        [Fact]
        public void UnreadableRecentUserNamesGiveAnEmptyList()
        {
            ProfileKeys.Open(keyName).SetValue("UserHistory", "not encrypted");

            var names = LatestUserNames.LoadFromRegistry(keyName);
            names.AddUserHistory("ann@example.com");
            Assert.Equal(new[] { "ann@example.com" }, names.Users);
        }
    }
}
