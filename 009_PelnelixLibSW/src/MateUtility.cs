using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks Mate2.
    /// </summary>
    public static class MateUtility {
        /// <summary>
        /// Gets every mate entity of a mate.
        /// </summary>
        /// <param name="mate">The selection object.</param>
        /// <returns>List of every mate entity of the mate.</returns>
        public static List<MateEntity2> GetMateEntities(Mate2 mate) {
            if (mate == null) throw new ArgumentNullException(nameof(mate));

            var list = new List<MateEntity2>();

            // The count is read again on every pass, and entities come back in index order.
            for (int i = 0; i < mate.GetMateEntityCount(); i++)
                list.Add(mate.MateEntity(i));
            
            return list;
        }
    }
}
