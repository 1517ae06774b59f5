using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Pelnelix.Lib.DM;
using Pelnelix.Lib.DM.ExtensionMethods;
using SolidWorks.Interop.swdocumentmgr;
using SWSuite.Interfaces.Model;

namespace SWSuite
{
    /// <summary>
    /// What the suite reads from documents through the Document Manager: the drawings that
    /// reference a part or assembly, and document previews.
    /// </summary>
    public static class DocumentSearch
    {
        /// <summary>
        /// The drawings in the document's folder that reference it, with their sheet count. An empty
        /// list when there is no Document Manager application.
        /// </summary>
        public static List<SWSuiteRelatedDrawingInfo> GetRelatedDrawings(string partOrAssemblyFullPath, ISwDMApplication4 app)
        {
            var ret = new List<SWSuiteRelatedDrawingInfo>();
            if (app == null || string.IsNullOrWhiteSpace(partOrAssemblyFullPath))
            {
                return ret;
            }
            string fullPath = Path.GetFullPath(partOrAssemblyFullPath);
            string folder = Path.GetDirectoryName(fullPath);
            if (!Directory.Exists(folder))
            {
                return ret;
            }
            SwDMSearchOption search = app.GetSearchOptionObject();
            search.AddSearchPath(folder);
            foreach (string drawing in Directory.GetFiles(folder).Where(AppUtility.IsDrawing).OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                var doc = AppUtility.OpenDocument(app, drawing, true, out SwDmDocumentOpenError err) as ISwDMDocument17;
                if (doc == null || err != SwDmDocumentOpenError.swDmDocumentOpenErrorNone)
                {
                    continue;
                }
                try
                {
                    object broken = null, isVirtual = null, timeStamp = null;
                    var references = doc.GetAllExternalReferences4(search, ref broken, ref isVirtual, ref timeStamp) as string[];
                    if (references != null && references.Any(x => string.Equals(Path.GetFullPath(x), fullPath, StringComparison.OrdinalIgnoreCase)))
                    {
                        ret.Add(new SWSuiteRelatedDrawingInfo()
                        {
                            FileName = Path.GetFileName(drawing),
                            FileFullPath = drawing,
                            SheetCount = (doc.GetSheetNames() as string[])?.Length ?? 0,
                        });
                    }
                }
                finally
                {
                    doc.CloseDoc();
                }
            }
            return ret;
        }

        /// <summary>
        /// Saves the preview of the document's active configuration (or active sheet, for a drawing)
        /// as a PNG in the folder and returns its path; null when the document has no preview.
        /// </summary>
        public static string SavePreviewImage(ISwDMApplication4 app, string fileName, int width, int height, string folder)
        {
            if (app == null || !System.IO.File.Exists(fileName))
            {
                return null;
            }
            var doc = AppUtility.OpenDocument(app, fileName, true, out SwDmDocumentOpenError err) as ISwDMDocument17;
            if (doc == null || err != SwDmDocumentOpenError.swDmDocumentOpenErrorNone)
            {
                return null;
            }
            try
            {
                Bitmap preview = doc.GetPreview(width, height);
                if (preview == null)
                {
                    return null;
                }
                Directory.CreateDirectory(folder);
                string ret = Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName) + "_" + Guid.NewGuid().ToString("N") + ".png");
                using (preview)
                {
                    preview.Save(ret, ImageFormat.Png);
                }
                return ret;
            }
            finally
            {
                doc.CloseDoc();
            }
        }
    }
}
