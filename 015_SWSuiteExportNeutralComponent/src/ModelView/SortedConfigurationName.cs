/*
 * Pairs a configuration name with a sort position and raises PropertyChanged when either one
 * actually changes, so bound lists can follow edits; CompareTo orders instances by that position.
 */
using System.ComponentModel;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class SortedConfigurationName : INotifyPropertyChanged
    {
        private string _ConfigurationName;

        public string ConfigurationName
        {
            get { return this._ConfigurationName; }
            set
            {
                if (value != _ConfigurationName)
                {
                    this._ConfigurationName = value;
                    OnPropertyChanged("ConfigurationName");
                }
            }
        }


        private int _Order;

        public int Order
        {
            get { return this._Order; }
            set
            {
                if (value != this._Order)
                {
                    this._Order = value;
                    OnPropertyChanged("Order");
                }
            }
        }


        /// <summary>
        /// Returns this.Order minus other.Order, so Order 3 against Order 5 gives -2 and this
        /// instance sorts first. A null argument or one that is not a SortedConfigurationName
        /// yields 0, as if equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;

            SortedConfigurationName other = obj as SortedConfigurationName;

            if (other != null)
                result = this.Order - other.Order;

            return result;
        }



        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Nothing is raised when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
