/*
 * Exposes FeatureUtility queries on Feature as extension methods for suppression state, parents,
 * children and traversal; each forwards the feature and its arguments to FeatureUtility and
 * returns what it gives back.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class FeatureUtilityExtensionMethods
    {
        public static bool IsSuppressedInThisConfiguration(this Feature feat)
        {
            return FeatureUtility.IsSuppressedInThisConfiguration(feat);
        }

        /// <summary>
        /// confOption and confList are passed through as given; the result maps strings to
        /// suppression flags as FeatureUtility.IsSuppressed builds them.
        /// </summary>
        public static Dictionary<string, bool> IsSuppressed(this Feature feat, swInConfigurationOpts_e confOption, List<string> confList)
        {
            return FeatureUtility.IsSuppressed(feat, confOption, confList);
        }

        public static List<Feature> GetMyParents(this Feature feat)
        {
            return FeatureUtility.GetParents(feat);
        }

        public static List<Feature> GetMyChildren(this Feature feat)
        {
            return FeatureUtility.GetChildren(feat);
        }

        /// <summary>
        /// alsoSuppressed defaults to false and is forwarded together with the delegate unchanged.
        /// </summary>
        public static void TraverseFeatures(this Feature feat, Func<Feature, bool> del, bool alsoSuppressed = false)
        {
            FeatureUtility.TraverseFeatures(feat, del, alsoSuppressed);
        }

        public static List<Feature> GetFirstLevelChildren(this Feature feat)
        {
            return FeatureUtility.GetFirstLevelChildren(feat);
        }
    }
}
