using System.Collections.Generic;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents all components that handle custom properties.
    /// </summary>
    internal interface ISWSuiteComponentCPManager
    {
        /// <summary>
        /// Returns the custom properties one component handles for a scope, so the suite can gather
        /// them for all components.
        /// </summary>
        List<ISWSuiteHandledCustomProperty> GetHandledCustomProperties(SWSuiteHandledCustomPropertyScope set);
    }
}
