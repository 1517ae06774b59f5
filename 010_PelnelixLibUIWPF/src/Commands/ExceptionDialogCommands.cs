/*
 * Defines five routed UI commands for an exception dialog. Each is built once in the static
 * constructor and gets an Alt key gesture. A localized ExceptionControl string serves as the
 * command's text, its name and the gesture's display label. The class only declares the commands;
 * what they do is up to whatever command bindings handle them.
 */
using System.Windows.Input;
using Pelnelix.Lib.UI.WPF.Localization;

namespace Pelnelix.Lib.UI.WPF.Commands
{
    public class ExceptionDialogCommands
    {
        /// <summary>
        /// Each property has a private setter and is assigned only in the static constructor.
        /// </summary>
        public static RoutedUICommand SwitchToSendModeCommand { get; private set; }
        public static RoutedUICommand SendToPelnelixCommand { get; private set; }
        public static RoutedUICommand BackCommand { get; private set; }
        public static RoutedUICommand CloseCommand { get; private set; }
        public static RoutedUICommand CopyToClipCommand { get; private set; }

        static ExceptionDialogCommands()
        {
            // Initialize commands.
            var switchToSendMode = new InputGestureCollection();
            // The third KeyGesture argument is the display string shown next to the shortcut, here
            // Alt+N.
            switchToSendMode.Add(new KeyGesture(Key.N, ModifierKeys.Alt, ExceptionControl.SendToNM));
            // The first constructor argument is the command's text and the second is its name;
            // both are the same localized string.
            SwitchToSendModeCommand = new RoutedUICommand(
                ExceptionControl.SendToNM,
                ExceptionControl.SendToNM,
                typeof(SliderCommands), switchToSendMode);

            var sendToPelnelix = new InputGestureCollection();
            // Alt+S raises the send command.
            sendToPelnelix.Add(new KeyGesture(Key.S, ModifierKeys.Alt, ExceptionControl.Send));
            SendToPelnelixCommand = new RoutedUICommand(
                ExceptionControl.Send,
                ExceptionControl.Send,
                typeof(SliderCommands), sendToPelnelix);

            var back = new InputGestureCollection();
            // Alt+B is the same gesture that SliderCommands gives NavigateBackwardCommand.
            back.Add(new KeyGesture(Key.B, ModifierKeys.Alt, ExceptionControl.Back));
            BackCommand = new RoutedUICommand(
                ExceptionControl.Back, 
                ExceptionControl.Back, 
                typeof(SliderCommands), back);

            var close = new InputGestureCollection();
            // Alt+C raises the close command.
            close.Add(new KeyGesture(Key.C, ModifierKeys.Alt, ExceptionControl.Close));
            CloseCommand = new RoutedUICommand(
                ExceptionControl.Close,
                ExceptionControl.Close,
                typeof(SliderCommands), close);

            var copyToClip = new InputGestureCollection();
            // The copy-to-clipboard command uses Alt+A.
            copyToClip.Add(new KeyGesture(Key.A, ModifierKeys.Alt, ExceptionControl.CopyToClip));
            CopyToClipCommand = new RoutedUICommand(
                ExceptionControl.CopyToClip,
                ExceptionControl.CopyToClip,
                typeof(SliderCommands), copyToClip);
        }
    }
}
