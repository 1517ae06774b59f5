namespace SWSuite.Interfaces.Model
{
    /// <summary>
    /// Represents usage statistics for a feature of the product.
    /// </summary>
    public struct SWSuiteFeatureUsageInfo
    {
        /// <summary>
        /// Gets or sets the visible name of the feature.
        /// </summary>
        public string FeatureName { get; set; }

        /// <summary>
        /// Gets or sets the usage count for a feature.
        /// </summary>
        public int UsageCount { get; set; }

        /// <summary>
        /// Gets or sets the usage count for a feature considering all the colleagues working in this company.
        /// </summary>
        public int CompanyUsageCount { get; set; }
    }
}
