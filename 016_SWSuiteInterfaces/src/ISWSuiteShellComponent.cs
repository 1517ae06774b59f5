using System.Collections.Generic;
using System.Drawing;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents a component which has the ability to respond to commands initiated from the Windows Shell.
    /// </summary>
    public interface ISWSuiteShellComponent
    {
        /// <summary>
        /// Executes the selected command.
        /// </summary>
        /// <param name="suite">The suite.</param>
        /// <param name="commandId">The command identifier.</param>
        /// <param name="files">The files.</param>
        void ExecuteCommand(ISWSuite suite, int commandId, List<string> files);

        /// <summary>
        /// Gets the shell commands for a given list of files.
        /// </summary>
        /// <param name="files">The files.</param>
        /// <returns>A list of commands and icon to be shown in the shell explorer menu.</returns>
        List<SWSuiteShellCommand> GetShellCommands(List<string> files);
    }

    /// <summary>
    /// Represents a command that can be executed.
    /// </summary>
    public struct SWSuiteShellCommand
    {
        /// <summary>
        /// Gets or sets the command identifier.
        /// </summary>
        /// <value>
        /// The command identifier.
        /// </value>
        public int CommandId;

        /// <summary>
        /// Gets or sets the name of the command.
        /// </summary>
        /// <value>
        /// The name of the command.
        /// </value>
        public string CommandName;

        /// <summary>
        /// Gets or sets the icon.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public Image Icon;
    }
}
