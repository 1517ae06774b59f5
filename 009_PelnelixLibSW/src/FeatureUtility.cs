using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Pelnelix.Lib.SW.ExtensionMethods;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks Feature.
    /// </summary>
    public static class FeatureUtility {
        /// <summary>
        /// Determines if a feature is suppressed in the active configuration.
        /// </summary>
        /// <param name="feat">The Feature object.</param>
        /// <returns>True if feature is suppressed, false otherwise.</returns>
        public static bool IsSuppressedInThisConfiguration(Feature feat) {
            if (feat == null) throw new ArgumentNullException(nameof(feat));

            // The second argument is a placeholder, because the active configuration needs no list
            // of names.
            var list = feat.IsSuppressed2((int)swInConfigurationOpts_e.swThisConfiguration, new object()) as Array; //active configuration
            // An empty or null result counts as not suppressed.
            bool result = (list != null && list.Length > 0 && (bool)list.GetValue(0));

            return result;
        }

        /// <summary>
        /// Determines if a feature is suppressed in a list of configurations.
        /// </summary>
        /// <param name="feat">The Feature object.</param>
        /// <param name="confOption">Specifies the list of configurations to check.</param>
        /// <param name="confList">The list of configurations.</param>
        /// <returns>The dictionary containing the configuration name as the key and true or false if the feature is suppressed into that configuration or not.</returns>
        public static Dictionary<string, bool> IsSuppressed(Feature feat, swInConfigurationOpts_e confOption, List<string> confList) {
            if (feat == null) throw new ArgumentNullException(nameof(feat));

            var dictionary = new Dictionary<string, bool>();
            // The list is not checked for null, so a null list throws when converted to an array.
            var list = feat.IsSuppressed2((int)confOption, confList.ToArray()) as Array;

            // When the result count differs from the number of configurations, the dictionary is
            // returned empty instead of being partly filled.
            if (list != null && list.Length > 0 && list.Length == confList.Count) {
                for (int i = 0; i < list.Length; i++) {
                    // Dictionary.Add throws if the same configuration name appears twice.
                    dictionary.Add(confList[i], (bool)list.GetValue(i));
                }
            }

            return dictionary;
        }
        
        /// <summary>
        /// Gets the parents of a feature.
        /// </summary>
        /// <param name="feat">The Feature object.</param>
        /// <returns>List of all parent features.</returns>
        public static List<Feature> GetParents(Feature feat) {
            if (feat == null) throw new ArgumentNullException(nameof(feat));

            var list = new List<Feature>();
            var objs = feat.GetParents() as object[];

            if (objs != null) {
                foreach (Feature f in objs)
                    list.Add(f);
            }

            return list;
        }

        /// <summary>
        /// Gets the subfeatures of a feature, including all sub-features and their children.
        /// </summary>
        /// <param name="feat">The Feature object.</param>
        /// <returns>List of all subfeatures of the feature.</returns>
        public static List<Feature> GetChildren(Feature feat) {
            if (feat == null) throw new ArgumentNullException(nameof(feat));

            var list = new List<Feature>();
            var objs = feat.GetChildren() as object[];

            if (objs != null) {
                foreach (Feature f in objs)
                    list.Add(f);
            }

            return list;
        }

        /// <summary>
        /// Iterates again into subfeatures and performing an action or a filter with a delegate function.
        /// </summary>
        /// <param name="feat">The feature object.</param>
        /// <param name="del">The delegate function performing action on the feature(s) or that returns true for each feature found to leave it in the return list.</param>
        /// <param name="alsoSuppressed">True to include suppressed features, false otherwise.</param>
        public static void TraverseFeatures(Feature feat, Func<Feature, bool> del, bool alsoSuppressed = false) {
            // Unlike ComponentUtility.TraverseFeatures, this starts at the feature's first
            // subfeature, so the feature passed in is never given to the delegate itself.
            if (feat == null) throw new ArgumentNullException(nameof(feat));

            Func<Feature, bool> delSubFeatures = null;

            delSubFeatures = subF => {
                var result = true;

                for (; subF != null; subF = subF.GetNextSubFeature() as Feature) {
                    // Subfeatures that are suppressed are skipped together with their descendants.
                    if (alsoSuppressed || !IsSuppressedInThisConfiguration(subF)) {
                        result = del(subF);

                        if (!result)
                            break;

                        var firstSubF = subF.GetFirstSubFeature() as Feature;

                        if (firstSubF != null) {
                            // A false result from a deeper level ends this level as well, so one
                            // false stops the entire traversal.
                            result = delSubFeatures(firstSubF);

                            if (!result)
                                break;
                        }
                    }
                }

                return result;
            };

            delSubFeatures(feat.GetFirstSubFeature() as Feature);
        }

        /// <summary>
        /// Gets the first-level children of a feature.
        /// </summary>
        /// <param name="feat">The Feature object.</param>
        /// <returns>List of all child features under any folder structure.</returns>
        public static List<Feature> GetFirstLevelChildren(Feature feat) {
            if (feat == null) throw new ArgumentNullException(nameof(feat));

            var list = new List<Feature>();

            // Only the direct subfeature chain is listed; suppressed features are included and
            // nothing deeper is visited.
            for (var f = feat.GetFirstSubFeature() as Feature; f != null; f = f.GetNextSubFeature() as Feature) {
                list.Add(f);
            }

            return list;
        }
    }
}
