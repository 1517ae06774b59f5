using System;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents a component which responds to commands initiated from SolidWorks.
    /// </summary>
    public interface ISWSuiteComponentCallbackResponder
    {
        /// <summary>
        /// Returns the callback enabled status.
        /// </summary>
        /// <param name="callBackId">The sent call back identifier.</param>
        /// <param name="mainWindowHandle">The main window handle.</param>
        /// <returns>0 if enabled, non-zero otherwise.</returns>
        int CallbackEnabled(int callBackId, IntPtr mainWindowHandle);

        /// <summary>
        /// Performs the callback initiated from SolidWorks.
        /// </summary>
        /// <param name="callBackId">Sent call back identifier.</param>
        /// <param name="mainWindowHandle">The main window handle.</param>
        /// <returns>Whether this call has non-zero Cmd fields in output struct.</returns>
        bool Callback(int callBackId, IntPtr mainWindowHandle);
    }
}
