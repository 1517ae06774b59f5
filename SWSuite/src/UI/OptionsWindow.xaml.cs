/*
 * The page list starts with a fixed "Components" item without a Tag, followed by one item for each
 * component implementing ISWSuiteComponentOptionable, whose Tag is that component. The activation
 * rows are loaded from the settings store and written back only on OK. The UIs and pages obtained
 * are kept in two dictionaries keyed by component, and the OK button's state and the save or
 * discard on closing both work from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SWSuite.Interfaces;

namespace SWSuite.UI
{
    /// <summary>
    /// The suite's options: the components and whether each is active, then one page for each
    /// component that has options. A component's page is asked for the first time it is selected
    /// and kept while the window is open; OK saves every page shown, Cancel or closing discards them.
    /// </summary>
    public partial class OptionsWindow : Window
    {
        private readonly SettingsStore _Settings;
        private readonly List<ComponentActivation> _Activations;
        /// <summary>
        /// A null value records a component whose OptionsUI was null, so it is not asked again.
        /// </summary>
        private readonly Dictionary<ISWSuiteComponentOptionable, ISWSuiteComponentOptionUI> _ShownUIs = new Dictionary<ISWSuiteComponentOptionable, ISWSuiteComponentOptionUI>();
        private readonly Dictionary<ISWSuiteComponentOptionable, FrameworkElement> _ShownPages = new Dictionary<ISWSuiteComponentOptionable, FrameworkElement>();

        public OptionsWindow(List<ISWSuiteComponent> components, SettingsStore settings)
        {
            InitializeComponent();
            _Settings = settings;
            _Activations = ComponentActivation.Load(components, settings);
            ComponentList.ItemsSource = _Activations;
            PageList.Items.Add(new ListBoxItem() { Content = "Components" });
            foreach (ISWSuiteComponentOptionable optionable in components.OfType<ISWSuiteComponentOptionable>())
            {
                var header = new StackPanel() { Orientation = Orientation.Horizontal };
                if (optionable.OptionIcon != null)
                {
                    // The icon is shown at 24 by 24 with a gap before the title.
                    header.Children.Add(new Image() { Source = ToolTipWindow.ToImageSource(optionable.OptionIcon), Width = 24, Height = 24, Margin = new Thickness(0, 0, 6, 0) });
                }
                header.Children.Add(new TextBlock() { Text = optionable.Title, VerticalAlignment = VerticalAlignment.Center });
                PageList.Items.Add(new ListBoxItem() { Content = header, Tag = optionable });
            }
            // The window opens on the Components page.
            PageList.SelectedIndex = 0;
        }

        private void PageList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Components item has no Tag, so null here selects that page.
            var optionable = (PageList.SelectedItem as ListBoxItem)?.Tag as ISWSuiteComponentOptionable;
            if (optionable == null)
            {
                PageContent.Content = ComponentsPage;
                return;
            }
            // Only the first selection asks the component; later ones reuse the same page, so
            // edits survive switching pages.
            if (!_ShownUIs.ContainsKey(optionable))
            {
                ISWSuiteComponentOptionUI ui = optionable.OptionsUI;
                _ShownUIs[optionable] = ui;
                _ShownPages[optionable] = ui?.GetUI(this);
                if (ui != null)
                {
                    ui.ValidationChanged += (s, args) => UpdateOkButton();
                }
                // Rechecked as soon as a UI is added, so a page that opens invalid disables OK at
                // once.
                UpdateOkButton();
            }
            PageContent.Content = _ShownPages[optionable];
        }

        /// <summary>
        /// OK is enabled only while every page shown is valid.
        /// </summary>
        private void UpdateOkButton()
        {
            // With no page shown, All over an empty set is true and OK is enabled; a component
            // without a UI counts as valid.
            OkButton.IsEnabled = _ShownUIs.Values.All(x => x == null || x.IsValid());
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Only pages that were shown are saved; components whose page was never opened are not
            // asked, and activations are stored after the pages.
            foreach (var page in _ShownPages.Where(x => x.Value != null))
            {
                page.Key.SaveOption(page.Value);
            }
            foreach (ComponentActivation activation in _Activations)
            {
                activation.Store(_Settings);
            }
            // Setting DialogResult closes the window, and OnClosed then sees true and skips the
            // discard.
            DialogResult = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Anything but OK ends here: Cancel, the window's close button or the owner closing
            // it.
            if (DialogResult != true)
            {
                foreach (var page in _ShownPages.Where(x => x.Value != null))
                {
                    page.Key.DiscardOption(page.Value);
                }
            }
            base.OnClosed(e);
        }
    }
}
