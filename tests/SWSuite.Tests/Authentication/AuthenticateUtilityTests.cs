using Pelnelix.Authentication.ServiceWrapper;
using Pelnelix.Authentication.ServiceWrapper.EArgs;
using Pelnelix.Authentication.ServiceWrapper.Localization;
using SWSuite.Tests.PortalApi;
using System;
using System.Threading;
using Xunit;

namespace SWSuite.Tests.Authentication
{
    [Collection("Registry")]
    public class AuthenticateUtilityTests : IClassFixture<PortalServer>, IDisposable
    {
        private readonly PortalServer server;
        private readonly TestDialogs dialogs = new TestDialogs();
        private readonly AuthenticateUtilitySettings settings;

        public AuthenticateUtilityTests(PortalServer server)
        {
            this.server = server;
            settings = new AuthenticateUtilitySettings
            {
                ServiceEndPoint = server.BaseUrl + "/sso2",
                RegistryKeyName = "SWSuiteTests-" + Guid.NewGuid().ToString("N"),
                ProductName = "Suite",
                ProductVersion = new Version(1, 0, 0, 0),
                DialogManager = dialogs,
                DaysAccountExpires = 30,
                DaysPelnelixAccountExpires = 30
            };
        }

        public void Dispose()
        {
            ProfileKeys.Delete(settings.RegistryKeyName);
        }

        private static Tuple<string, string> Refused => Tuple.Create(Locale.InvalidCredentials, Locale.InvalidUsernameOrPassword);

        [Fact]
        public void SignInThroughTheDialogIsRefused()
        {
            dialogs.OnLogin = vm =>
            {
                if (dialogs.LoginCount > 1)
                {
                    return false;
                }
                vm.UserName = "ann@example.com";
                vm.Password = "Secret1";
                return true;
            };
            var utility = new AuthenticateUtility(IntPtr.Zero, settings);

            Assert.False(utility.Authenticate(out bool isExpired));
            Assert.False(isExpired);
            Assert.False(utility.IsAuthenticate);
            Assert.Equal(2, dialogs.LoginCount);
            Assert.Equal(new[] { Refused }, dialogs.Messages);
            Assert.Null(AuthenticatedUserData.LoadFromRegistry(settings.RegistryKeyName, null));
        }

        [Fact]
        public void ExpiryDateRefusesBeforeAnyServerCall()
        {
            settings.ExpireDate = DateTime.Now.AddDays(-1);
            settings.ServiceEndPoint = PortalServer.ClosedUrl();
            ProfileKeys.Profile("ann@example.com", DateTime.Now).SaveInRegistry(settings.RegistryKeyName);

            Assert.False(new AuthenticateUtility(IntPtr.Zero, settings).Authenticate(out bool isExpired));
            Assert.True(isExpired);
            Assert.Equal(0, dialogs.LoginCount);
            Assert.Equal(new[] { Tuple.Create(Locale.SoftwareExpired, Locale.SoftwareExpiredDescr) }, dialogs.Messages);
        }

        [Fact]
        public void CachedProfileIsCheckedAgainWithTheServer()
        {
            ProfileKeys.Profile("ann@example.com", DateTime.Now).SaveInRegistry(settings.RegistryKeyName);
            var utility = new AuthenticateUtility(IntPtr.Zero, settings);

            Assert.False(utility.Authenticate(out bool isExpired, avoidFormRequest: true));
            Assert.False(utility.IsAuthenticate);
            Assert.Equal(0, dialogs.LoginCount);
            Assert.Empty(dialogs.Messages);
        }

        [Fact]
        public void ProfileOlderThanTheOfflineDaysGoesStraightToTheDialog()
        {
            settings.ServiceEndPoint = PortalServer.ClosedUrl();
            ProfileKeys.Profile("ann@example.com", DateTime.Now.AddDays(-31)).SaveInRegistry(settings.RegistryKeyName);

            Assert.False(new AuthenticateUtility(IntPtr.Zero, settings).Authenticate(out bool isExpired));
            Assert.Equal(1, dialogs.LoginCount);
            Assert.Equal("ann@example.com", dialogs.Login.UserName);
            Assert.Empty(dialogs.Messages);
        }

        [Fact]
        public void FailureInsideSignInShowsTheGenericError()
        {
            dialogs.OnLogin = vm => throw new InvalidOperationException("dialog failed");

            Assert.False(new AuthenticateUtility(IntPtr.Zero, settings).Authenticate(out bool isExpired));
            Assert.Equal(new[] { Tuple.Create(Locale.GenericError, Locale.GenericErrorDescr) }, dialogs.Messages);
        }

        [Fact]
        public void SilentSignInIsRefused()
        {
            var utility = new AuthenticateUtility(IntPtr.Zero, settings);

            Assert.False(utility.AuthenticateSilent(out bool isExpired, "ann@example.com", "Secret1"));
            Assert.False(isExpired);
            Assert.False(utility.IsAuthenticate);
            Assert.Equal(new[] { Refused }, dialogs.Messages);
        }

        [Theory]
        [InlineData(true, AuthenticateSilentAsyncResult.InvalidCredentials)]
        [InlineData(false, AuthenticateSilentAsyncResult.NoDataForAuthenticate)]
        public void AsyncSilentSignInReportsWhyItIsRefused(bool cachedProfile, AuthenticateSilentAsyncResult expected)
        {
            if (cachedProfile)
            {
                ProfileKeys.Profile("ann@example.com", DateTime.Now).SaveInRegistry(settings.RegistryKeyName);
            }
            var utility = new AuthenticateUtility(IntPtr.Zero, settings);
            AuthenticateSilentAsyncEventArgs result = null;
            using (var done = new ManualResetEventSlim())
            {
                utility.AuthenticateSilentAsyncComplete += (s, e) => { result = e; done.Set(); };
                utility.AuthenticateSilentAsync();
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }
            Assert.Equal(expected, result.Result);
            Assert.False(utility.IsAuthenticate);
        }
    }
}
