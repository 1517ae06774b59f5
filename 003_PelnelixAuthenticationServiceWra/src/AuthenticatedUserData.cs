/*
 * Holds a signed-in user's profile and persists it per user in the registry. SaveInRegistry
 * serializes the object to XML, encrypts it and writes it as the LatestUser value under
 * HKEY_CURRENT_USER\Software, a vendor subkey and the caller's key name. LoadFromRegistry reverses
 * those steps and, when that fails, tries fallback key names in order. The IV and key come from
 * GetProcessorId's string, kept in a file, so a saved value decrypts with them only while that
 * file is unchanged.
 */
using Microsoft.Win32;
using Pelnelix.Lib.Registry;
using Pelnelix.Lib.Security;
using Pelnelix.Lib.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Pelnelix.Authentication.ServiceWrapper
{
    [Serializable]
    public class AuthenticatedUserData
    {
        #region Constructors

        public AuthenticatedUserData()
        {
            // Only Assets starts initialized; AdditionlInfo stays null until assigned.
            Assets = new List<Asset>();
        }

        #endregion Constructors

        #region Proprietà di entità aziendale

        public string CompanyName { get; set; }
        public bool InMaintenance { get; set; }
        public DateTime LoginTime { get; set; }

        #endregion Proprietà di entità aziendale

        #region Proprietà di account

        public bool IsPelnelixUser { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public List<string> AdditionlInfo { get; set; }
        public string Surname { get; set; }
        public string Name { get; set; }
        public string LicenceToken { get; set; }

        /// <summary>
        /// Computed, so excluded from XML serialization; each part is trimmed with null as empty
        /// and joined by one space, e.g. Name " Anna " and Surname null give "Anna ", both null
        /// give " ".
        /// </summary>
        [XmlIgnore]
        public string UserFullName
        {
            get
            {
                return $"{ (Name ?? string.Empty).Trim() } { ( Surname ?? string.Empty ).Trim() }";
            }
        }

        #endregion Proprietà di account

        #region Proprietà di access level

        public bool PasswordExpires { get; set; }
        public bool CanOpenTicket { get; set; }
        public long CompanyId { get; set; }
        public string ContactName { get; set; }
        public string Email { get; set; }
        public long Id { get; set; }
        public bool IsBanned { get; set; }
        public bool IsEducationalCompany { get; set; }
        public bool IsPortalAdmin { get; set; }
        public string Role { get; set; }
        public string TicketPsw { get; set; }

        #endregion Proprietà di access level

        #region Proprietà dei clienti in accesso guidato

        public long? AccountId { get; set; }
        public bool AuthenticatedInTrustedMode { get; set; }

        #endregion Proprietà dei clienti in accesso guidato

        #region Proprietà da salvare o da utilizzare a runtime

        public List<Asset> Assets { get; set; }

        #endregion Proprietà da salvare o da utilizzare a runtime

        /// <summary>
        /// Matches a child name ignoring case under the current culture; with no match it creates
        /// the subkey, otherwise opens it writable, so every walk down the path creates missing
        /// levels, even when loading or clearing.
        /// </summary>
        public static RegistryKey GetRegistrySubKey(RegistryKey parent, string subkeyName)
        {
            RegistryKey result = null;
            string[] subKeyNames = parent.GetSubKeyNames();
            string toExistData = subKeyNames.Where(x => x.Equals(subkeyName, StringComparison.CurrentCultureIgnoreCase)).FirstOrDefault();

            if (string.IsNullOrWhiteSpace(toExistData))
                result = parent.CreateSubKey(subkeyName);
            else
                result = parent.OpenSubKey(subkeyName, true);

            return result;
        }

        /// <summary>
        /// Overwrites LatestUser under keyName with this whole instance, Password and TicketPsw
        /// included.
        /// </summary>
        public void SaveInRegistry(string keyName)
        {
            // The serializer produces XML; properties marked XmlIgnore are left out.
            var json = XmlSerializationUtility.SerializeToString(this);
            string crypted = null;
            // A non-blank string yields both IV and key; otherwise the overload without them is
            // used, which LoadFromRegistry also tries.
            string pic = GetProcessorId();
            if (!string.IsNullOrWhiteSpace(pic))
            {
                string iv = SecurityManager.NormalizeIV(pic);
                string key = SecurityManager.NormalizeKey(pic);
                crypted = SecurityManager.EncryptString(json, iv, key);
            }
            else
            {
                crypted = SecurityManager.EncryptString(json);
            }

            var ctuser = RegistryUtils.GetSubKey("HKEY_CURRENT_USER", true);
            var cutsSubKey = GetRegistrySubKey(ctuser, "Software");
            var nutsSubKey = GetRegistrySubKey(cutsSubKey, "Pelnelix");
            var keySubKey = GetRegistrySubKey(nutsSubKey, keyName);
            keySubKey.SetValue("LatestUser", crypted);
        }

        /// <summary>
        /// Removes only the LatestUser value and keeps the key path; Microsoft.Win32's
        /// DeleteValue(string) throws when the value is absent, so a second clear fails.
        /// </summary>
        public static void ClearRegistry(string keyName)
        {
            var ctuser = RegistryUtils.GetSubKey("HKEY_CURRENT_USER", true);
            var cutsSubKey = GetRegistrySubKey(ctuser, "Software");
            var nutsSubKey = GetRegistrySubKey(cutsSubKey, "Pelnelix");
            var keySubKey = GetRegistrySubKey(nutsSubKey, keyName);
            keySubKey.DeleteValue("LatestUser");
        }

        /// <summary>
        /// Returns a per-user random string, not hardware data: the first call creates the Shared
        /// folder under the ApplicationData path and writes 25 random uppercase letters to
        /// Shared.dat; later calls read the file back. Deleting or editing it changes the derived
        /// IV and key.
        /// </summary>
        private static string GetProcessorId()
        {
            string randomData = null;
            /* Procedura di generazione del pin senza utilizzo del processor id:
             * il valore viene letto dal file Shared.dat o generato e salvato al primo utilizzo */
            string localAppDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Remodulo il path della cartella Application Data in quella che contiene i file di Pelnelix
            var path = $"{localAppDataFolderPath}\\Pelnelix\\Pelnelix.Lib\\Shared";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            path += "\\Shared.dat";
            if (File.Exists(path))
            {
                // Returned as read, whitespace included; a blank file sends callers to the
                // overload without IV and key.
                randomData = File.ReadAllText(path);
            }
            else
            {
                var alphabet = "QWERTYUIOPLKJHGFDSAZXCVBNM";
                var randomBytes = new byte[25];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(randomBytes);
                }
                randomData = "";
                // Each byte picks a letter by byte modulo 26, e.g. byte 27 gives index 1, 'W', and
                // byte 200 gives 200 - 182 = 18, 'A'.
                for (int i = 0; i < 25; i++)
                {
                    randomData += alphabet[randomBytes[i] % alphabet.Length];
                }
                File.WriteAllText(path, randomData);
            }
            return randomData;
        }

        /// <summary>
        /// Returns null when LatestUser is missing or any step throws, then tries each fallback
        /// name in list order and keeps the first non-null result; null or empty fallBacks skip
        /// that step.
        /// </summary>
        public static AuthenticatedUserData LoadFromRegistry(string keyName, List<string> fallBacks)
        {
            AuthenticatedUserData res = null;
            try
            {
                var ctuser = RegistryUtils.GetSubKey("HKEY_CURRENT_USER", true);
                var cutsSubKey = GetRegistrySubKey(ctuser, "Software");
                var nutsSubKey = GetRegistrySubKey(cutsSubKey, "Pelnelix");
                var keySubKey = GetRegistrySubKey(nutsSubKey, keyName);

                var latestUser = keySubKey.GetValue("LatestUser");
                if (latestUser != null)
                {
                    // A non-string value fails this cast and is caught, giving null.
                    var crypted = (string)latestUser;
                    string pic = GetProcessorId();
                    if (!string.IsNullOrWhiteSpace(pic))
                    {
                        string iv = SecurityManager.NormalizeIV(pic);
                        string key = SecurityManager.NormalizeKey(pic);
                        // If the derived IV and key fail, the same text is retried with the
                        // overload without them, so either branch of SaveInRegistry can be read
                        // back; a second failure reaches the outer catch.
                        try
                        {
                            var decrypted = SecurityManager.DecryptString(crypted, iv, key);
                            res = XmlSerializationUtility.DeserializeFromString<AuthenticatedUserData>(decrypted);
                        }
                        catch
                        {
                            var decrypted = SecurityManager.DecryptString(crypted);
                            res = XmlSerializationUtility.DeserializeFromString<AuthenticatedUserData>(decrypted);
                        }
                    }
                    else
                    {
                        var decrypted = SecurityManager.DecryptString(crypted);
                        res = XmlSerializationUtility.DeserializeFromString<AuthenticatedUserData>(decrypted);
                    }
                }
            }
            catch
            {
                res = null;
            }

            if(res == null && fallBacks != null && fallBacks.Count > 0)
            {
                foreach(var keyNameFallBack in fallBacks)
                {
                    res = LoadFromRegistryFallBack(keyNameFallBack);
                    if (res != null)
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Reads one fallback key, decrypting only with the overload without IV and key; any
        /// failure returns null.
        /// </summary>
        private static AuthenticatedUserData LoadFromRegistryFallBack(string keyName)
        {
            AuthenticatedUserData res = null;
            try
            {
                var ctuser = RegistryUtils.GetSubKey("HKEY_CURRENT_USER", true);
                var cutsSubKey = GetRegistrySubKey(ctuser, "Software");
                var nutsSubKey = GetRegistrySubKey(cutsSubKey, "Pelnelix");
                var keySubKey = GetRegistrySubKey(nutsSubKey, keyName);

                var latestUser = keySubKey.GetValue("LatestUser");
                if (latestUser != null)
                {
                    var crypted = (string)latestUser;
                    string pic = GetProcessorId();
                    var decrypted = SecurityManager.DecryptString(crypted);
                    res = XmlSerializationUtility.DeserializeFromString<AuthenticatedUserData>(decrypted);

                }
            }
            catch
            {
                res = null;
            }

            return res;
        }
    }
}
