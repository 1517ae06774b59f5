using System.Collections.Generic;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides general utility methods for SolidWorks.
    /// </summary>
    public static class GeneralUtility {
        /// <summary>
        /// Converts an array of objects returned by SolidWorks API into a strongly typed list.
        /// </summary>
        /// <typeparam name="T">The list type.</typeparam>
        /// <param name="objArray">The original object returned by SolidWorks that is supposed to contain an array.</param>
        /// <returns>List of <typeparamref name="T"/> objects.</returns>
        public static List<T> ObjectToArray<T>(object objArray) {
            // Returns null for a null input or an input that is not object[], and a list (possibly
            // empty) otherwise.
            List<T> result = null;

            if (objArray != null) {
                var objs = objArray as object[];

                if (objs != null) {
                    result = new List<T>();

                    foreach (var o in objs) {
                        // Elements that are not of type T are dropped silently rather than
                        // throwing.
                        if (o is T o1)
                            result.Add(o1);
                    }
                }
            }

            return result;
        }

    }
}
