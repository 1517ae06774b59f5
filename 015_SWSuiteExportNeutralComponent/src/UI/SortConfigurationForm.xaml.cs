/*
 * Dialog for editing an ordered list of configuration names, bound through DataContext to an
 * ObservableCollection of SortedConfigurationName. The add, remove and move commands keep each
 * item's Order equal to its position plus one, and the code relies on orders running from 1 to
 * Count. NewConfigurationName holds the name to add, and SelectedConfiguration is the item the
 * remove and move commands act on. Ok and Cancel close the dialog through DialogResult.
 */
namespace SWSuite.ExportNeutralComponent.UI
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using SWSuite.ExportNeutralComponent.ModelView;

    using DevExpress.Xpf.Core;

    /// <summary>
    /// Logica di interazione per SortConfigurationForm.xaml
    /// </summary>
    public partial class SortConfigurationForm : DXWindow
    {
        #region DependencyProperties
        public static readonly DependencyProperty NewConfigurationNameProperty =
            DependencyProperty.Register("NewConfigurationName", typeof(String), typeof(SortConfigurationForm),
            new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedConfigurationProperty =
            DependencyProperty.Register("SelectedConfiguration", typeof(SortedConfigurationName), typeof(SortConfigurationForm),
            new PropertyMetadata(null));

        #endregion

        #region Public Properties

        public string NewConfigurationName
        {
            get { return (string)GetValue(NewConfigurationNameProperty); }
            set { SetValue(NewConfigurationNameProperty, value); }
        }

        public SortedConfigurationName SelectedConfiguration
        {
            get { return (SortedConfigurationName)GetValue(SelectedConfigurationProperty); }
            set { SetValue(SelectedConfigurationProperty, value); }
        }

        /// <summary>
        /// Toolbar images exposed as properties and read from the project resources on each get.
        /// </summary>
        public System.Drawing.Bitmap AddBmp { get { return Properties.Resources.add_48; } }
        public System.Drawing.Bitmap RemoveBmp { get { return Properties.Resources.remove_48; } }
        public System.Drawing.Bitmap MoveUpBmp { get { return Properties.Resources.move_up_48; } }
        public System.Drawing.Bitmap MoveDownBmp { get { return Properties.Resources.move_down_48; } }

        #endregion

        #region Public Constructors
        public SortConfigurationForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Handlers

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a dialog opened with ShowDialog and reports whether it
            // was accepted.
            this.DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void RemoveConfigurationCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SelectedConfiguration != null;
        }

        /// <summary>
        /// Every later item moves up by one after the removal. With orders 1, 2, 3, 4, removing
        /// order 2 leaves 1, 2, 3.
        /// </summary>
        private void RemoveConfigurationCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                var order = SelectedConfiguration.Order;
                dest.Remove(SelectedConfiguration);
                foreach (var item in dest.Where(x => x.Order >= order).ToList())
                {
                    item.Order--;
                }
            }
        }

        /// <summary>
        /// The new name goes at the end with an order one above the current maximum, or 1 when the
        /// list is empty. With orders 1 to 3 it gets 4.
        /// </summary>
        private void AddConfigurationCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                int order = 1;
                if (dest.Count > 0)
                {
                    order = dest.Max(x => x.Order) + 1;
                }

                var nItem = new SortedConfigurationName()
                {
                    ConfigurationName = NewConfigurationName,
                    Order = order
                };
                dest.Add(nItem);

                SelectedConfiguration = nItem;
                // Clearing the text makes the add command unavailable until another name is typed.
                NewConfigurationName = null;
            }
        }

        private void AddConfigurationCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                // Adding needs a non-blank name that is not already present, compared
                // case-insensitively in the current culture.
                e.CanExecute = !String.IsNullOrWhiteSpace(NewConfigurationName) &&
                               dest.Where(x => x.ConfigurationName.Equals(NewConfigurationName, StringComparison.CurrentCultureIgnoreCase)).Count() == 0;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Swaps orders with the item just above, then moves the selected item to index Order minus
        /// one. With the selection at order 3, the item at 2 becomes 3, and the selection becomes 2
        /// and is reinserted at index 1. The selection is set again after the remove and insert so
        /// it stays on the moved item.
        /// </summary>
        private void MoveUpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                var current = SelectedConfiguration;

                int order = SelectedConfiguration.Order;
                int nextOrder = order - 1;
                var nextItem = dest.Where(x => x.Order == nextOrder).FirstOrDefault();
                nextItem.Order++;

                SelectedConfiguration.Order = nextOrder;

                dest.Remove(current);
                dest.Insert(current.Order - 1, current);
                SelectedConfiguration = current;
            }
        }

        /// <summary>
        /// Moving up needs a selection that is not already first at order 1.
        /// </summary>
        private void MoveUpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                e.CanExecute = dest.Count > 0 &&
                               SelectedConfiguration != null &&
                               SelectedConfiguration.Order > 1;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Mirrors the move up handler: the item just below takes the selected item's order, and
        /// the selected item takes order plus one and is placed at index Order minus one.
        /// </summary>
        private void MoveDownCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                var current = SelectedConfiguration;

                int order = SelectedConfiguration.Order;
                int nextOrder = order + 1;
                var nextItem = dest.Where(x => x.Order == nextOrder).FirstOrDefault();
                nextItem.Order--;

                SelectedConfiguration.Order = nextOrder;

                dest.Remove(current);
                dest.Insert(current.Order - 1, current);
                SelectedConfiguration = current;
            }
        }

        /// <summary>
        /// Moving down needs a selection whose order is below the current maximum.
        /// </summary>
        private void MoveDownCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            var dest = DataContext as ObservableCollection<SortedConfigurationName>;
            if (dest != null)
            {
                e.CanExecute = dest.Count > 0 &&
                               SelectedConfiguration != null &&
                               SelectedConfiguration.Order < dest.Max(x => x.Order);
            }
            else
            {
                e.CanExecute = false;
            }
        }
        #endregion


    }
}
