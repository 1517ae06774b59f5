using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks DrawingDoc.
    /// </summary>
    public static class DrawingDocUtility {
        /// <summary>
        /// Gets the views of a drawing, sheet by sheet.
        /// </summary>
        /// <param name="drwDoc">The DrawingDoc object.</param>
        /// <returns>The views of each sheet, keyed by the sheet name.</returns>
        public static Dictionary<string, List<View>> GetAllViews(DrawingDoc drwDoc) {
            if (drwDoc == null) throw new ArgumentNullException(nameof(drwDoc));

            var result = new Dictionary<string, List<View>>();
            var names = drwDoc.GetSheetNames() as string[];

            if (names != null) {
                foreach (string name in names) {
                    var list = new List<View>();
                    var views = drwDoc.Sheet[name]?.GetViews() as object[];

                    if (views != null) {
                        foreach (View view in views)
                            list.Add(view);
                    }

                    result[name] = list;
                }
            }

            return result;
        }
    }
}
