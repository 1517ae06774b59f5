/*
 * View model for a login form whose only validation rule is that UserName must be a well-formed
 * e-mail address, checked by IsValid. Unlike the other view models here, Validate updates errors
 * incrementally: it adds the InvalidPersonalBusinessEMail message to Errors and ErrorList only
 * when UserName has no entry yet, removes it only when one exists, and raises ErrorsChanged only
 * when that state flips. Password and UserHistory notify on change but are never checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Pelnelix.Authentication.ServiceWrapper.Localization;

namespace Pelnelix.Authentication.ServiceWrapper.ViewModel
{
    public class LoginViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        public LoginViewModel()
        {
            Errors = new Dictionary<string, List<string>>();
            ErrorList = new ObservableCollection<string>();
        }

        private Dictionary<string, List<string>> Errors { get; set; }
        public bool HasErrors { get { return Errors.Count > 0; } }

        public ObservableCollection<string> ErrorList { get; set; }

        string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set
            {
                if (value != _UserName)
                {
                    _UserName = value;
                    // Validate runs before PropertyChanged here, the reverse of the Password
                    // setter, so ErrorsChanged for UserName reaches listeners ahead of the value
                    // change.
                    Validate();
                    OnPropertyChanged("UserName");
                }
            }
        }

        string _Password;
        public string Password
        {
            get { return _Password; }
            set
            {
                if (value != _Password)
                {
                    _Password = value;
                    OnPropertyChanged("Password");
                    // Validate looks only at UserName, so setting a password before any UserName
                    // marks the still-empty UserName as invalid.
                    Validate();
                }
            }
        }
        
        LatestUserNames _UserHistory;
        public LatestUserNames UserHistory
        {
            get { return _UserHistory; }
            set
            {
                if (value != _UserHistory)
                {
                    _UserHistory = value;
                    OnPropertyChanged("UserHistory");
                }
            }
        }

        public bool IsValid(string emailaddress)
        {
            try
            {
                return System.Text.RegularExpressions.Regex.IsMatch(emailaddress, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public void Validate()
        {
            // A blank UserName gets the same InvalidPersonalBusinessEMail message as a malformed
            // one, in the else branch below.
            if (!string.IsNullOrWhiteSpace(UserName))
            {
                if (IsValid(UserName))
                {
                    if (Errors.ContainsKey("UserName"))
                    {
                        Errors.Remove("UserName");
                        // Removes one matching string from ErrorList; additions here happen only
                        // when the key is absent, so removal and addition stay paired.
                        ErrorList.Remove(Locale.InvalidPersonalBusinessEMail);
                        if (ErrorsChanged != null)
                        {
                            ErrorsChanged(this, new DataErrorsChangedEventArgs("UserName"));
                        }
                    }
                }
                else
                {
                    // Guard keeps the message from being added twice while the user keeps typing
                    // an invalid address.
                    if (!Errors.ContainsKey("UserName"))
                    {
                        Errors.Add("UserName", new List<string>());
                        Errors["UserName"].Add(Locale.InvalidPersonalBusinessEMail);
                        ErrorList.Add(Locale.InvalidPersonalBusinessEMail);

                        if (ErrorsChanged != null)
                        {
                            ErrorsChanged(this, new DataErrorsChangedEventArgs("UserName"));
                        }
                    }
                }
            }
            else
            {
                if (!Errors.ContainsKey("UserName"))
                {
                    Errors.Add("UserName", new List<string>());
                    Errors["UserName"].Add(Locale.InvalidPersonalBusinessEMail);
                    ErrorList.Add(Locale.InvalidPersonalBusinessEMail);

                    if (ErrorsChanged != null)
                    {
                        ErrorsChanged(this, new DataErrorsChangedEventArgs("UserName"));
                    }
                }
            }
        }

        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        #region Validation

        /// <summary>
        /// Only "UserName" can get an entry; any other name, including Password, returns null.
        /// </summary>
        public IEnumerable GetErrors(string
             propertyName)
        {
            if (Errors.ContainsKey(propertyName))
                return Errors[propertyName];
            else
                return null;
        }

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event, so serializers that honour it skip subscribed handlers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;


        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
