/*
 * Holds nine static WPF routed commands used to add and remove profiles, rules and configurations,
 * edit a rule and move items up or down. The static constructor builds every one of them before
 * any property is first read, so bindings never see a null command.
 */
using SWSuite.ExportNeutralComponent.Localization;
using System.Windows.Input;

namespace SWSuite.ExportNeutralComponent.Commands
{
    public class ExportNeutralsCommands
    {
        /// <summary>
        /// The setters are public, so another instance can be assigned here; handlers bound to the
        /// earlier instance will not fire for it.
        /// </summary>
        public static RoutedUICommand AddProfileCommand { get; set; }
        public static RoutedUICommand RemoveProfileCommand { get; set; }
        public static RoutedUICommand AddRuleCommand { get; set; }
        public static RoutedUICommand RemoveRuleCommand { get; set; }
        public static RoutedUICommand EditRuleCommand { get; set; }
        public static RoutedUICommand RemoveConfigurationCommand { get; set; }
        public static RoutedUICommand AddConfigurationCommand { get; set; }
        public static RoutedUICommand MoveUpCommand { get; set; }
        public static RoutedUICommand MoveDownCommand { get; set; }

        /// <summary>
        /// Each command uses the same localized string for its text and its name, with this class
        /// as owner. The strings are read once, when the type initializes, so later changes to them
        /// do not reach these commands.
        /// </summary>
        static ExportNeutralsCommands()
        {
            AddProfileCommand = new RoutedUICommand(Strings.AddProfile, Strings.AddProfile, typeof(ExportNeutralsCommands));
            RemoveProfileCommand = new RoutedUICommand(Strings.RemoveProfile, Strings.RemoveProfile, typeof(ExportNeutralsCommands));
            AddRuleCommand = new RoutedUICommand(Strings.AddRule, Strings.AddRule, typeof(ExportNeutralsCommands));
            RemoveRuleCommand = new RoutedUICommand(Strings.RemoveRule, Strings.RemoveRule, typeof(ExportNeutralsCommands));
            EditRuleCommand = new RoutedUICommand(Strings.EditRule, Strings.EditRule, typeof(ExportNeutralsCommands));
            MoveUpCommand = new RoutedUICommand(Strings.MoveUp, Strings.MoveUp, typeof(ExportNeutralsCommands));
            MoveDownCommand = new RoutedUICommand(Strings.MoveDown, Strings.MoveDown, typeof(ExportNeutralsCommands));
            AddConfigurationCommand = new RoutedUICommand(Strings.AddConfiguration, Strings.AddConfiguration, typeof(ExportNeutralsCommands));
            RemoveConfigurationCommand = new RoutedUICommand(Strings.RemoveConfiguration, Strings.RemoveConfiguration, typeof(ExportNeutralsCommands));
        }
    }
}
