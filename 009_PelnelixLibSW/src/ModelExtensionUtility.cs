using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides utility methods for SolidWorks ModelDocExtension.
    /// </summary>
    public static class ModelExtensionUtility {
        /// <summary>
        /// Gets the mass properties with a certain level of accuracy.
        /// </summary>
        /// <param name="docExt">The ModelDocExtension object.</param>
        /// <param name="accuracy">Level of accuracy of the API calculations. Fast = Low accuracy but quicker, Optimized = Very accurate (but slower), Default = Default settings are used.</param>
        /// <returns>MassProperties object that provides a summary of the mass attributes of a model.</returns>
        public static MassProperties GetMassProperties(ModelDocExtension docExt, Enums.MassPropertiesAccuracy accuracy) {
            if (docExt == null) throw new ArgumentNullException(nameof(docExt));

            int status = 0;
            
            // The status code is passed through to MassProperties alongside the array instead of
            // being checked here.
            var arr = docExt.GetMassProperties((int)accuracy, ref status) as Array;
            MassProperties result = null;

            // A null array from the API gives null and no MassProperties object.
            if (arr != null) {
                result = new MassProperties(arr, (swMassPropertiesStatus_e)status);
            }

            return result;
        }

        /// <summary>
        /// Determines if a model needs to be rebuild.
        /// </summary>
        /// <param name="docExt">The ModelDocExtension object.</param>
        /// <param name="evenFrozenFeatures">Indicates if to check all the features or just the unfrozen ones.</param>
        /// <returns>True if the model needs to be rebuild, false otherwise.</returns>
        public static bool NeedsToBeRebuild(ModelDocExtension docExt, bool evenFrozenFeatures=false) {
            // docExt is not checked for null here, unlike the other methods.
            if(evenFrozenFeatures)
                return (docExt.NeedsRebuild2 != (int)swModelRebuildStatus_e.swFullyRebuilt);
            else
                return (docExt.NeedsRebuild2 & (int)swModelRebuildStatus_e.swNonFrozenFeaturesNeedRebuild) == (int)swModelRebuildStatus_e.swNonFrozenFeaturesNeedRebuild;
        }
    }
}
