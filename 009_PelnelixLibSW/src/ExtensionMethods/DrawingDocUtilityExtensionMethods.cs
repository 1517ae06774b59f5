/*
 * Adds GetAllViews to DrawingDoc and returns DrawingDocUtility.GetAllViews' dictionary of view
 * lists keyed by string.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class DrawingDocUtilityExtensionMethods
    {
        public static Dictionary<string, List<View>> GetAllViews(this DrawingDoc drwDoc)
        {
            return DrawingDocUtility.GetAllViews(drwDoc);
        }
    }
}
