/*
 * Finds the installed SOLIDWORKS Document Manager through the registry, picks a license key from
 * its file version, and creates the application object that the other helpers need. GetDMVersion
 * is the shared source of that version: IsDocumentManagerInstalled and Create both branch on its
 * FileMajorPart, and a null result means nothing was found. The file-type helpers classify a path
 * by its extension alone. OpenDocument and RefItemInfo rely on that classification when they ask
 * the application for a document. GetReferences builds a root RefItemInfo for a file and fills it
 * through ReadReferences, so a caller first gets an application from Create.
 */
using Microsoft.Win32;
using SolidWorks.Interop.swdocumentmgr;
using System;
using System.Diagnostics;
using System.IO;

namespace Pelnelix.Lib.DM
{
    /// <summary>
    /// Utility for application management
    /// </summary>
    public static class AppUtility
    {
        /// <summary>
        /// Check if Document Manager is installed on computer
        /// </summary>
        public static bool IsDocumentManagerInstalled()
        {
            // Any registry failure or a missing server file makes GetDMVersion return null, so
            // this reports false instead of throwing.
            return AppUtility.GetDMVersion() != null;
        }

        /// <summary>
        /// Check if Document Manager is installed on computer respects a minVersion year
        /// </summary>
        public static bool IsDocumentManagerInstalled(int minVersion)
        {
            bool ret = false;
            FileVersionInfo versionInfo = AppUtility.GetDMVersion();
            // Without version info the method keeps false, whatever minVersion is.
            if (versionInfo != null)
            {
                int currVersion = 0;
                // The major version maps to a release year. Majors of 28 and up add 1992, so 28
                // gives 2020 and 30 gives 2022. Majors 23 to 27 map one by one to 2015–2019, and
                // anything below 23 counts as 2014. With minVersion 2018 and major 26, currVersion
                // is 2018 and the check passes.
                if (versionInfo.FileMajorPart >= 28)
                    currVersion = versionInfo.FileMajorPart + 1992;
                else if (versionInfo.FileMajorPart == 27)
                    currVersion = 2019;
                else if (versionInfo.FileMajorPart == 26)
                    currVersion = 2018;
                else if (versionInfo.FileMajorPart == 25)
                    currVersion = 2017;
                else if (versionInfo.FileMajorPart == 24)
                    currVersion = 2016;
                else if (versionInfo.FileMajorPart == 23)
                    currVersion = 2015;
                else
                    currVersion = 2014;

                ret = currVersion >= minVersion;
            }
            return ret;
        }

        /// <summary>
        /// Get Document Manager version information
        /// </summary>
        public static FileVersionInfo GetDMVersion()
        {
            FileVersionInfo ret = null;
            try
            {
                // The class factory's ProgID key holds the CLSID as its default value. A missing
                // key gives null and a missing value gives the empty default, and both end the
                // lookup here.
                string swDocMgrCLSID = Microsoft.Win32.Registry.GetValue(@"HKEY_CLASSES_ROOT\SwDocumentMgr.SwDMClassFactory\CLSID", "", "") as string;
                if (!string.IsNullOrEmpty(swDocMgrCLSID))
                {
                    // The CLSID's InprocServer32 default value is the path of the in-process
                    // server file, and that file's version identifies the installed release.
                    string swDocMgrInstallerFile = Microsoft.Win32.Registry.GetValue($@"HKEY_CLASSES_ROOT\CLSID\{swDocMgrCLSID}\InprocServer32", "", "") as string;
                    if (!string.IsNullOrEmpty(swDocMgrInstallerFile) && System.IO.File.Exists(swDocMgrInstallerFile))
                        ret = FileVersionInfo.GetVersionInfo(swDocMgrInstallerFile);
                }
            }
            catch { }

            // Registry errors are swallowed above, so null stands both for not installed and for
            // not readable.
            return ret;
        }

        /// <summary>
        /// Create and return DM application
        /// </summary>
        public static ISwDMApplication4 Create()
        {
            // The license key passed to GetApplication below is chosen to match the installed
            // release.
            SwDMClassFactory classFactory = new SwDMClassFactoryClass();
            FileVersionInfo versionInfo = AppUtility.GetDMVersion();
            string licKey;
            // Any major above 27 uses the newest key. A null version or a major below 23 falls
            // through to the oldest key.
            if (versionInfo != null && versionInfo.FileMajorPart > 27)
                licKey = Properties.Resources.DMLicenseKey2020;
            else if (versionInfo != null && versionInfo.FileMajorPart == 27)
                licKey = Properties.Resources.DMLicenseKey2019;
            else if (versionInfo != null && versionInfo.FileMajorPart == 26)
                licKey = Properties.Resources.DMLicenseKey2018;
            else if (versionInfo != null && versionInfo.FileMajorPart == 25)
                licKey = Properties.Resources.DMLicenseKey2017;
            else if (versionInfo != null && versionInfo.FileMajorPart == 24)
                licKey = Properties.Resources.DMLicenseKey2016;
            else if (versionInfo != null && versionInfo.FileMajorPart == 23)
                licKey = Properties.Resources.DMLicenseKey2015;
            else
                licKey = Properties.Resources.DMLicenseKey2014;

            // The 'as' cast yields null when GetApplication returns an object that does not
            // implement ISwDMApplication4, so callers must check the result.
            ISwDMApplication4 ret = classFactory.GetApplication(licKey) as ISwDMApplication4;
            return ret;
        }

        /// <summary>
        /// Classifies a path by extension only and ignores case, so 'Bracket.SLDPRT' gives
        /// swDmDocumentPart. A path with no extension, or with any other extension, gives
        /// swDmDocumentUnknown. The file is neither opened nor checked for existence.
        /// </summary>
        public static SwDmDocumentType GetDMDocType(string fileName)
        {
            SwDmDocumentType ret = SwDmDocumentType.swDmDocumentUnknown;
            string extension = Path.GetExtension(fileName);
            if (!string.IsNullOrEmpty(extension))
            {
                // '.sldlfp' is treated as a part as well, so IsPart and IsPartOrAssembly return
                // true for it.
                if (extension.Equals(".sldprt", StringComparison.InvariantCultureIgnoreCase))
                    ret = SwDmDocumentType.swDmDocumentPart;
                else if (extension.Equals(".sldasm", StringComparison.InvariantCultureIgnoreCase))
                    ret = SwDmDocumentType.swDmDocumentAssembly;
                else if (extension.Equals(".slddrw", StringComparison.InvariantCultureIgnoreCase))
                    ret = SwDmDocumentType.swDmDocumentDrawing;
                else if (extension.Equals(".sldlfp", StringComparison.InvariantCultureIgnoreCase))
                    ret = SwDmDocumentType.swDmDocumentPart;

            }
            return ret;
        }

        public static bool IsSolidWorksFile(string fileName)
        {
            return GetDMDocType(fileName) != SwDmDocumentType.swDmDocumentUnknown;
        }
        public static bool IsDrawing(string fileName)
        {
            return GetDMDocType(fileName) == SwDmDocumentType.swDmDocumentDrawing;
        }

        public static bool IsPart(string fileName)
        {
            return GetDMDocType(fileName) == SwDmDocumentType.swDmDocumentPart;
        }

        public static bool IsAssembly(string fileName)
        {
            return GetDMDocType(fileName) == SwDmDocumentType.swDmDocumentAssembly;
        }

        public static bool IsPartOrAssembly(string fileName)
        {
            return IsPart(fileName) || IsAssembly(fileName);
        }

        /// <summary>
        /// Return information about references of the file
        /// </summary>
        /// <param name="fileName">Path of document</param>
        /// <param name="allLevels">When true, returns all references of the sub-assemblies</param>
        /// <param name="alsoDrawings">When true, also the top parent's drawings will be attached to the list</param>
        /// <param name="needSuppress">When true, returns only references found in unsuppressed parts and assemblies</param>
        /// <param name="searchPaths">Optional search paths (if you wish SOLIDWORKS Document Manager should look to any referenced models in other folders, specify them in this argument)</param>
        public static RefItemInfo GetReferences(ISwDMApplication4 app, string fileName, bool allLevels = false, bool alsoDrawings = false, bool needSuppress = false, string[] searchPaths = null)
        {
            // The check happens here, so a null application fails before any root item is created.
            if (app == null)
                throw new ArgumentNullException("app");

            // Each call starts a new root with its own item list, so results from separate calls
            // never share nodes.
            RefItemInfo ret = RefItemInfo.Create(fileName);
            ret.ReadReferences(app, allLevels, alsoDrawings, needSuppress, searchPaths);
            return ret;
        }

        /// <summary>
        /// Open a document with specific application
        /// </summary>
        /// <param name="fullPath">Full path of document</param>
        public static ISwDMDocument OpenDocument(ISwDMApplication4 app, string fullPath, bool allowReadOnly, out SwDmDocumentOpenError err)
        {
            // The document type passed to GetDocument comes from the extension, so an unrecognised
            // extension is sent as swDmDocumentUnknown. The open result is reported through err.
            return app.GetDocument(fullPath, GetDMDocType(fullPath), allowReadOnly, out err);
        }
    }
}
