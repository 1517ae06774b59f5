/*
 * Turns a full registry path written as text, such as "HKEY_LOCAL_MACHINE\SOFTWARE\X", into a
 * RegistryHive and a path relative to it, then opens that path one segment at a time. GetSubKey is
 * the public entry point. It calls GetRegitryParameters to split the path, then OpenPath on a base
 * key from the 64-bit view, the 32-bit view, or both in turn. GetHiveName and GetMainKey map
 * RegistryHive values to the hive name strings and to the static Registry root keys.
 */
using Microsoft.Win32;
using System;

namespace Pelnelix.Lib.Registry
{
    public class RegistryUtils
    {
        #region HIVE CONSTANTS

        public const string HKEY_LOCAL_MACHINE = "HKEY_LOCAL_MACHINE";
        public const string HKEY_CURRENT_USER = "HKEY_CURRENT_USER";
        public const string HKEY_CLASSES_ROOT = "HKEY_CLASSES_ROOT";
        public const string HKEY_USERS = "HKEY_USERS";
        public const string HKEY_PERFORMANCE_DATA = "HKEY_PERFORMANCE_DATA";
        public const string HKEY_CURRENT_CONFIG = "HKEY_CURRENT_CONFIG";
        public const string HKEY_DYN_DATA = "HKEY_DYN_DATA";


        #endregion

        private static string GetHiveName(Microsoft.Win32.RegistryHive hive)
        {
            // Any hive value not listed in the switch gives null.
            string reslt = null;
            switch (hive)
            {
                case RegistryHive.ClassesRoot: reslt = HKEY_CLASSES_ROOT; break;
                case RegistryHive.CurrentConfig: reslt = HKEY_CURRENT_CONFIG; break;
                case RegistryHive.CurrentUser: reslt = HKEY_CURRENT_USER; break;
                case RegistryHive.DynData: reslt = HKEY_DYN_DATA; break;
                case RegistryHive.LocalMachine: reslt = HKEY_LOCAL_MACHINE; break;
                case RegistryHive.PerformanceData: reslt = HKEY_PERFORMANCE_DATA; break;
                case RegistryHive.Users: reslt = HKEY_USERS; break;
            }
            return reslt;
        }

        private static string GetRegitryParameters(string fullKey, out Microsoft.Win32.RegistryHive hive)
        {
            // The out parameter must be assigned on every path. Each branch that does not throw
            // overwrites this default.
            hive = Microsoft.Win32.RegistryHive.CurrentUser;
            string hiveName = null;
            string fKey = null;

            // Matching is case-sensitive and uses Contains, so the hive name may appear anywhere
            // in the string. The names are tried in this order, and the first match wins. A null
            // fullKey throws NullReferenceException here.
            if (fullKey.Contains(HKEY_LOCAL_MACHINE))
                hive = Microsoft.Win32.RegistryHive.LocalMachine;
            else if (fullKey.Contains(HKEY_CURRENT_USER))
                hive = Microsoft.Win32.RegistryHive.CurrentUser;
            else if (fullKey.Contains(HKEY_USERS))
                hive = Microsoft.Win32.RegistryHive.Users;
            else if (fullKey.Contains(HKEY_CLASSES_ROOT))
                hive = Microsoft.Win32.RegistryHive.ClassesRoot;
            else if (fullKey.Contains(HKEY_CURRENT_CONFIG))
                hive = Microsoft.Win32.RegistryHive.CurrentConfig;
            else if (fullKey.Contains(HKEY_DYN_DATA))
                hive = Microsoft.Win32.RegistryHive.DynData;
            else if (fullKey.Contains(HKEY_PERFORMANCE_DATA))
                hive = Microsoft.Win32.RegistryHive.PerformanceData;
            else
                throw new Exception(string.Format("Can't find hive key for registry {0}", fullKey));

            hiveName = GetHiveName(hive);
            // Only as many characters as the hive name has are cut from the start, so the path
            // must begin with the hive name. Example: "HKEY_CURRENT_USER\Software\App" becomes
            // "\Software\App", and then "Software\App" once the leading backslash is removed.
            fKey = fullKey.Substring(hiveName.Length);
            if (fKey.StartsWith(@"\"))
                fKey = fKey.Substring(1);

            return fKey;
        }

        public static RegistryKey GetSubKey(string fullKey, bool writeAccess)
        {
            RegistryHive hive;
            string fKey = GetRegitryParameters(fullKey, out hive);
            RegistryKey currentKey = null;

            // Only a 64-bit process opens the 64-bit view first; a 32-bit process always uses the
            // 32-bit view. A path missing from the 64-bit view is looked up again in the 32-bit view.
            if (Environment.Is64BitProcess)//cerca prima nel registro a 64 bit e poi su quello a 32
                currentKey = OpenPath(RegistryKey.OpenBaseKey(hive, RegistryView.Registry64), fKey, writeAccess);

            // This runs in a 32-bit process, or when the 64-bit lookup found nothing. If neither
            // view has the full path, the result is null.
            if (currentKey == null)
                currentKey = OpenPath(RegistryKey.OpenBaseKey(hive, RegistryView.Registry32), fKey, writeAccess);

            return currentKey;
        }

        private static RegistryKey OpenPath(RegistryKey currentKey, string fKey, bool writeAccess)
        {
            if (currentKey != null)
            {
                // Empty segments are dropped, so doubled or trailing backslashes are ignored. An
                // empty path returns the base key itself.
                string[] keysArr = fKey.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string key in keysArr)
                {
                    // Each step opens the next segment under the key returned by the previous
                    // step. writeAccess applies to every segment along the way.
                    currentKey = currentKey.OpenSubKey(key, writeAccess);
                    // A missing segment stops the walk and makes the whole lookup return null.
                    if (currentKey == null)
                        break;
                }
            }
            return currentKey;
        }



        private static RegistryKey GetMainKey(Microsoft.Win32.RegistryHive hive)
        {
            Microsoft.Win32.RegistryKey mainKey = null;
            switch (hive)
            {
                case Microsoft.Win32.RegistryHive.ClassesRoot:
                    mainKey = Microsoft.Win32.Registry.ClassesRoot;
                    break;
                case Microsoft.Win32.RegistryHive.CurrentConfig:
                    mainKey = Microsoft.Win32.Registry.CurrentConfig;
                    break;
                case Microsoft.Win32.RegistryHive.CurrentUser:
                    mainKey = Microsoft.Win32.Registry.CurrentUser;
                    break;
                case Microsoft.Win32.RegistryHive.LocalMachine:
                    mainKey = Microsoft.Win32.Registry.LocalMachine;
                    break;
                case Microsoft.Win32.RegistryHive.DynData:
                // DynData has no branch of its own and falls through to the PerformanceData root.
                case Microsoft.Win32.RegistryHive.PerformanceData:
                    mainKey = Microsoft.Win32.Registry.PerformanceData;
                    break;
                case Microsoft.Win32.RegistryHive.Users:
                    mainKey = Microsoft.Win32.Registry.Users;
                    break;
            }
            return mainKey;
        }
    }

}
