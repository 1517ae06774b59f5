/*
 * Exposes AppUtility helpers as extension methods on ISldWorks, so callers can write
 * app.GetVersion() instead of passing the application in themselves; each method forwards its
 * arguments unchanged and returns the helper's result.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class AppUtilityExtensionMethods
    {
        public static long GetWindowHandle(this ISldWorks app)
        {
            return AppUtility.GetWindowHandle(app);
        }

        /// <summary>
        /// The app receiver is not passed on, because only fileName reaches
        /// AppUtility.GetDocTypeFromFileName, so the result depends on the file name alone.
        /// </summary>
        public static swDocumentTypes_e GetDocTypeFromFileName(this ISldWorks app, string fileName)
        {
            return AppUtility.GetDocTypeFromFileName(fileName);
        }

        public static bool IsActiveDocument(this ISldWorks app, ModelDoc2 doc)
        {
            return AppUtility.IsActiveDocument(app, doc);
        }

        public static ModelDoc2 FindDocument(this ISldWorks app, Func<ModelDoc2, bool> del)
        {
            return AppUtility.FindDocument(app, del);
        }

        /// <summary>
        /// del is optional and is forwarded as null when omitted; AppUtility.FindDocuments decides
        /// what null means.
        /// </summary>
        public static List<ModelDoc2> FindDocuments(this ISldWorks app, Func<ModelDoc2, bool> del = null)
        {
            return AppUtility.FindDocuments(app, del);
        }

        public static List<ModelDoc2> DocumentsWithWindow(this ISldWorks app)
        {
            return AppUtility.DocumentsWithWindow(app);
        }

        public static int GetVersion(this ISldWorks app)
        {
            return AppUtility.GetVersion(app);
        }


        public static double GetSPNumber(this ISldWorks app)
        {
            return AppUtility.GetSPNumber(app);
        }

        public static bool CheckAppDateCompatibilty(this ISldWorks app, DateTime addInReleaseDate)
        {
            return AppUtility.CheckAppDateCompatibilty(app, addInReleaseDate);
        }

        /// <summary>
        /// Returns nothing, so any effect comes from AppUtility.BackupJournalFile acting on the
        /// given app.
        /// </summary>
        public static void BackupJournalFile(this ISldWorks app)
        {
            AppUtility.BackupJournalFile(app);
        }
    }
}
