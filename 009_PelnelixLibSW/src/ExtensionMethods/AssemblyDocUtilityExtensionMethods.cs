/*
 * Adds GetAllComponents to AssemblyDoc by handing asm and the topLevelOnly flag to
 * AssemblyDocUtility.GetComponents and returning its list.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class AssemblyDocUtilityExtensionMethods
    {
        public static List<Component2> GetAllComponents(this AssemblyDoc asm, bool topLevelOnly)
        {
            return AssemblyDocUtility.GetComponents(asm, topLevelOnly);
        }
    }
}
