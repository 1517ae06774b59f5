using System;
using System.Collections.Generic;
using Pelnelix.Lib.SW;
using System.Drawing;

namespace Pelnelix.Lib.DM.ExtensionMethods
{
    using DM = SolidWorks.Interop.swdocumentmgr;

    /// <summary>
    /// Set of extension methods of <see cref="DM.SwDMApplicationClass" />
    /// </summary>
    public static class AppUtilityExtensionMethods
    {

        /// <summary>
        /// Traces references of <paramref name="fileName" />  throurgh its structure.
        /// <para>Not resolved references are left with empty <see cref="RefItemInfo.RefName"/> value</para> 
        /// <para>If <paramref name="searchPaths"/> is given, referring item is located in SolidWorks search directories</para>
        /// </summary>
        /// <param name="fileName">Name of file to be traced (relative or absolutely)</param>
        /// <param name="allLevels">True to trace through all sub assemblies</param>
        /// <param name="alsoDrawings">True to trace parts and assemblies of referred drawings</param>
        /// <param name="needSuppress">True to get also suppressed items</param>
        /// <param name="searchPaths">List of directories to locate referenced items. If one non found, it is left with empty <see cref="RefItemInfo.RefName"/> value</param>
        /// <returns>The references found in the file or null if nothing found</returns>
        public static RefItemInfo GetReferences(this DM.ISwDMApplication4 app, String fileName, bool allLevels=false, bool alsoDrawings = false, bool needSuppress = false, String[] searchPaths = null)
        {
            // Thin extension wrapper over AppUtility.GetReferences; the parameters and defaults
            // are passed through unchanged.
            return AppUtility.GetReferences(app, fileName, allLevels, alsoDrawings, needSuppress, searchPaths);
        }


        /// <summary>
        /// Retrieves a DM SolidWorks document with <paramref name="fullPath"/> And optional <paramref name="allowReadOnly"/> options
        /// </summary>
        /// <param name="fullPath">Full path of SolidWorks file</param>
        /// <param name="allowReadOnly">True to allow opening in readonly mode</param>
        /// <param name="err">The recieving <see cref="DocumentOpenError"/></param>
        /// <returns>The <see cref="DM.ISwDMDocument8">ISwDMDocument8 instance</see>. Null if document not resolved</returns>
        /// <exception cref="Exception">If file does not exists</exception>
        public static DM.ISwDMDocument OpenDocument(this DM.ISwDMApplication4 app, string fullPath, bool allowReadOnly, out DM.SwDmDocumentOpenError err)
        {
            // Thin wrapper over AppUtility.OpenDocument. Any exception and the err value both come
            // from that call.
            return AppUtility.OpenDocument(app, fullPath, allowReadOnly, out err);
        }

    }

    /// <summary>
    /// Sets of extension methods of <see cref="DM.SwDMDocumentClass" />
    /// </summary>
    public static class DocUtilityExtensionMethods
    {

        /// <summary>
        /// Returns the list of configuration names
        /// </summary>
        /// <returns>List of configuration names</returns>
        public static List<string> GetConfigurationNames(this DM.ISwDMDocument17 doc)
        {
            // Wrappers here add no null check of their own. A null doc reaches DocUtility, which
            // throws ArgumentNullException("doc").
            return DocUtility.GetConfigurationNames(doc);
        }

        /// <summary>
        /// Returns retrieved sheets of <paramref name="doc">document</paramref>
        /// </summary>
        public static List<DM.ISwDMSheet3> GetAllSheets(this DM.ISwDMDocument17 doc)
        {
            return DocUtility.GetAllSheets(doc);
        }

        /// <summary>
        /// Returns retrieved views of <paramref name="doc">document</paramref>
        /// </summary>
        public static List<DM.ISwDMView> GetAllViews(this DM.ISwDMDocument17 doc)
        {
            return DocUtility.GetAllViews(doc);
        }


        /// <summary>
        /// Returns the preview image of configuration with given name
        /// </summary>
        /// <param name="doc">The parent SolidWorks <see cref="DM.ISwDMDocument8">document</see></param>
        /// <param name="confName">Configuration name, case insensitive</param>
        /// <param name="width">Width in pixels, set 0 to keep native</param>
        /// <param name="height">Height in pixels, set 0 to keep native</param>
        /// <returns>The preview <see cref="Bitmap"/> if it is managed to retrieve, null if not</returns>
        public static Bitmap GetModelPreview(this DM.ISwDMDocument17 doc, string confName, int width = 0, int height = 0)
        {
            return DocUtility.GetModelPreview(doc, confName, width, height);
        }


        /// <summary>
        /// Returns the preview image of drawing with given sheet
        /// </summary>
        /// <param name="doc">The parent SolidWorks <see cref="DM.ISwDMDocument8">document</see></param>
        /// <param name="sheetName">Sheet name, case insensitive</param>
        /// <param name="width">Width in pixels, set 0 to keep native</param>
        /// <param name="height">Height in pixels, set 0 to keep native</param>
        /// <returns>The preview <see cref="Bitmap"/> if it is managed to retrieve, null if not</returns>
        public static Bitmap GetDrawingPreview(this DM.ISwDMDocument17 doc, string sheetName, int width = 0, int height = 0)
        {
            return DocUtility.GetDrawingPreview(doc, sheetName, width, height);
        }

        /// <summary>
        /// Returns the preview image of configuration with given name in case of model document, of sheet in case of drawing documnet
        /// </summary>
        /// <param name="doc">The parent SolidWorks <see cref="DM.ISwDMDocument8">document</see></param>
        /// <param name="confName">Configuration or sheet name, case insensitive in case of drawing</param>
        /// <param name="width">Width in pixels, set 0 to keep native</param>
        /// <param name="height">Height in pixels, set 0 to keep native</param>
        /// <returns>The preview <see cref="Bitmap"/> if it is managed to retrieve, null if not</returns>
        public static Bitmap GetPreview(this DM.ISwDMDocument17 doc, string confName, int width = 0, int height = 0)
        {
            // The document type is taken from the extension of FullName, not from the file
            // content. A drawing gets sheet previews, and every other type gets configuration
            // previews.
            if (AppUtility.GetDMDocType(doc.FullName) == DM.SwDmDocumentType.swDmDocumentDrawing) return GetDrawingPreview(doc, confName, width, height);
            else return GetModelPreview(doc, confName, width, height);
        }


        /// <summary>
        /// Returns the preview image of configuration with given name in case of model document, of active sheet in case of drawing documnet
        /// </summary>
        /// <param name="doc">The parent SolidWorks <see cref="DM.ISwDMDocument8">document</see></param>
        /// <param name="width">Width in pixels, set 0 to keep native</param>
        /// <param name="height">Height in pixels, set 0 to keep native</param>
        /// <returns>The preview <see cref="Bitmap"/> if it is managed to retrieve, null if not</returns>
        public static Bitmap GetPreview(this DM.ISwDMDocument17 doc, int width = 0, int height = 0)
        {
            // An empty name makes the callee use the active sheet or active configuration, with
            // the same fallback to any available one.
            if (AppUtility.GetDMDocType(doc.FullName) == DM.SwDmDocumentType.swDmDocumentDrawing) return GetDrawingPreview(doc, "", width, height);
            else return GetModelPreview(doc, "", width, height);
        }

        /// <summary>
        /// Returns True if document is Drawing
        /// </summary>
        public static bool IsDrawing(this DM.ISwDMDocument17 doc)
        {
            // This and the following type tests run directly on doc.FullName, so a null doc throws
            // NullReferenceException here rather than ArgumentNullException.
            return AppUtility.IsDrawing(doc.FullName);
        }


        /// <summary>
        /// Returns True if document is Part
        /// </summary>
        public static bool IsPart(this DM.ISwDMDocument17 doc)
        {
            return AppUtility.IsPart(doc.FullName);
        }

        /// <summary>
        /// Returns True if document is Assembly
        /// </summary>
        public static bool IsAssembly(this DM.ISwDMDocument17 doc)
        {
            return AppUtility.IsAssembly(doc.FullName);
        }

        /// <summary>
        /// Returns True if document is Part or Assembly
        /// </summary>
        public static bool IsPartOrAssembly(this DM.ISwDMDocument17 doc)
        {
            return AppUtility.IsPartOrAssembly(doc.FullName);
        }

        /// <summary>
        /// Returns True if document is SolidWorks document
        /// </summary>
        public static bool IsSolidWorksFile(this DM.ISwDMDocument17 doc)
        {
            return AppUtility.IsSolidWorksFile(doc.FullName);
        }

        /// <summary>
        /// Returns a formatted version like:
        /// <code>SolidWorks 2021</code>
        /// </summary>
        public static string GetVersionName(this DM.ISwDMDocument17 doc)
        {
            // The raw integer from the document is formatted by SWVersionsUtility, unlike
            // DocUtility.GetVersion, which casts to the enum.
            int v = doc.GetVersion();
            return SWVersionsUtility.GetVersionName(v);
        }

    }
}
