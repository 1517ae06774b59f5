using Microsoft.Win32;
using Pelnelix.Authentication.ServiceWrapper;
using System;
using System.Collections.Generic;

namespace SWSuite.Tests.Authentication
{
    /// <summary>
    /// Profiles and registry keys the tests write under HKEY_CURRENT_USER\Software\Pelnelix.
    /// </summary>
    public static class ProfileKeys
    {
        public static AuthenticatedUserData Profile(string userName, DateTime loginTime)
        {
            return new AuthenticatedUserData
            {
                UserName = userName,
                Password = "Secret1",
                CompanyName = "Acme",
                CompanyId = 1000,
                LoginTime = loginTime,
                Assets = new List<Asset> { new Asset { Code = "A-1", SupportExpire = DateTime.Today.AddYears(1) } }
            };
        }

        public static RegistryKey Open(string keyName)
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\Pelnelix\" + keyName);
        }

        public static void Delete(string keyName)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Pelnelix", true))
            {
                key?.DeleteSubKeyTree(keyName, false);
            }
        }
    }
}
