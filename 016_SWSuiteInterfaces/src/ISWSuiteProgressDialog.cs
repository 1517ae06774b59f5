using System.Windows;
using System.Windows.Threading;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents a progress dialog.
    /// </summary>
    public interface ISWSuiteProgressDialog
    {
        /// <summary>
        /// Gets the dispatcher object.
        /// </summary>
        /// <returns>Dispatcher object for the internal window.</returns>
        Dispatcher DispatcherObj { get; }

        /// <summary>
        /// Gets the custom UI.
        /// </summary>
        /// <returns>The UI that was initially inserted into this dialog.</returns>
        FrameworkElement CustomUI { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is stop pending.
        /// </summary>
        /// <returns><c>true</c> if this instance is stop pending; otherwise, <c>false</c>.</returns>
        bool StopPending { get; }

        /// <summary>
        /// Gets a value indicating whether [automatic close] when the process ends.
        /// </summary>
        /// <returns><c>true</c> if [automatic close]; otherwise, <c>false</c>.</returns>
        bool AutoClose { get; }

        /// <summary>
        /// Gets a value indicating whether this instance can be cancelled.
        /// </summary>
        /// <returns><c>true</c> if this instance can cancel; otherwise, <c>false</c>.</returns>
        bool CanCancel { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is indeterminate; if not, a percentage is shown.
        /// </summary>
        /// <returns><c>true</c> if this instance is inderminate; otherwise, <c>false</c>.</returns>
        bool IsInderminate { get; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        object State { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>Null when dialog completes correctly; true if process was cancelled; false if an error occurred.</returns>
        bool? ShowDialog();

        /// <summary>
        /// Sets the percentage.
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        void SetPercentage(double percentage);

        /// <summary>
        /// Sets the primary title.
        /// </summary>
        /// <param name="title">The title.</param>
        void SetPrimaryTitle(string title);

        /// <summary>
        /// Sets the secondary title.
        /// </summary>
        /// <param name="title">The title.</param>
        void SetSecondaryTitle(string title);

        /// <summary>
        /// Adds the log entry.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <param name="type">The type.</param>
        void AddLogEntry(string log, ISWSuiteProgressDialogLogEntryType type);
    }

    /// <summary>
    /// All log entry types.
    /// </summary>
    public enum ISWSuiteProgressDialogLogEntryType
    {
        /// <summary>
        /// Just info, nothing special
        /// </summary>
        Info,

        /// <summary>
        /// Warning entry
        /// </summary>
        Warning,

        /// <summary>
        /// Error entry
        /// </summary>
        Error
    }

    /// <summary>
    /// Callback called inside the dialog's member.
    /// </summary>
    /// <param name="mainDialog">The main dialog interface.</param>
    public delegate void ISWSuiteProgressDialogCallBack(ISWSuiteProgressDialog mainDialog);
}
