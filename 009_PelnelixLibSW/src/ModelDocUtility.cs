using System;
using System.Collections.Generic;
using System.IO;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using Pelnelix.Lib.SW.ExtensionMethods;

namespace Pelnelix.Lib.SW
{
    public static class ModelDocUtility
    {
        public static bool IsAssembly(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            return doc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY;
        }

        public static bool IsPart(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            return doc.GetType() == (int)swDocumentTypes_e.swDocPART;
        }

        public static bool IsDrawing(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            return doc.GetType() == (int)swDocumentTypes_e.swDocDRAWING;
        }

        public static bool IsPartOrAssembly(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            return IsPart(doc) || IsAssembly(doc);
        }

        public static bool IsSaved(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            // An unsaved document has no rooted path, and a null path is mapped to "" first, so
            // both give false.
            return Path.IsPathRooted(doc.GetPathName() ?? "");
        }

        public static bool IsDirty(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            return doc.GetSaveFlag();
        }

        public static bool DocumentsAreEqual(ModelDoc2 doc1, ModelDoc2 doc2)
        {
            if (doc1 == null) throw new ArgumentNullException("doc1");
            if (doc2 == null) throw new ArgumentNullException("doc2");
            // Documents count as equal when they have the same type and a case-insensitive title
            // match; the file paths are not compared.
            return (doc1.GetType() == doc2.GetType() && string.Compare(doc1.GetTitle(), doc2.GetTitle(), true) == 0);
        }

        /// <summary>
        /// Get a list of all configurations in this part or assembly document
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <returns>the associated List of configuration names</returns>
        public static List<string> GetConfigurationNames(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            List<string> configurationNames = new List<string>();
            if (IsPartOrAssembly(doc))
            {
                // The pattern match also covers a null result, which gives an empty list. Drawings
                // never reach this call and also get an empty list.
                if (doc.GetConfigurationNames() is Array values)
                {
                    foreach (string name in values)
                    {
                        configurationNames.Add(name);
                    }
                }
            }
            return configurationNames;
        }

        /// <summary>
        /// Get the active configuration of this part or assembly document
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <returns>the active configuration</returns>
        public static Configuration GetActiveConfiguration(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            Configuration activeConfiguration = null;
            // A null ConfigurationManager gives a null result instead of an exception.
            if (doc.ConfigurationManager is ConfigurationManager mgr)
            {
                activeConfiguration = (Configuration)mgr.ActiveConfiguration;
            }
            return activeConfiguration;
        }

        /// <summary>
        /// Find all features for this part or assembly document, using an optional Func delegate
        /// to filter the result
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <param name="alsoSuppressed">true: also suppressed features are retrieved, false: only active features are retrieved</param>
        public static List<Feature> FindFeatures(ModelDoc2 doc, bool alsoSuppressed = false, Func<Feature, bool> del = null)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            List<Feature> list = new List<Feature>();
            // Walks only the top-level feature chain; subfeatures are not visited here, unlike
            // TraverseFeatures.
            for (Feature currentFeature = doc.FirstFeature() as Feature; currentFeature != null; currentFeature = currentFeature.GetNextFeature() as Feature)
            {
                // The suppression filter runs before the delegate, so del never sees skipped
                // features. A null del accepts every remaining feature.
                if (alsoSuppressed || !FeatureUtility.IsSuppressedInThisConfiguration(currentFeature))
                {
                    bool found = true;
                    if (del != null) found = del(currentFeature);
                    if (found) list.Add(currentFeature);
                }
            }
            return list;
        }
        /// <summary>
        /// Find the first feature for this part or assembly document, using an optional Func delegate
        /// to filter the result
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <param name="del">a Func delegate</param>
        /// <param name="alsoSuppressed">true: also suppressed features are retrieved, false: only active features are retrieved</param>
        /// <returns>the first suitable feature, or null if none was found</returns>
        public static Feature FindFeature(ModelDoc2 doc, Func<Feature, bool> del, bool alsoSuppressed = false)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            Feature foundFeature = null;
            for (Feature currentFeature = doc.FirstFeature() as Feature; currentFeature != null; currentFeature = currentFeature.GetNextFeature() as Feature)
            {
                // The suppression filter runs before del, so a matching but suppressed feature is
                // passed over unless alsoSuppressed is true.
                if (alsoSuppressed || !FeatureUtility.IsSuppressedInThisConfiguration(currentFeature))
                {
                    bool found = del(currentFeature);
                    if (found)
                    {
                        foundFeature = currentFeature;
                        break;
                    }
                }
            }
            return foundFeature;
        }
        /// <summary>
        /// Traverses all levels of the feature tree, including subfeatures, applying a Func delegate
        /// to each feature, until its return value is false
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <param name="del">a Func delegate: it has to return true in order to continue the traverse, false stops it</param>
        /// <param name="alsoSuppressed">true: also suppressed features are retrieved, false: only active features are retrieved</param>
        public static void TraverseFeatures(ModelDoc2 doc, Func<Feature, bool> del, bool alsoSuppressed = false)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            if (del == null) throw new ArgumentNullException("del");
            // Declared as null first so that the lambda can refer to itself for the recursive
            // call.
            Func<Feature, bool> delSubFeatures = null;
            // Depth-first walk. When alsoSuppressed is false, a suppressed feature is skipped
            // together with all its subfeatures. A false from del is returned up through every
            // recursion level, so it ends the whole walk.
            delSubFeatures = subF =>
            {
                bool retVal = true;
                while (subF != null)
                {
                    if (alsoSuppressed || !FeatureUtility.IsSuppressedInThisConfiguration(subF))
                    {
                        retVal = del(subF);
                        if (!retVal) break;
                        if (subF.GetFirstSubFeature() is Feature subSubF) // recursive call to sub features
                        {
                            retVal = delSubFeatures(subSubF);
                            if (!retVal) break;
                        }
                    }
                    subF = subF.GetNextSubFeature() as Feature;
                }

                return retVal;
            };
            for (Feature f = doc.FirstFeature() as Feature; f != null; f = f.GetNextFeature() as Feature)
                if (!delSubFeatures(f)) break;
        }
        /// <summary>
        /// Get the list of all CosmeticWeldBeadFolder features that can be found in this part or assembly document
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <returns>the list of all CosmeticWeldBeadFolder features that can be found in this document</returns>
        public static List<CosmeticWeldBeadFolder> GetCosmeticWeldBeadFolders(ModelDoc2 doc)
        {
            if (doc == null) throw new ArgumentNullException("doc");
            List<CosmeticWeldBeadFolder> list = new List<CosmeticWeldBeadFolder>();
            // The predicate also accepts the first RefPlane, so the search stops there; a weld
            // cut-list folder is used only if it is met before any reference plane. Suppressed
            // features are skipped.
            Feature feature = FindFeature(doc, x => x.GetTypeName2() == "CosmeticWeldCutList"
            || x.GetTypeName2() == "RefPlane");
            if (feature != null && feature.GetTypeName2() == "CosmeticWeldCutList")
            {
                List<Feature> cwbFolders = feature.GetFirstLevelChildren();
                foreach (Feature cwbFolder in cwbFolders)
                {
                    // Only CosmeticWeldSubFolder children are cast and added; other child types
                    // are ignored.
                    if (cwbFolder.GetTypeName2() == "CosmeticWeldSubFolder")
                        list.Add((CosmeticWeldBeadFolder)cwbFolder.GetSpecificFeature2());
                }
            }

            return list;
        }

        /// <summary>
        /// Get the list of versions that have been used to save this document, including their respective save count and build number(s)
        /// </summary>
        /// <param name="doc">the parent document</param>
        /// <returns>the dictionary of file versions and builds</returns>
        public static Dictionary<SWFileVersions, List<SWBuild>> GetVersionHistory(ModelDoc2 doc)
        {
            Dictionary<SWFileVersions, List<SWBuild>> retVal = new Dictionary<SWFileVersions, List<SWBuild>>();
            Array verHistory = (Array)doc.VersionHistory();
            foreach (object versionInfo in verHistory)
            {
                string info = versionInfo.ToString();
                SWFileVersions version = (SWFileVersions)0;
                List<SWBuild> builds = null;

                AppUtility.GetVersionFromHistoryItem(info, out version, out builds);
                // Dictionary.Add throws ArgumentException if two history entries resolve to the
                // same version.
                retVal.Add(version, builds);
            }

            return retVal;
        }
    }
}
