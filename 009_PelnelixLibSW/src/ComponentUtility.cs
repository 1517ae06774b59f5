using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks Component2.
    /// </summary>
    public static class ComponentUtility {
        /// <summary>
        /// Gets the subcomponents of this component.
        /// </summary>
        /// <param name="comp">The Component2 object.</param>
        /// <returns>List of all direct subcomponents of <paramref name="comp"/>.</returns>
        public static List<Component2> GetChildren(Component2 comp) {
            if (comp == null) throw new ArgumentNullException(nameof(comp));

            var list = new List<Component2>();
            // A null result, as for a component without children, gives an empty list.
            var objs = comp.GetChildren() as Array;

            if (objs != null) {
                foreach (Component2 c in objs)
                    list.Add(c);
            }

            return list;
        }

        /// <summary>
        /// Gets every mate created between two components.
        /// </summary>
        /// <param name="comp">The Component2 object.</param>
        /// <returns>List of every mate created between two or more components.</returns>
        public static List<Mate2> GetMates(Component2 comp) {
            if (comp == null) throw new ArgumentNullException(nameof(comp));

            var list = new List<Mate2>();
            var objs = comp.GetMates() as object[];

            if (objs != null) {
                // Each element is cast directly, so any entry that is not a Mate2 throws.
                foreach (Mate2 m in objs)
                    list.Add(m);
            }

            return list;
        }

        
        /// <summary>
        /// Iterates again into subfeatures of this component.
        /// </summary>
        /// <param name="comp">The Component2 object.</param>
        /// <param name="del">Action to perform on each feature.</param>
        /// <param name="alsoSuppressed">True to include suppressed features, false otherwise.</param>
        public static void TraverseFeatures(Component2 comp, Func<Feature, bool> del, bool alsoSuppressed =false) {
            // The delegate is not checked for null, and a null delegate throws on the first
            // feature visited.
            if (comp == null) throw new ArgumentNullException(nameof(comp));

            Func<Feature, bool> delSubFeatures = null;

            // The lambda calls itself through the captured variable, which is why it is declared
            // as null before it is assigned.
            delSubFeatures = subF => {
                var result = true;

                for (; subF != null; subF = subF.GetNextSubFeature() as Feature) {
                    // When a feature is suppressed and skipped, its subfeatures are skipped with
                    // it.
                    if (alsoSuppressed || !FeatureUtility.IsSuppressedInThisConfiguration(subF)) {
                        result = del(subF);

                        // Returning false from the delegate stops the whole traversal, because the
                        // false value propagates through each level of recursion.
                        if (!result)
                            break;

                        var firstSubF = subF.GetFirstSubFeature() as Feature;

                        if (firstSubF != null) {
                            result = delSubFeatures(firstSubF);

                            if (!result)
                                break;
                        }
                    }
                }

                return result;
            };

            // Top-level features are walked with GetNextFeature, each with its subfeatures.
            for (var f = comp.FirstFeature(); f != null; f = f.GetNextFeature() as Feature)
                if (!delSubFeatures(f)) break;
        }

        /// <summary>
        /// Find document features in the first level feature tree, performing an action or a filter with a delegate function.
        /// </summary>
        /// <param name="comp">The component object.</param>
        /// <param name="del">The delegate function performing action on the feature(s) or that returns true for each feature found to leave it in the return list.</param>
        /// <param name="alsoSuppressed">True to include suppressed features, false otherwise.</param>
        public static List<Feature> FindFeatures(Component2 comp, bool alsoSuppressed=false, Func<Feature, bool> del=null) {
            if (comp == null) throw new ArgumentNullException(nameof(comp));

            var list = new List<Feature>();

            // Only the top-level feature list is scanned; subfeatures are not visited.
            for (var f = comp.FirstFeature() as Feature; f != null; f = f.GetNextFeature() as Feature) {
                if (alsoSuppressed || !FeatureUtility.IsSuppressedInThisConfiguration(f)) {
                    var result = true;

                    // Without a delegate, every feature that passes the suppression filter is
                    // returned.
                    if (del != null)
                        result = del(f);

                    if (result)
                        list.Add(f);
                }
            }

            return list;
        }

        /// <summary>
        /// Find a single document feature in the first level feature tree, with a delegate function.
        /// </summary>
        /// <param name="comp">The component object.</param>
        /// <param name="del">The delegate function that returns true for the feature to search.</param>
        /// <param name="alsoSuppressed">True to include suppressed features, false otherwise.</param>
        public static Feature FindFeature(Component2 comp, Func<Feature, bool> del, bool alsoSuppressed = false) {
            if (comp == null) throw new ArgumentNullException(nameof(comp));

            Feature result = null;

            for (var f = comp.FirstFeature() as Feature; f != null; f = f.GetNextFeature() as Feature) {
                if (alsoSuppressed || !FeatureUtility.IsSuppressedInThisConfiguration(f)) {
                    // The delegate must not be null; it is not validated before this call.
                    var res = del(f);

                    if (res) {
                        result = f;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
