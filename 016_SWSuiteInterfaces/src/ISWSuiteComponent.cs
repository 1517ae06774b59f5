using SWSuite.Interfaces.Model;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents a generic component to be inserted in the software suite.
    /// </summary>
    public interface ISWSuiteComponent
    {
        /// <summary>
        /// Gets the component information.
        /// </summary>
        /// <returns>An object that represents all common information about this component.</returns>
        SWSuiteComponentInfo GetComponentInfo();

        /// <summary>
        /// Connects the specified object to this component. 
        /// </summary>
        /// <param name="swObject">The object that sends the connection request.</param>
        /// <param name="cookie">The cookie.</param>
        /// <param name="suite">The suite interface.</param>
        /// <param name="cmdManager">The command manager that can be used by this component.</param>
        /// <param name="active">if active flag is set to <c>true</c> last time loaded; may be used by this component to initialize listeners etc.</param>
        void Connect(object swObject, int cookie, ISWSuite suite, ISWSuiteCommandManager cmdManager, bool active);

        /// <summary>
        /// Disconnects this component. Following calls to GetComponentInfo() and GetFeatureDescription() are null safe.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Gets the description of a feature.
        /// </summary>
        /// <param name="featureId">The feature identifier.</param>
        /// <returns>The feature description.</returns>
        string GetFeatureDescription(int featureId);

        /// <summary>
        /// Called when login procedure completes.
        /// </summary>
        void LoginProcedureCompleted();

        /// <summary>
        /// Called when logout procedure completes.
        /// </summary>
        void LogoutProcedureCompleted();
    }
}
