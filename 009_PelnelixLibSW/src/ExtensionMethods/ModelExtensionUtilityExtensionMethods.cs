/*
 * Adds mass-property and rebuild queries to ModelDocExtension, each forwarding to
 * ModelExtensionUtility with the same arguments.
 */
using Pelnelix.Lib.SW.Utilities;
using SolidWorks.Interop.sldworks;

namespace Pelnelix.Lib.SW.ExtensionMethods
{
    public static class ModelExtensionUtilityExtensionMethods
    {
        public static MassProperties GetMyMassProperties(this ModelDocExtension docExt, Enums.MassPropertiesAccuracy accuracy)
        {
            return ModelExtensionUtility.GetMassProperties(docExt, accuracy);
        }

        /// <summary>
        /// evenFrozenFeatures defaults to false and is handed to
        /// ModelExtensionUtility.NeedsToBeRebuild as it is.
        /// </summary>
        public static bool NeedsToBeRebuild(this ModelDocExtension docExt, bool evenFrozenFeatures = false)
        {
            return ModelExtensionUtility.NeedsToBeRebuild(docExt, evenFrozenFeatures);
        }
    }
}
