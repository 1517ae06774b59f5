using System;
using System.Collections.Generic;
using System.Linq;
using Pelnelix.Lib.SW.ExtensionMethods;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Microsoft.Win32;
using System.IO;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks.
    /// </summary>
    public static class AppUtility {
        /// <summary>
        /// Gets the SolidWorks Serial number installed on the system.
        /// </summary>
        /// <returns>The SolidWorks serial number installed on the system or an empty string if it's not possible to find it.</returns>
        public static string GetSldWorksSN() {
            // Stays empty when neither registry location holds a value, and that empty string is
            // what the caller gets back.
            string key= "";

            // The following code snippet works for 2007/2008/2009/2010/2011/2012 SP3.0
            // Under Win7 64 bit OS, the registry can be located under the following folder:
            key = Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\Licenses\Serial Numbers", "SolidWorks", "")); ;
            // Microsoft.Win32.Registry.GetValue returns null when the key is missing, and Convert.ToString turns
            // that into an empty string, so one emptiness check covers both a missing key and a
            // missing value.
            if (!string.IsNullOrEmpty(key)) {
                key = key.Replace(" ", "");
                // This assumes at least 16 characters remain once the spaces are gone; a shorter
                // value makes Substring throw ArgumentOutOfRangeException.
                key = key.Substring(0, 16);
            }
            else {
                // Under Win7 64 bit OS, the registry can be located under the following folder:
                key = Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\SolidWorks\Security", "Serial Number", ""));

                // SP3.1 introduces the space character into the registry data. You need to remove them before use
                if (!string.IsNullOrEmpty(key)) {
                    // This branch keeps the full length and does not cut the value to 16
                    // characters.
                    key = key.Replace(" ", "");
                }
            }

            return key;
        }

        
        /// <summary>
        /// Gets the SolidWorks version installed on the system.
        /// </summary>
        /// <returns>The SolidWorks version as an integer (ex. 2008) or 0 if it's not possible to get it.</returns>
        public static int GetSolidWorksVersion() {
            int r = 0;

            // The default value of the ProgID's CLSID key holds the class GUID that is used to
            // look up the versioned ProgID below.
            var v = Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\SldWorks.Application\CLSID", "", "") as string;

            if (!string.IsNullOrEmpty(v)) {
                var v2 = Microsoft.Win32.Registry.GetValue($@"HKEY_CLASSES_ROOT\CLSID\{v}\ProgID", "", "") as string;

                if (!string.IsNullOrEmpty(v2)) {
                    // Only the text after the last dot is used, so a ProgID such as
                    // "SldWorks.Application.26" gives 26.
                    int last_point = v2.LastIndexOf(".");

                    // A dot at index 0, or as the last character, leaves no usable suffix, and the
                    // method then returns 0.
                    if (last_point > 0 && last_point < v2.Length - 1) {
                        string str = v2.Substring(last_point + 1);

                        int sw_version;

                        if (!string.IsNullOrEmpty(str) && int.TryParse(str, out sw_version))
                            r = sw_version;
                    }
                }
            }

            // Returns 0 when any registry step fails or the suffix is not an integer.
            return r;
        }

        /// <summary>
        /// Gets the SolidWorks installed on the system release year.
        /// </summary>
        /// <returns>The SolidWorks release year as a string (ex. 2008) or an empty string if it's not possible to get it.</returns>
        public static string GetSolidWorksYearVersion() {
            string year_str = "";

            var v0 = Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\SldWorks.Application\CLSID", "", "") as string;

            if (!string.IsNullOrEmpty(v0) ) {
                // This reads the default value of the CLSID key, which is the class description,
                // and the year is taken from the digits in that text.
                var v1 = Microsoft.Win32.Registry.GetValue($"HKEY_CLASSES_ROOT\\CLSID\\{v0}", "", "") as string;

                if (!string.IsNullOrEmpty(v1)) {
                    string str = "";
                    bool tmp = false;

                    // Only the first contiguous run of digits is collected, so "Foo 2019 x64"
                    // gives "2019" and the later "64" is never reached.
                    for (int i = 0; i < v1.Length; i++) {
                        char c = v1[i];

                        if (char.IsDigit(c)) {
                            tmp = true;
                            str += c.ToString();
                        }
                        else {
                            if (tmp) {
                                tmp = false;
                                break;
                            }
                        }
                    }

                    // With no digits in the text, the method returns an empty string.
                    if (str.Length > 0)
                        year_str = str;
                }
            }

            return year_str;
        }

	    /// <summary>
	    /// Returns null when the year cannot be found, and an empty list when the year is known but
	    /// no folders are configured; callers must handle both cases.
	    /// </summary>
	    public static List<string> GetSolidWorksMaterialsCustomPaths()
	    {
		    List<string> paths = null;
		    var yearVer = GetSolidWorksYearVersion();

		    if (!string.IsNullOrEmpty(yearVer))
		    {
			    paths = new List<string>();
			    // The key path is built from the year string, so a wrong year read from the
			    // registry points this lookup at a key that does not exist.
			    var v0 = Microsoft.Win32.Registry.GetValue($"HKEY_CURRENT_USER\\Software\\SolidWorks\\SOLIDWORKS {yearVer}\\ExtReferences", "Material Database Folders", "") as string;

			    if (!string.IsNullOrEmpty(v0))				
				    paths.AddRange(v0.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries));
		    }

		    return paths;
	    }

        /// <summary>
        /// Get the window handle (HWND) of SolidWorks window.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <returns>The window handle or 0 if it's not possible to get it.</returns>
        public static long GetWindowHandle(ISldWorks app) {
            long r = 0;

            var frame = app.Frame() as Frame;

            if(frame!=null) {
                // The handle getter depends on the process bitness, because on 64-bit the 32-bit
                // getter cannot carry the full handle.
                if(IntPtr.Size==8)
                    r = frame.GetHWndx64();
                else
                    r = frame.GetHWnd();
            }

            // Returns 0 when the frame object is not available.
            return r;
        }

        /// <summary>
        /// Gets the SolidWorks document type from the file name extension.
        /// </summary>
        /// <param name="fileName">The fully qualified file name.</param>
        /// <returns>The SolidWorks document type.</returns>
        public static swDocumentTypes_e GetDocTypeFromFileName(string fileName) {
            swDocumentTypes_e result = swDocumentTypes_e.swDocNONE;

            if (!string.IsNullOrEmpty(fileName)) {
                var ext = Path.GetExtension(fileName);

                if (!string.IsNullOrEmpty(ext)) {
                    // The comparison ignores case, so ".SLDPRT" and ".sldprt" both match.
                    if (ext.Equals(".sldprt", StringComparison.InvariantCultureIgnoreCase))
                        result = swDocumentTypes_e.swDocPART;
                    else if (ext.Equals(".sldasm", StringComparison.InvariantCultureIgnoreCase))
                        result = swDocumentTypes_e.swDocASSEMBLY;
                    else if (ext.Equals(".slddrw", StringComparison.InvariantCultureIgnoreCase))
                        result = swDocumentTypes_e.swDocDRAWING;
                    else if (ext.Equals(".sldlfp", StringComparison.InvariantCultureIgnoreCase))
                        result = swDocumentTypes_e.swDocPART;
                    else
                        result = swDocumentTypes_e.swDocNONE;
                }
            }

            // Returns swDocNONE for a null or empty name, for a name without an extension, and for
            // any extension not listed above.
            return result;
        }

        /// <summary>
        /// Indicates if a document is the active document in SolidWorks.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <param name="doc">Document to check if it's active.</param>
        /// <returns>True if <paramref name="doc"/> is active in SolidWorks, false otherwise.</returns>
        public static bool IsActiveDocument(ISldWorks app, ModelDoc2 doc) {
            if (app == null) throw new ArgumentNullException(nameof(app));
            if (doc == null) throw new ArgumentNullException(nameof(doc));

            bool result = false;
            // When no document is active this is null, and the method then returns false without
            // comparing.
            var doc2 = app.IActiveDoc2;

            if(doc2!=null)
                result = doc2.IsEqualTo(doc);

            return result;
        }

        /// <summary>
        /// Finds the first opened document in SolidWorks that meets the specified conditions.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <param name="del">The delegate that defines the conditions of the document to search for.</param>
        /// <returns>The first document that meets the specified conditions, or null if nothing was found.</returns>
        /// <remarks>The documents are searched in the order they have been open in SolidWorks.</remarks>
        public static ModelDoc2 FindDocument(ISldWorks app, Func<ModelDoc2, bool> del) {
            if (app == null) throw new ArgumentNullException(nameof(app));
            if (del == null) throw new ArgumentNullException(nameof(del));

            ModelDoc2 doc = null;

            // Walks the open documents in their linked order and stops at the first one the
            // predicate accepts.
            for (var d = app.GetFirstDocument() as ModelDoc2; d != null; d = d.GetNext() as ModelDoc2) {
                if (del(d)) {
                    doc = d;
                    break;
                }
            }

            return doc;
        }

        /// <summary>
        /// Finds opened document(s) in SolidWorks that eventually meet the specified conditions.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <param name="del">The delegate that defines the conditions of the document to search for. Specify null to search for all opened documents.</param>
        /// <returns>The list of documents that meet the specified conditions.</returns>
        /// <remarks>The documents are searched in the order they have been open in SolidWorks.</remarks>
        public static List<ModelDoc2> FindDocuments(ISldWorks app, Func<ModelDoc2, bool> del = null) {
            if (app == null) throw new ArgumentNullException(nameof(app));

            var list = new List<ModelDoc2>();

            for (var d = app.GetFirstDocument() as ModelDoc2; d != null; d = d.GetNext() as ModelDoc2) {
                // With a null predicate, every open document is returned.
                if (del == null || del(d))
                    list.Add(d);
            }

            return list;
        }

        /// <summary>
        /// Gets the opened document(s) in SolidWorks with an associated window. Documents without a window might be 'headless', this means invisible.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <returns>The list of documents with an associated window.</returns>
        /// <remarks>The documents are searched in the order they have been open in SolidWorks.</remarks>
        public static List<ModelDoc2> DocumentsWithWindow(ISldWorks app) {
            if (app == null) throw new ArgumentNullException(nameof(app));

            var list = new List<ModelDoc2>();
            // Unlike the other lookups, the frame is not checked for null before ModelWindows is
            // read.
            var frame = app.IFrameObject();
            var wins = frame.ModelWindows;

            if (wins != null) {
                var wins1 = wins as object[];

                if (wins1 != null && wins1.Length > 0) {
                    foreach (var win in wins1) {
                        var win1 = win as ModelWindow;

                        if (win1 != null) {
                            var doc = win1.ModelDoc;
                            // Each window adds its document, so a document shown in several
                            // windows can appear more than once.
                            list.Add(doc);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Gets the build numbers of the current running instance of SolidWorks.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <returns>The integer value representing the instance build numbers.</returns>
        public static int GetVersion(ISldWorks app) {

            // Both GetVersion and GetSPNumber call GetBuildNumbers2 and parse the same build
            // string in their own way.
            app.GetBuildNumbers2(out string build, out string date, out string type);
            int ver = 0;

            if (!string.IsNullOrEmpty(build)) {
                // Example: "sw2019_SP3" becomes "2019_SP3", and the first four characters give
                // 2019.
                if (build.StartsWith("sw")) build = build.Substring(2);

                // A build string shorter than four characters, or one whose first four characters
                // are not numeric, gives 0.
                if (build.Length >= 4) {
                    build = build.Substring(0, 4);

                    if (int.TryParse(build, out var r))
                        ver = r;
                }
            }


            return ver;
        }

        /// <summary>
        /// Gets the Service Pack number of the current running instance of SolidWorks.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        /// <returns>The double value representing the Service Pack number.</returns>
        public static double GetSPNumber(ISldWorks app) {
            app.GetBuildNumbers2(out string build, out string date, out string type);
            double sp = 0.0;

            if (!string.IsNullOrEmpty(build)) {
                if (build.Length >= 2) {
                    var tmp = "_SP";
                    // When "_SP" is missing, IndexOf returns -1 and st becomes 2, so the parse
                    // runs on the text after the first two characters.
                    var st = build.IndexOf(tmp) + tmp.Length;
                    build = build.Substring(st, build.Length - st);

                    // A fixed en-US culture means the dot is always read as the decimal separator,
                    // whatever the system locale is.
                    if (double.TryParse(build, System.Globalization.NumberStyles.Number, new System.Globalization.CultureInfo("en-US"), out var r))
                        sp = r;
                }
            }

            return sp;
        }

        /// <summary>
        /// Checks it an add-in is compatible with the SolidWorks version it's running on basing of the release date of the add-in.
        /// </summary>
        /// <param name="app">The SolidWorks Application where the add-in is running on.</param>
        /// <param name="addInReleaseDate">The release date of the add-in.</param>
        /// <returns>True is the add-in is compatible or false otherwise.</returns>
        public static bool CheckAppDateCompatibilty(ISldWorks app, DateTime addInReleaseDate) {
            var swVer = GetVersion(app);
            var result = Compatibility.IsCompatible(swVer, addInReleaseDate);

            return result;
        }

        /// <summary>
        /// Checks it an add-in is compatible with the SolidWorks version it's running on basing of the release date of the add-in.
        /// </summary>
        /// <param name="addInReleaseDate">The release date of the add-in.</param>
        /// <returns>True is the add-in is compatible or false otherwise.</returns>
        public static bool CheckAppDateCompatibilty(DateTime addInReleaseDate) {
            // Uses the registry year instead of the running instance, so the result reflects the
            // installed version even when SolidWorks is not running.
            var swVer = GetSolidWorksYearVersion();

            if (!string.IsNullOrEmpty(swVer)) {
                // Parsing cannot fail here, because the year string is built only from digit
                // characters.
                var result = Compatibility.IsCompatible(int.Parse(swVer), addInReleaseDate);

                return result;
            }

            return false;
        }

        /// <summary>
        /// Backups a single file SolidWorks journal in case of a crash. See https://forum.solidworks.com/thread/34084 for the journal file location.
        /// This method was created only on the base of knowledges obtained from that page.
        /// </summary>
        /// <param name="app">The SolidWorks Application object.</param>
        public static void BackupJournalFile(ISldWorks app) {
            var swVer = GetVersion(app);

            // The version number from GetVersion becomes part of the folder name, so 2019 gives
            // "Solidworks 2019".
            string journalFile_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), $@"SolidWorks\Solidworks {swVer}", "swxJRNL.BAK");

            if (System.IO.File.Exists(journalFile_path)) {
                string recoverDir_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"SolidWorks\CXPA");

                if (Directory.Exists(recoverDir_path)) {
                    var subDirs = Directory.GetFiles(recoverDir_path, "*.zip");

                    //Get most recent SolidWorks crash recovery zip(s)
                    string zip = (from f in subDirs select f).Max();

                    if (zip != null) {
                        //Only backup if the latest crash zip is not present
                        string journal_bak_location = Path.ChangeExtension(zip, "swj");

                        if (!System.IO.File.Exists(journal_bak_location)) {
                            // Overwrite is false, and the existence check above means an earlier
                            // backup is never replaced.
                            System.IO.File.Copy(journalFile_path, journal_bak_location, false);
                        }
                    }
                }
            }
        }

	    /// <summary>
	    /// Gets the history of versions that this SolidWorks file has gone through.
	    /// </summary>
	    /// <param name="app">The SolidWorks Application object.</param>
	    /// <param name="fullPath">The full path of the file.</param>
	    /// <returns>SWFileVersions and corresponding SWBuilds.</returns>
	    public static Dictionary<SWFileVersions, List<SWBuild>> GetVersionHistory(ISldWorks app, string fullPath) {
            var list = new Dictionary<SWFileVersions, List<SWBuild>>();
            // A null result here makes the foreach throw; the path is not checked beforehand.
            var h = app.VersionHistory(fullPath) as Array;

            foreach (var historyItem in h) {
                var text = historyItem.ToString();
                SWFileVersions v;
                List<SWBuild> build;

                GetVersionFromHistoryItem(text, out v, out build);

                // Dictionary.Add throws when two history items map to the same SWFileVersions
                // value.
                list.Add(v, build);
            }

            return list;
        }

        /// <summary>
        /// Figures out the version from the history item.
        /// </summary>
        /// <param name="historyItem">The history item.</param>
        /// <param name="version">SolidWorks release version enumeration.</param>
        /// <param name="swBuilds">The SolidWorks binary build history.</param>
        public static void GetVersionFromHistoryItem(string historyItem, out SWFileVersions version, out List<SWBuild> swBuilds) {
            // An item is expected to look like "N[yyyy/ddd,yyyy/ddd]", that is, a version number
            // followed by build entries in brackets.
            swBuilds = new List<SWBuild>();

            int bracket = historyItem.IndexOf("[");
            // Without a "[", IndexOf returns -1 and Substring throws; the parsing has no guard
            // against malformed items.
            string str = historyItem.Substring(0, bracket);
            int num = int.Parse(str);
            version = (SWFileVersions)num;

            // This strips the "[" and the final character, which is assumed to be "]".
            string exbuilds = historyItem.Substring(bracket + 1, historyItem.Length - bracket - 2);

            foreach (var item in exbuilds.Split(',')) {
                // The variable is reused here to hold the position of the slash separating year
                // from day.
                bracket = item.IndexOf("/");
                int year = int.Parse(item.Substring(0, bracket));
                int day = int.Parse(item.Substring(bracket + 1, item.Length - bracket - 1));

                swBuilds.Add(new SWBuild {
                    Year = year,
                    DayOTheYear = day
                });
            }
        }
    }

    /// <summary>
    /// Contains info of the day of the year and year of the SolidWorks build.
    /// </summary>
    public class SWBuild {
        /// <summary>
        /// Returns the year of the build.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Returns the day of the year of the build.
        /// </summary>
        public int DayOTheYear { get; set; }
    }
}
