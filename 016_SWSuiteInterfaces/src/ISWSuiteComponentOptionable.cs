using System;
using System.Drawing;
using System.Windows;

namespace SWSuite.Interfaces
{
    /// <summary>
    /// Represents all components which can handle options.
    /// </summary>
    public interface ISWSuiteComponentOptionUI
    {
        /// <summary>
        /// Gets the option UI.
        /// </summary>
        /// <param name="parent">The parent Window; this shall be set before UI is able to work.</param>
        /// <returns>The UI to be displayed when Options option is clicked.</returns>
        FrameworkElement GetUI(Window parent);

        /// <summary>
        /// Raised when the panel's validity may have changed; handlers should call IsValid() again
        /// rather than read a value from the event arguments, since EventArgs carries none. Hosts
        /// can use it to enable or disable saving the options while the user edits. The panel
        /// returned by GetUI() is the element later passed to SaveOption() or DiscardOption(), so
        /// only one of these should run for each edit session.
        /// </summary>
        event EventHandler<EventArgs> ValidationChanged;

        /// <summary>
        /// Returns whether this option panel is valid or not.
        /// </summary>
        /// <returns>True if valid.</returns>
        bool IsValid();
    }

    /// <summary>
    /// Represents all components which can handle options.
    /// </summary>
    public interface ISWSuiteComponentOptionable
    {
        /// <summary>
        /// Gets the Title which will be shown in tree navigation bar.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        string Title { get; }

        /// <summary>
        /// Gets the option icon which will be shown in tree navigation bar.
        /// </summary>
        /// <value>
        /// The option icon.
        /// </value>
        Bitmap OptionIcon { get; }

        /// <summary>
        /// Gets the options UI.
        /// </summary>
        /// <value>
        /// The options UI.
        /// </value>
        ISWSuiteComponentOptionUI OptionsUI { get; }

        /// <summary>
        /// Saves the options inside a ISWSuiteComponentOptionUI.
        /// </summary>
        /// <param name="optionUIElement">The main FrameworkElement.</param>
        void SaveOption(FrameworkElement optionUIElement);

        /// <summary>
        /// Discards the changes made inside a ISWSuiteComponentOptionUI.
        /// </summary>
        /// <param name="optionUIElement">The main FrameworkElement.</param>
        void DiscardOption(FrameworkElement optionUIElement);
    }
}
