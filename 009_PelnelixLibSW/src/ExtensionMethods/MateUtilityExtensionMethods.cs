/*
 * Adds GetMateEntities to Mate2, returning the list that MateUtility.GetMateEntities builds for
 * the given mate.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class MateUtilityExtensionMethods
    {
        public static List<MateEntity2> GetMateEntities(this Mate2 mate)
        {
            return MateUtility.GetMateEntities(mate);
        }
    }
}
