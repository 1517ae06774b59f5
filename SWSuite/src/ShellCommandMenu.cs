using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SWSuite.Interfaces;

namespace SWSuite
{
    /// <summary>
    /// The menu of shell commands shown when files are chosen in Explorer: the commands of every
    /// shell component for the files, with their names and icons, as 014's menu shows its item.
    /// </summary>
    public class ShellCommandMenu
    {
        /// <summary>
        /// Gathers the commands of the shell components for the files, in component order.
        /// </summary>
        public static List<KeyValuePair<ISWSuiteShellComponent, SWSuiteShellCommand>> GetCommands(IEnumerable<object> components, List<string> files)
        {
            var ret = new List<KeyValuePair<ISWSuiteShellComponent, SWSuiteShellCommand>>();
            foreach (ISWSuiteShellComponent component in components.OfType<ISWSuiteShellComponent>())
            {
                List<SWSuiteShellCommand> commands = component.GetShellCommands(files);
                if (commands != null)
                {
                    ret.AddRange(commands.Select(x => new KeyValuePair<ISWSuiteShellComponent, SWSuiteShellCommand>(component, x)));
                }
            }
            return ret;
        }

        /// <summary>
        /// Shows the commands as a context menu at the mouse position and returns the one the user
        /// clicked, or null when the menu was closed without a choice.
        /// </summary>
        public static KeyValuePair<ISWSuiteShellComponent, SWSuiteShellCommand>? Pick(List<KeyValuePair<ISWSuiteShellComponent, SWSuiteShellCommand>> commands)
        {
            KeyValuePair<ISWSuiteShellComponent, SWSuiteShellCommand>? chosen = null;
            using (ContextMenuStrip menu = new ContextMenuStrip())
            {
                foreach (var command in commands)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem
                    {
                        Text = command.Value.CommandName,
                        Image = command.Value.Icon
                    };
                    item.Click += (sender, args) => chosen = command;
                    menu.Items.Add(item);
                }
                // The menu runs its own message loop until it closes, as the batch program has none.
                menu.Closed += (sender, args) => Application.ExitThread();
                menu.Show(Cursor.Position);
                Application.Run();
            }
            return chosen;
        }
    }
}
