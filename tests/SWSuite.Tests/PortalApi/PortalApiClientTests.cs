using Pelnelix.Lib.PortalApi;
using Pelnelix.Lib.PortalApi.EArgs;
using Pelnelix.Lib.PortalApi.Responses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

namespace SWSuite.Tests.PortalApi
{
    /// <summary>
    /// One server is shared by every test in the class, so data added by one test is visible to the
    /// others.
    /// </summary>
    public class PortalApiClientTests : IClassFixture<PortalServer>
    {
        private readonly PortalServer server;

        public PortalApiClientTests(PortalServer server)
        {
            this.server = server;
        }

        private LoginServiceClient Login() => LoginServiceClient.GetInstance(server.BaseUrl + "/sso2/");

        private ExceptionServiceClient Exceptions(string baseUrl) => ExceptionServiceClient.GetInstance(baseUrl + "/Exception");

        [Fact]
        public void SignInIsRefused()
        {
            // The server refuses the sign-in, which the client reports as null.
            Assert.Null(Login().IsValidUser("someone@example.com", "Secret1", "Suite", new Version(1, 2, 3, 4), true));
        }

        [Fact]
        public void ChangePasswordIsRefused()
        {
            Assert.False(Login().ChangePassword(7, "Old1ab", "New1ab"));
        }

        [Fact]
        public void NewAccountAndResetMailAreRefused()
        {
            Assert.Null(Login().AddAccount("Mr", "Ann", "Lee", "ann@example.com", new List<long> { 1 }, 1, "Suite", "en-US"));
            Assert.Equal(SendSecurityCodeResult.AccountNotValid, Login().SendResetPasswordEMail("ann@example.com", "Suite", "en-US"));
        }

        [Fact]
        public void CountryListComesFromTheServersFile()
        {
            var countries = Login().GetCountryList();
            Assert.Equal(new[] { "IT/ITA/Italy", "DE/DEU/Germany" }, countries.Select(x => $"{x.Code2}/{x.Code3}/{x.Descr}"));
        }

        [Fact]
        public void NewProspectIsFoundByEachCompanyLookup()
        {
            var client = Login();
            CustomerBaseInfo added = client.AddNewProspect("Zephyr Gearworks Ltd", "GB 987654", "N1", "GB", "London", "1 High St", null);
            Assert.Equal("Zephyr Gearworks Ltd", added.CompanyName);

            // The VAT lookup ignores case and spaces: "gb987654" matches "GB 987654".
            Assert.Equal(added.CompanyId, Assert.Single(client.MatchCompanyByVatNumber("gb987654")).CompanyId);
            // Assert.Single relies on no other test adding a company matching these lookups.
            Assert.Equal(added.CompanyId, Assert.Single(client.MatchCompanyByCompanyName("gearworks")).CompanyId);
            Assert.Equal(added.CompanyId, Assert.Single(client.MatchCompanyByDomain("www.zephyr-gearworks.co.uk")).CompanyId);
            var byMail = Assert.Single(client.MatchCompanyByEMail("jo@zephyrgearworks.com", "Jo", "Smith"));
            Assert.Equal(added.CompanyId, byMail.CompanyId);
            // The company is found by its mail domain, but no contact matches the person.
            Assert.Empty(byMail.MatchedContacts);
            Assert.Equal(added.CompanyId, Assert.Single(client.GetCompanyHint("Zephyr", null)).CompanyId);
            Assert.Empty(client.MatchCompanyByVatNumber("GB 000000"));
        }

        [Fact]
        public void CrashReportIsStoredWithItsExceptionChain()
        {
            Exception ex;
            try
            {
                try
                {
                    throw new InvalidOperationException("inner failure");
                }
                catch (Exception inner)
                {
                    throw new ApplicationException("outer failure", inner);
                }
            }
            catch (Exception caught)
            {
                ex = caught;
            }

            Assert.True(Exceptions(server.BaseUrl).RegisterException("Suite", new Version(1, 0), "Crash title", "custom", "notes", ex));

            // Exactly one file is expected, so no other test may write crash reports to this
            // folder.
            string report = File.ReadAllText(Assert.Single(Directory.GetFiles(server.ReportsFolder)));
            Assert.Contains("Crash title", report);
            Assert.Contains("outer failure", report);
            Assert.Contains("inner failure", report);
        }

        [Fact]
        public void AsyncCrashReportRaisesCompletedOnce()
        {
            var done = new List<RegisterExceptionCompletedEventArgs>();
            // ClosedUrl gives an address nobody listens on, so the request fails with a
            // WebException.
            var client = Exceptions(PortalServer.ClosedUrl());
            using (var signal = new ManualResetEventSlim())
            {
                client.RegisterExceptionCompleted += (s, e) => { done.Add(e); signal.Set(); };
                client.RegisterExceptionAsync("Suite", new Version(1, 0), "t", "m", "n", new Exception("x"));
                Assert.True(signal.Wait(TimeSpan.FromSeconds(30)));
            }
            // The extra wait gives a second raise of the event time to show up before counting.
            Thread.Sleep(200);
            var args = Assert.Single(done);
            Assert.False(args.Result);
            Assert.IsType<WebException>(args.Error);
        }

        [Fact]
        public void ServerErrorBodyBecomesWebApiException()
        {
            var client = LoginServiceClient.GetInstance(server.BaseUrl + "/unknown");
            var ex = Assert.Throws<WebApiException>(() => client.ChangePassword(1, "a", "b"));
            Assert.Equal("Not found", ex.Message);
            // Message and ErrorDescr both come from the server's error body.
            Assert.Equal("/api/unknown/ChangePassword", ex.ErrorDescr);
        }

        [Fact]
        public void ReportNestsInnerExceptions()
        {
            // The chain is built without throwing, so there is no stack trace and CallStackList
            // stays null.
            var chain = new Exception("a", new Exception("b", new Exception("c")));
            var report = Assert.Single(ExceptionServiceClient.From(chain));
            Assert.Equal("a", report.Message);
            Assert.Null(report.CallStackList);
            var b = Assert.Single(report.InnerExceptions);
            Assert.Equal("b", b.Message);
            var c = Assert.Single(b.InnerExceptions);
            Assert.Equal("c", c.Message);
            Assert.Empty(c.InnerExceptions);
        }
    }
}
