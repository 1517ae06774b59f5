/*
 * Reads body and cut-list information from a part document. GetAllBodies copies the bodies that
 * GetBodies2 returns for one body type into a list. IsSheetMetal uses that list to test whether
 * any visible solid body is sheet metal. GetCutListFolders looks for the solid body folder in the
 * feature tree and collects its direct children that are cut-list folders.
 */
using System.Collections.Generic;
using System.Linq;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;

using Pelnelix.Lib.SW.ExtensionMethods;

namespace Pelnelix.Lib.SW
{
    public static class PartDocUtility
    {
        /// <summary>
        /// Get a list of all bodies in the given PartDoc
        /// </summary>
        /// <param name="prtDoc">the parent PartDoc</param>
        /// <param name="bodyType">the body type: swBodyType_e value</param>
        /// <param name="visibleOnly">true: only visible bodies are retrieved; false: all bodies will be retrieved</param>
        public static List<Body2> GetAllBodies(PartDoc prtDoc, swBodyType_e bodyType = swBodyType_e.swSolidBody, bool visibleOnly = true)
        {
            List<Body2> bodies = new List<Body2>();
            if (prtDoc == null) throw new ArgumentNullException("prtDoc");
            // If GetBodies2 returns anything other than an array, the caller gets an empty list
            // rather than null.
            if (prtDoc.GetBodies2((int)bodyType, visibleOnly) is Array values)
            {
                bodies = new List<Body2>();
                foreach (Body2 body in values)
                {
                    bodies.Add(body);
                }
            }
            return bodies;
        }

        public static bool IsSheetMetal(PartDoc prtDoc)
        {
            if (prtDoc == null) throw new ArgumentNullException("prtDoc");
            bool retVal = false;
            // Only visible solid bodies are checked, because visibleOnly keeps its default of
            // true, so a part with no such bodies gives false.
            List<Body2> bodyList = PartDocUtility.GetAllBodies(prtDoc, swBodyType_e.swSolidBody);
            if (bodyList != null && bodyList.Count > 0 && bodyList.Any(x => x.IsSheetMetal()))
                retVal = true;

            return retVal;
        }

        public static List<Feature> GetCutListFolders(PartDoc prtDoc)
        {
            if (prtDoc == null) throw new ArgumentNullException("prtDoc");
            List<Feature> subFolders = new List<Feature>();
            ModelDoc2 doc = prtDoc as ModelDoc2;

            // The search stops at whichever comes first, the solid body folder or a reference
            // plane; if a plane comes first, the check below fails and the result is empty.
            Feature firstLevelFeature = doc.FindFeature(x => x.GetTypeName2() == "SolidBodyFolder" || x.GetTypeName2() == "RefPlane");
            if (firstLevelFeature != null && firstLevelFeature.GetTypeName2() == "SolidBodyFolder")
            {
                List<Feature> children = firstLevelFeature.GetFirstLevelChildren();
                foreach (Feature fea in children)
                {
                    if (fea.GetTypeName2() == "CutListFolder") subFolders.Add(fea);
                }
            }

            return subFolders;
        }
    }
}
