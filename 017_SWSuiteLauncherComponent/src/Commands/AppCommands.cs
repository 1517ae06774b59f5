/*
 * Defines three WPF routed UI commands as static properties, created once in the static
 * constructor, each using the same string as its text and its name, with AppCommands as owner
 * type.
 */
using Pelnelix.Lib.UI.WPF;
using System.Windows.Input;

namespace SWSuite.LauncherComponent.Commands
{
    public class AppCommands
    {
        public static RoutedUICommand OpenCommand { get; set; }
        public static RoutedUICommand ReplaceCommand { get; set; }
        public static RoutedUICommand ExploreCommand { get; set; }

        static AppCommands()
        {
            OpenCommand = new RoutedUICommand("Apri", "Apri", typeof(AppCommands));
            ReplaceCommand = new RoutedUICommand("Sostituisci", "Sostituisci", typeof(AppCommands));
            ExploreCommand = new RoutedUICommand("Visualizza in explorer", "Visualizza in explorer", typeof(AppCommands));
        }
    }
}
