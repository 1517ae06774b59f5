namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents a customproperty handled by this component.
    /// </summary>
    public interface ISWSuiteHandledCustomProperty
    {
        /// <summary>
        /// Gets the name of the CP group.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        string GroupName { get; }

        /// <summary>
        /// Gets the name of the custom property.
        /// </summary>
        /// <value>
        /// The name of the custom property.
        /// </value>
        string CustomPropertyName { get; }

        /// <summary>
        /// Gets the property "Alias" - this will be presented into the UI.
        /// </summary>
        /// <value>
        /// The alias.
        /// </value>
        string Alias { get; }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        /// <value>
        /// The type of the property.
        /// </value>
        SWSuiteHandledCustomPropertyType PropertyType { get; }
    }
}
