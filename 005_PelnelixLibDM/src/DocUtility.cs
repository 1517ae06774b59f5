using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Pelnelix.Lib.Imaging;
using Pelnelix.Lib.SW;
using Pelnelix.Lib.DM.Localization; 

namespace Pelnelix.Lib.DM
{
    using DM = SolidWorks.Interop.swdocumentmgr;

    /// <summary>
    /// Various extension methods to work with <see cref="DM.SwDMDocumentClass">document class</see>
    /// </summary>
    public static class DocUtility
    {

        /// <summary>
        /// Returns the <see cref="DM.SwDmDocumentType"/> of given file
        /// <para>It just checks the extension</para>
        /// </summary>
        /// <param name="fullPath">File name with or without full path</param>
        /// <returns>The <see cref="DM.SwDmDocumentType"/> of given file</returns>
        /// <exception cref="Exception">If file extension is not that of a SolidWorks document</exception>
        public static DM.SwDmDocumentType GetDocumentType(string fullPath)
        {
            DM.SwDmDocumentType retVal;
            // Trim and lower-case make the match ignore surrounding spaces and letter case, so "
            // Part.SLDPRT " is taken as a part. ToLower uses the current culture.
            string sLower = fullPath.Trim().ToLower();

            // Only the ending is tested; the file is never opened, so a renamed or missing file
            // still gets a type.
            if (sLower.EndsWith(".sldprt"))
            {
                retVal = DM.SwDmDocumentType.swDmDocumentPart;
            }
            else if (sLower.EndsWith(".sldasm"))
            {
                retVal = DM.SwDmDocumentType.swDmDocumentAssembly;
            }
            else if (sLower.EndsWith(".slddrw"))
            {
                retVal = DM.SwDmDocumentType.swDmDocumentDrawing;
            }
            else
            {
                // Any other extension, including an empty string, throws a plain Exception rather
                // than returning a default type. A null path throws earlier, at Trim.
                throw new Exception(string.Format(Locale.UnhandledExtension, fullPath));
            }

            return retVal;
        }


        /// <summary>
        /// Returns an empty list, never null, when there is no configuration manager, no
        /// configurations or no names array, so callers can test Count alone.
        /// </summary>
        public static List<string> GetConfigurationNames(DM.ISwDMDocument17 doc)
        {

            if (doc == null) throw new ArgumentNullException("doc");
            List<string> retList = new List<string>();
            DM.ISwDMConfigurationMgr cmgr = doc.ConfigurationManager;
            if (cmgr != null)
            {
                // The count is checked first so that GetConfigurationNames is not asked for names
                // on a document that has no configurations.
                if (cmgr.GetConfigurationCount() > 0)
                {
                    // The interop call returns a plain object; the "as" cast turns any other shape
                    // into null, which leaves the list empty instead of throwing.
                    string[] confNames = cmgr.GetConfigurationNames() as string[];
                    if (confNames != null)
                    {
                        retList = new List<string>();
                        retList.AddRange(confNames);
                    }
                }
            }

            return retList;

        }

        /// <summary>
        /// Returns retrieved sheets of <paramref name="doc">document</paramref>
        /// </summary>
        public static List<DM.ISwDMSheet3> GetAllSheets(DM.ISwDMDocument17 doc) {

            if (doc == null) throw new ArgumentNullException("doc");

            // Unlike GetConfigurationNames, this returns null rather than an empty list when the
            // document yields no sheet array, so callers must test for null.
            List<DM.ISwDMSheet3> retSheets = null;
            
            object sheetsoos = doc.GetSheets();
            object[] sheetos;
            if (sheetsoos != null && (sheetos = sheetsoos as object[]) != null)
            {
                retSheets = new List<DM.ISwDMSheet3>();
                // Each element is cast directly, so an element that is not an ISwDMSheet3 throws
                // InvalidCastException instead of being skipped.
                foreach (object o in sheetos) retSheets.Add((DM.ISwDMSheet3)o);
            }

            return retSheets;

        }

        /// <summary>
        /// Returns retrieved views of <paramref name="doc">document</paramref>
        /// </summary>
        public static List<DM.ISwDMView> GetAllViews(DM.ISwDMDocument17 doc)
        {

            if (doc == null) throw new ArgumentNullException("doc");

            // Returns null, not an empty list, when the document yields no view array.
            List<DM.ISwDMView> retSheets = null;

            object viewsoos = doc.GetViews();
            object[] views;
            if (viewsoos != null && (views = viewsoos as object[]) != null)
            {
                retSheets = new List<DM.ISwDMView>();
                foreach (object o in views) retSheets.Add((DM.ISwDMView)o);
            }

            return retSheets;

        }


        /// <summary>
        /// Returns the preview image of configuration with given name
        /// </summary>
        /// <param name="doc">The parent SolidWorks <see cref="DM.ISwDMDocument8">document</see></param>
        /// <param name="confName">Configuration name, case insensitive</param>
        /// <param name="width">Width in pixels, set 0 to keep native</param>
        ///  <param name="height">Height in pixels, set 0 to keep native</param>
        /// <returns>The preview <see cref="Bitmap"/> if it is managed to retrieve, null if not</returns>
        public static Bitmap GetModelPreview(DM.ISwDMDocument17 doc, string confName, int width = 0, int height = 0)
        {

            if (doc == null) throw new ArgumentNullException("doc");

            Bitmap retImage = null;
            DM.ISwDMConfigurationMgr cmgr = doc.ConfigurationManager;
            if (cmgr != null)
            {
                // An empty or null name falls back to the active configuration.
                if (string.IsNullOrEmpty(confName)) confName = cmgr.GetActiveConfigurationName();

                // The configuration manager is asked for names again here, so a document without
                // configurations returns null without any lookup.
                List<string> confs = GetConfigurationNames(doc);
                if (confs != null && confs.Count > 0)
                {
                    // Replaces the caller's spelling with the stored spelling when one matches
                    // case-insensitively, so "default" finds "Default". With no match the given
                    // name is kept and the lookup below may fail, which leads to the fallback
                    // loop.
                    confName = confs.Where(x => x.Equals(confName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault() ?? confName;
                    object oPic = null;
                    DM.SwDmPreviewError err = 0;
                    DM.ISwDMConfiguration14 conf = cmgr.GetConfigurationByName(confName) as DM.ISwDMConfiguration14;
                    if (conf != null)
                    {
                        oPic = conf.GetPreviewPNGBitmap(out err);
                        // PNG is tried first; the older bitmap call is the fallback when the PNG
                        // call gives nothing or reports an error, and its error code replaces the
                        // first one.
                        if (oPic == null || err != 0) { oPic = conf.GetPreviewBitmap(out err); }
                    }

                    // A preview counts only when both the object and swDmPreviewErrorNone are
                    // present; either failing sends control to the loop over all configurations.
                    if (conf != null && oPic != null && err == DM.SwDmPreviewError.swDmPreviewErrorNone)
                    {

                        Bitmap pic = new Bitmap(PictureDispConverter.PictureDispToImage(oPic));
                        // Resizing happens only when both sides are positive. A single positive
                        // side, such as 200x0, keeps the native size.
                        if (width > 0 && height > 0) retImage = ImageManager.ResizeTo(new Size(width, height), pic, true);
                        else retImage = pic;
                    }
                    else
                    {
                        //try with other available confs
                        foreach (string cnfn in confs)
                        {

                            // The requested configuration is tried again in this loop, so a
                            // failing name costs a second attempt. The first configuration in list
                            // order that gives a preview wins.
                            conf = cmgr.GetConfigurationByName(cnfn) as DM.ISwDMConfiguration14;
                            if (conf != null)
                            {
                                oPic = conf.GetPreviewPNGBitmap(out err);
                                if (oPic == null || err != 0) { oPic = conf.GetPreviewBitmap(out err); }
                            }

                            // If no configuration yields a preview, retImage stays null. That is
                            // the documented failure result.
                            if (conf != null && oPic != null && err == DM.SwDmPreviewError.swDmPreviewErrorNone)
                            {
                                Bitmap pic = new Bitmap(PictureDispConverter.PictureDispToImage(oPic));
                                if (width > 0 && height > 0) retImage = ImageManager.ResizeTo(new Size(width, height), pic, true);
                                else retImage = pic;

                                break;
                            }

                        }
                    }
                }
            }

            return retImage;

        }


        /// <summary>
        /// Returns the preview image of drawing with given sheet
        /// </summary>
        /// <param name="doc">The parent SolidWorks <see cref="DM.ISwDMDocument8">document</see></param>
        /// <param name="sheetName">Sheet name, case insensitive</param>
        /// <param name="width">Width in pixels, set 0 to keep native</param>
        /// <param name="height">Height in pixels, set 0 to keep native</param>
        /// <returns>The preview <see cref="Bitmap"/> if it is managed to retrieve, null if not</returns>
        public static Bitmap GetDrawingPreview(DM.ISwDMDocument17 doc, string sheetName, int width = 0, int height = 0)
        {


            if (doc == null) throw new ArgumentNullException("doc");

            Bitmap retImage = null;
            List<DM.ISwDMSheet3> sheets = GetAllSheets(doc);
            if (sheets != null)
            {
                // An empty name takes the active sheet. If the active name is null, sheetName
                // stays empty, matches no sheet, and the loop below picks the first usable sheet.
                if(string.IsNullOrEmpty(sheetName))sheetName = doc.GetActiveSheetName() ?? sheetName;
                // The sheet name is compared case-insensitively. Only the PNG preview is tried for
                // sheets; there is no bitmap fallback as there is for configurations.
                DM.ISwDMSheet3 sheet = sheets.Where(x => x.Name.Equals(sheetName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                DM.SwDmPreviewError err = 0;
                object oPic;
                if (sheet != null && (oPic = sheet.GetPreviewPNGBitmap(out err)) != null && err == DM.SwDmPreviewError.swDmPreviewErrorNone)
                {
                    Bitmap pic = new Bitmap(PictureDispConverter.PictureDispToImage(oPic));
                    if (width > 0 && height > 0) retImage = ImageManager.ResizeTo(new Size(width, height), pic, true);
                    else retImage = pic;
                } else
                {
                    //try with other available sheets
                    foreach (DM.ISwDMSheet3 sh in sheets)
                    {


                        // Null entries are skipped. The first sheet in document order with a clean
                        // PNG preview is used.
                        if (sh != null && (oPic = sh.GetPreviewPNGBitmap(out err)) != null && err == DM.SwDmPreviewError.swDmPreviewErrorNone)
                        {
                            Bitmap pic = new Bitmap(PictureDispConverter.PictureDispToImage(oPic));
                            if (width > 0 && height > 0) retImage = ImageManager.ResizeTo(new Size(width, height), pic, true);
                            else retImage = pic;

                            break;
                        }

                    }
                }
            }

            return retImage;

        }

        [Obsolete("Moved to Pelnelix.Lib.SW.SWVersionsUtility in Pelnelix.Lib assembly")]
        public static string GetVersionName(int swVersion)
        {
            return SWVersionsUtility.GetVersionName(swVersion);
        }
        
        /// <summary>
        /// Returns the SolidWorks version used to save the file
        /// </summary>
        /// <returns>SwFileVersions enum</returns>
        public static SW.SWFileVersions GetVersion(this DM.ISwDMDocument doc)
        {
            // The raw version number is cast without a range check, so a value with no matching
            // member still becomes a SWFileVersions value.
            return (SW.SWFileVersions)doc.GetVersion();
        }

    }

}
