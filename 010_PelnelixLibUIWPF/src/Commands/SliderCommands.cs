/*
 * Defines navigate-forward and navigate-backward routed commands with Alt+F and Alt+B gestures.
 * Each command takes its text, name and gesture label from a localized SliderControl string.
 */
using System.Windows.Input;
using Pelnelix.Lib.UI.WPF.Localization;

namespace Pelnelix.Lib.UI.WPF.Commands
{
    public class SliderCommands
    {
        public static RoutedUICommand NavigateForwardCommand { get; private set; }
        public static RoutedUICommand NavigateBackwardCommand { get; private set; }

        /// <summary>
        /// The commands are created once, when the class is first used, and their setters are
        /// private.
        /// </summary>
        static SliderCommands()
        {
            // Initialize commands.
            var navigateForward = new InputGestureCollection();
            navigateForward.Add(new KeyGesture(Key.F, ModifierKeys.Alt, SliderControl.NavigateForward));
            NavigateForwardCommand = new RoutedUICommand(
                SliderControl.NavigateForward, 
                SliderControl.NavigateForward, 
                typeof(SliderCommands), navigateForward);

            var navigateBackwardCommand = new InputGestureCollection();
            // Alt+B here matches the gesture that ExceptionDialogCommands gives BackCommand.
            navigateBackwardCommand.Add(new KeyGesture(Key.B, ModifierKeys.Alt, SliderControl.NavigateBackward));
            NavigateBackwardCommand = new RoutedUICommand(
                SliderControl.NavigateBackward,
                SliderControl.NavigateBackward, 
                typeof(SliderCommands), navigateBackwardCommand);

        }
    }
}
