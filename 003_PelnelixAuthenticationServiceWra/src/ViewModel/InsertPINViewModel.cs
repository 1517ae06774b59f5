/*
 * View model for a PIN entry form whose single rule is that PIN must not be blank. Changing PIN
 * raises PropertyChanged and then runs Validate, which clears both the Errors dictionary behind
 * GetErrors and HasErrors and the displayed ErrorList, then refills them with the InsertPIN
 * message only when PIN is null, empty or whitespace. UserName notifies on change but is never
 * validated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Pelnelix.Authentication.ServiceWrapper.Localization;

namespace Pelnelix.Authentication.ServiceWrapper.ViewModel
{
    public class InsertPINViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        string _PIN;
        public string PIN
        {
            get { return _PIN; }
            set
            {
                if (value != _PIN)
                {
                    _PIN = value;
                    OnPropertyChanged("PIN");
                    Validate();
                }
            }
        }

        string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set
            {
                if (value != _UserName)
                {
                    _UserName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// The collections are created here because PIN's setter calls Validate, which clears and
        /// fills them.
        /// </summary>
        public InsertPINViewModel()
        {
            ErrorList = new ObservableCollection<string>();
            Errors = new Dictionary<string, List<string>>();
        }

        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #region Validation

        public ObservableCollection<string> ErrorList { get; set; }

        private Dictionary<string, List<string>> Errors { get; set; }
        public bool HasErrors
        {
            get { return Errors.Count > 0; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public void Validate()
        {
            // Any non-blank PIN is accepted; no length or digit check is made, so "abc" clears the
            // error.
            if (!string.IsNullOrWhiteSpace(PIN))
            {
                Errors.Clear();
                ErrorList.Clear();

                if (ErrorsChanged != null)
                {
                    ErrorsChanged(this, new
                         DataErrorsChangedEventArgs("PIN"));
                }
            }
            else
            {
                // Both collections are rebuilt together, so after this branch the "PIN" key and
                // the flat list each hold exactly one InsertPIN message.
                Errors.Clear();
                ErrorList.Clear();
                Errors.Add("PIN", new List<string>());
                Errors["PIN"].Add(Locale.InsertPIN);
                ErrorList.Add(Locale.InsertPIN);

                if (ErrorsChanged != null)
                {
                    ErrorsChanged(this, new
                         DataErrorsChangedEventArgs("PIN"));
                }
            }
        }

        /// <summary>
        /// Returns null for any property other than PIN, and for PIN once it is valid.
        /// </summary>
        public IEnumerable GetErrors(string
             propertyName)
        {
            if (Errors.ContainsKey(propertyName))
                return Errors[propertyName];
            else
                return null;
        }

        #endregion
    }
}
