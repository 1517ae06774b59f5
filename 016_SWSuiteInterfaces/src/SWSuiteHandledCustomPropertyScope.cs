namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents the scope of a HandledCustomProperty.
    /// </summary>
    public enum SWSuiteHandledCustomPropertyScope
    {
        /// <summary>
        /// Property is applied to 2D documents (drawings)
        /// </summary>
        Doc2D,

        /// <summary>
        /// Property is applied to 3D documents (parts/assemblies)
        /// </summary>
        Doc3D
    }

    /// <summary>
    /// Represents the type of a HandledCustomProperty.
    /// </summary>
    public enum SWSuiteHandledCustomPropertyType
    {
        /// <summary>
        /// Text property
        /// </summary>
        Text,

        /// <summary>
        /// Number property
        /// </summary>
        Number,

        /// <summary>
        /// Date property
        /// </summary>
        Date,
    }
}
