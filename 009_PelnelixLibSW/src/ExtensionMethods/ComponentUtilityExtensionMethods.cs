/*
 * Wraps ComponentUtility as extension methods on Component2 for child components, mates and
 * feature searches; each call forwards the component and its arguments to a ComponentUtility
 * method and returns that method's result.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class ComponentUtilityExtensionMethods
    {
        public static List<Component2> GetMyChildren(this Component2 comp)
        {
            return ComponentUtility.GetChildren(comp);
        }

        public static List<Mate2> GetAllMates(this Component2 comp)
        {
            return ComponentUtility.GetMates(comp);
        }

        public static void TraverseFeatures(this Component2 comp, Func<Feature, bool> del, bool alsoSuppressed = false)
        {
            ComponentUtility.TraverseFeatures(comp, del, alsoSuppressed);
        }

        /// <summary>
        /// Here alsoSuppressed comes before del, the reverse of FindFeature and TraverseFeatures,
        /// so positional calls must follow each signature.
        /// </summary>
        public static List<Feature> FindFeatures(this Component2 comp, bool alsoSuppressed = false, Func<Feature, bool> del = null)
        {
            return ComponentUtility.FindFeatures(comp, alsoSuppressed, del);
        }

        public static Feature FindFeature(this Component2 comp, Func<Feature, bool> del, bool alsoSuppressed = false)
        {
            return ComponentUtility.FindFeature(comp, del, alsoSuppressed);
        }
    }
}
