using System;

namespace SWSuite.Interfaces.Model
{
    /// <summary>
    /// Represents a component (addin, feature, etc.) for the software.
    /// </summary>
    public struct SWSuiteComponentInfo
    {
        /// <summary>
        /// Gets or sets the component identifier, as defined by the component itself.
        /// </summary>
        public Guid ComponentId { get; set; }

        /// <summary>
        /// Gets or sets the name of this component.
        /// </summary>
        public string ComponentName { get; set; }

        /// <summary>
        /// Gets or sets the version of this component.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets the author of this component.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the description of this component.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this component can be deactivated by the user.
        /// </summary>
        public bool CannotBeDeactivated { get; set; }
    }
}
