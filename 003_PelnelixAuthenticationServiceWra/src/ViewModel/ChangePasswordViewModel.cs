/*
 * View model for a change-password form that binds through INotifyPropertyChanged and reports
 * validation through INotifyDataErrorInfo. Setting NewPassword or NewPassword2 to a different
 * value raises PropertyChanged and then runs Validate, which rebuilds the error state from
 * scratch. The private Errors dictionary, keyed by property name, feeds GetErrors and HasErrors,
 * while ErrorList holds the same messages as a flat observable list for display. Validate checks
 * in order that NewPassword is present, that IsStrong accepts it, that NewPassword2 is present and
 * that the two are equal, stopping at the first failure, so at most one message exists after a
 * run. UserId, OldPassword and UserName only notify and take no part in validation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Pelnelix.Authentication.ServiceWrapper.Localization;

namespace Pelnelix.Authentication.ServiceWrapper.ViewModel
{
    public class ChangePasswordViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        /// <summary>
        /// Both collections must exist before any property is set, because the NewPassword and
        /// NewPassword2 setters call Validate, which clears and fills them.
        /// </summary>
        public ChangePasswordViewModel()
        {
            ErrorList = new ObservableCollection<string>();
            Errors = new Dictionary<string, List<string>>();
        }

        long _UserId;
        public long UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Assigning the current value again raises no PropertyChanged; every setter in
                // this class uses the same equality guard.
                if (value != _UserId)
                {
                    _UserId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }

        string _OldPassword;
        public string OldPassword
        {
            get
            {
                return _OldPassword;
            }
            set
            {
                if (value != _OldPassword)
                {
                    _OldPassword = value;
                    OnPropertyChanged("OldPassword");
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

        string _NewPassword;
        public string NewPassword
        {
            get
            {
                return _NewPassword;
            }
            set
            {
                if (value != _NewPassword)
                {
                    _NewPassword = value;
                    OnPropertyChanged("NewPassword");
                    // Runs after PropertyChanged, so listeners see the new value first and then
                    // the ErrorsChanged raised by Validate.
                    Validate();
                }
            }
        }

        string _NewPassword2;
        public string NewPassword2
        {
            get
            {
                return _NewPassword2;
            }
            set
            {
                if (value != _NewPassword2)
                {
                    _NewPassword2 = value;
                    OnPropertyChanged("NewPassword2");
                    // The rules compare both passwords, so a change to either field re-runs the
                    // whole check.
                    Validate();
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
        /// After each Validate run it holds the same strings as the Errors lists, since every
        /// branch clears and refills both together.
        /// </summary>
        public ObservableCollection<string> ErrorList { get; set; }

        private Dictionary<string, List<string>> Errors { get; set; }
        /// <summary>
        /// Starts false; after any Validate run it is false only when both passwords are present,
        /// strong and equal.
        /// </summary>
        public bool HasErrors
        {
            get { return Errors.Count > 0; }
        }

        public void Validate()
        {
            // Null, empty and whitespace-only all count as missing, so "   " leads to the
            // InsertPassword message in the last else branch.
            if (!string.IsNullOrWhiteSpace(NewPassword))
            {
                if (IsStrong(NewPassword))
                {
                    if (!string.IsNullOrWhiteSpace(NewPassword2))
                    {
                        if (NewPassword.Equals(NewPassword2))
                        {
                            // Success path: both collections are emptied, so HasErrors turns false
                            // and GetErrors returns null for either password field.
                            Errors.Clear();
                            ErrorList.Clear();

                            if (ErrorsChanged != null)
                            {
                                // Raised for NewPassword2 even on success; NewPassword is raised
                                // after this block, once its error has been cleared.
                                ErrorsChanged(this, new
                                     DataErrorsChangedEventArgs("NewPassword2"));
                            }
                        }
                        else
                        {
                            // A mismatch is filed under NewPassword2, not NewPassword, so only the
                            // repeat field is marked.
                            Errors.Clear();
                            ErrorList.Clear();
                            Errors.Add("NewPassword2", new List<string>());
                            Errors["NewPassword2"].Add(Locale.PasswordAreNotEquals);
                            ErrorList.Add(Locale.PasswordAreNotEquals);

                            if (ErrorsChanged != null)
                            {
                                ErrorsChanged(this, new
                                     DataErrorsChangedEventArgs("NewPassword2"));
                            }
                        }
                    }
                    else
                    {
                        Errors.Clear();
                        ErrorList.Clear();
                        Errors.Add("NewPassword2", new List<string>());
                        Errors["NewPassword2"].Add(Locale.InsertRepeatPassword);
                        ErrorList.Add(Locale.InsertRepeatPassword);

                        if (ErrorsChanged != null)
                        {
                            ErrorsChanged(this, new
                                 DataErrorsChangedEventArgs("NewPassword2"));
                        }
                    }

                    // Reached after each of the three NewPassword2 outcomes above, so a binding on
                    // NewPassword refreshes and drops an earlier weak or missing message that the
                    // Clear calls removed.
                    if (ErrorsChanged != null)
                    {
                        ErrorsChanged(this, new
                             DataErrorsChangedEventArgs("NewPassword"));
                    }
                }
                else
                {
                    // NewPassword2 is not examined on this path, so a mismatch is reported only
                    // once NewPassword passes IsStrong.
                    Errors.Clear();
                    ErrorList.Clear();
                    Errors.Add("NewPassword", new List<string>());
                    Errors["NewPassword"].Add(Locale.PasswordIsWeak);
                    ErrorList.Add(Locale.PasswordIsWeak);

                    if (ErrorsChanged != null)
                    {
                        ErrorsChanged(this, new
                             DataErrorsChangedEventArgs("NewPassword"));
                    }
                }
            }
            else
            {
                Errors.Clear();
                ErrorList.Clear();
                Errors.Add("NewPassword", new List<string>());
                Errors["NewPassword"].Add(Locale.InsertPassword);
                ErrorList.Add(Locale.InsertPassword);

                if (ErrorsChanged != null)
                {
                    ErrorsChanged(this, new
                         DataErrorsChangedEventArgs("NewPassword"));
                }
            }
        }

        /// <summary>
        /// Scans each character once and requires all of: a char.IsNumber character (tracked in
        /// isAlphabetical), any letter (isStrong), a lower-case and an upper-case letter, and a
        /// length of at least six. For example "Abc123" passes, "abc123" fails for lack of upper
        /// case, and "Ab1" fails on length. Only called after the blank check, so newPassword is
        /// never null here.
        /// </summary>
        private bool IsStrong(string newPassword)
        {
            bool isStrong = false;
            bool hasUpperCase = false;
            bool hasLowerCase = false;
            bool isAlphabetical = false;
            for (int i = 0; i < newPassword.Length; i++)
            {
                isAlphabetical = isAlphabetical || char.IsNumber(newPassword[i]);
                hasLowerCase = hasLowerCase || char.IsLetter(newPassword[i]) && char.IsLower(newPassword[i]);
                hasUpperCase = hasUpperCase || char.IsLetter(newPassword[i]) && char.IsUpper(newPassword[i]);
                isStrong = isStrong || char.IsLetter(newPassword[i]);
            }

            return isAlphabetical && isStrong && hasUpperCase && hasLowerCase && newPassword.Length >= 6;
        }

        /// <summary>
        /// Returns the list filed under propertyName, or null when that property has no error; a
        /// null propertyName makes Dictionary.ContainsKey throw ArgumentNullException.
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

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
