/*
 * Keeps a most-recent-first list of up to five login names and stores it in the per-product
 * registry key, as encrypted XML in the value UserHistory.
 */
using Pelnelix.Lib.Registry;
using Pelnelix.Lib.Security;
using Pelnelix.Lib.Serialization;
using System;
using System.Collections.Generic;

namespace Pelnelix.Authentication.ServiceWrapper
{
    public class LatestUserNames
    {
        public LatestUserNames()
        {
            this.Users = new List<string>();
        }

        public List<string> Users { get; set; }

        public void AddUserHistory(string userName)
        {
            if (!string.IsNullOrWhiteSpace(userName))
            {
                // Removes every earlier entry equal to userName, ignoring case under the current
                // culture, then puts userName in front and trims the list to five. Example: [b, a]
                // plus A gives [A, b]. A blank name changes nothing.
                for (int i = this.Users.Count - 1; i >= 0; i--)
                {
                    if (this.Users[i].Equals(userName, StringComparison.CurrentCultureIgnoreCase))
                        this.Users.RemoveAt(i);
                }

                this.Users.Insert(0, userName);

                while (this.Users.Count > 5)
                    this.Users.RemoveAt(this.Users.Count - 1);
            }
        }

        /// <summary>
        /// Serializes, encrypts, walks the Software chain down to keyName through
        /// AuthenticatedUserData.GetRegistrySubKey, and overwrites UserHistory.
        /// </summary>
        public void SaveInRegistry(string keyName)
        {
            var x = XmlSerializationUtility.SerializeToString(this);
            var y = SecurityManager.EncryptString(x);

            var cur = RegistryUtils.GetSubKey("HKEY_CURRENT_USER", true);
            var software = AuthenticatedUserData.GetRegistrySubKey(cur, "Software");
            var pelnelix = AuthenticatedUserData.GetRegistrySubKey(software, "Pelnelix");
            var product = AuthenticatedUserData.GetRegistrySubKey(pelnelix, keyName);

            product.SetValue("UserHistory", y);
        }

        /// <summary>
        /// Never returns null: a missing UserHistory value, or any failure while reading,
        /// decrypting or deserializing, yields an empty list.
        /// </summary>
        public static LatestUserNames LoadFromRegistry(string keyName)
        {
            LatestUserNames authenticatedUserData = null;

            try
            {
                var cur = RegistryUtils.GetSubKey("HKEY_CURRENT_USER", true);
                var software = AuthenticatedUserData.GetRegistrySubKey(cur, "Software");
                var pelnelix = AuthenticatedUserData.GetRegistrySubKey(software, "Pelnelix");
                var product = AuthenticatedUserData.GetRegistrySubKey(pelnelix, keyName);

                var y = product.GetValue("UserHistory", null);
                if (y != null)
                {
                    var z = (string)y;
                    var n = SecurityManager.DecryptString(z);
                    authenticatedUserData = XmlSerializationUtility.DeserializeFromString<LatestUserNames>(n);
                }
                else
                    authenticatedUserData = new LatestUserNames();
            }
            catch
            {
                authenticatedUserData = new LatestUserNames();
            }

            return authenticatedUserData;
        }
    }
}
