/*
 * Holds the library's shared enumerations; MassPropertiesAccuracy gives three accuracy levels with
 * explicit integer values 0, 1 and 2.
 */
using Pelnelix.Lib.SW.Objects;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Pelnelix.Lib.SW
{
    public static class Enums
    {
        public enum MassPropertiesAccuracy
        {
            AsIs = 0,
            Default = 1,
            Maximum = 2
        }

    }
}
