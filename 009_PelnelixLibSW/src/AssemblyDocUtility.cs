using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks AssemblyDoc.
    /// </summary>
    public static class AssemblyDocUtility {
        /// <summary>
        /// Iterates the components of an assembly and returns them in a list.
        /// </summary>
        /// <param name="asm">The AssemblyDoc object.</param>
        /// <param name="topLevelOnly">true to retrieve only the top-level components of the assembly and false to retrieve all the components.</param>
        /// <returns>The list of components.</returns>
        public static List<Component2> GetComponents(AssemblyDoc asm, bool topLevelOnly) {
            if (asm == null) throw new ArgumentNullException(nameof(asm));

            var list = new List<Component2>();
            // The API result is cast to object[]; a null or empty result gives an empty list,
            // never null.
            var comps = asm.GetComponents(topLevelOnly) as object[];

            if (comps != null && comps.Length > 0) {
                // The foreach casts each entry to Component2 and throws InvalidCastException if an
                // element has another type.
                foreach (Component2 comp in comps)
                    list.Add(comp);
            }

            return list;
        }

    }
}
