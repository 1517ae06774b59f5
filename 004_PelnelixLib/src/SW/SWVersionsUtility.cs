namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Helpers that name SolidWorks file versions.
    /// </summary>
    public static class SWVersionsUtility {

        /// <summary>
        /// Returns the version name given a specific version number
        /// </summary>
        /// <param name="swVersion">The version number</param>
        /// <returns>The version name</returns>
        public static string GetVersionNameShort(SWFileVersions swVersion) {
            return GetVersionNameShort((int)swVersion);
        }

        /// <summary>
        /// Returns the version name given a specific version number
        /// </summary>
        /// <param name="swVersion">The version number</param>
        /// <returns>The version name</returns>
        public static string GetVersionNameShort(int swVersion) {
            // Every "SolidWorks" in the name is removed; the spaces around it stay.
            return GetVersionName(swVersion).Replace("SolidWorks", "");
        }

        /// <summary>
        /// Returns the version name given a specific version number
        /// </summary>
        /// <param name="swVersion">The version number</param>
        /// <returns>The version name</returns>
        public static string GetVersionName(int swVersion) {
            string result = SWFileVersions.UnKnown.ToString();
            // Enum.GetValues returns members sorted by their underlying values, taken as unsigned,
            // so the loop stops at the first member at or above swVersion. A number between two
            // members gets the higher member's name plus " Beta". A number above every member
            // keeps the UnKnown name.
            foreach (SWFileVersions v in System.Enum.GetValues(typeof(SWFileVersions))) {
                if (swVersion == (int)v) {
                    result = v.ToString();
                    break;
                }
                if (swVersion < (int)v) {
                    result = v.ToString() + " Beta";
                    break;
                }
            }
            // Member names use underscores where the displayed name has spaces.
            result = result.Replace("_", " ");
            return result;
        }

        /// <summary>
        /// Returns the version name given a specific version number
        /// </summary>
        /// <param name="swVersion">The version number</param>
        /// <returns>The version name</returns>
        public static string GetVersionName(SWFileVersions swVersion) {
            return GetVersionName((int)swVersion);
        }
    }

}
