/*
 * Holds the collection of export profiles and the selected one, and rolls their validation into
 * one error flag for binding. AddProfile gives each new profile a unique name, a back reference to
 * this collection and a subscription to its ErrorsChanged event. That event is forwarded as an
 * error change on Profiles. The whole object round-trips through an XML string. After
 * FromObjectString, AttachValidateEvents must be called so that loaded profiles forward their
 * error changes as well.
 */
namespace SWSuite.ExportNeutralComponent.ModelView
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using Pelnelix.Lib.Serialization;
    using SWSuite.ExportNeutralComponent.Localization;

    public class ExportNeutralCollectionViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        #region Private Members
        private ExportNeutralViewModel _SelectedProfile;
        private ObservableCollection<ExportNeutralViewModel> _Profiles;
        #endregion

        #region Public Constructors
        public ExportNeutralCollectionViewModel()
        {
            Profiles = new ObservableCollection<ExportNeutralViewModel>();
        }
        #endregion

        #region Public Methods
        public void AddProfile()
        {
            var profile = GetNewProfileName();
            var neutralViewModel = new ExportNeutralViewModel()
            {
                ProfileName = profile,
                Parent = this
            };

            // Forwarding this profile's validation changes keeps bindings to HasErrors on the
            // collection current.
            neutralViewModel.ErrorsChanged += Item_ErrorsChanged;

            Profiles.Add(neutralViewModel);
            SelectedProfile = neutralViewModel;
        }

        /// <summary>
        /// Returns the first free name in the series Profilo, Profilo (2), Profilo (3), comparing
        /// case-insensitively in the current culture. If Profilo and profilo (2) are taken, the
        /// loop tries 2 and then 3 and returns Profilo (3).
        /// </summary>
        private string GetNewProfileName()
        {
            string nameTemplate = "Profilo";

            string newProfileTemplateNameCounter = nameTemplate;
            int co = 1;
            while (Profiles.Where(x => x.ProfileName.Equals(newProfileTemplateNameCounter, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
            {
                co++;
                newProfileTemplateNameCounter = nameTemplate + " (" + co.ToString() + ")";
            }

            return newProfileTemplateNameCounter;
        }

        public static ExportNeutralCollectionViewModel FromObjectString(string objStr)
        {
            return XmlSerializationUtility.DeserializeFromString<ExportNeutralCollectionViewModel>(objStr);
        }

        public string ToObjectString()
        {
            return XmlSerializationUtility.SerializeToString(this);
        }
        #endregion

        #region Public Properties
        public ExportNeutralViewModel SelectedProfile
        {
            get { return _SelectedProfile; }
            set
            {
                if (value != _SelectedProfile)
                {
                    _SelectedProfile = value;
                    OnPropertyChanged("SelectedProfile");
                }
            }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public ObservableCollection<ExportNeutralViewModel> Profiles
        {
            get { return _Profiles; }
            set
            {
                if (value != _Profiles)
                {
                    _Profiles = value;
                    OnPropertyChanged("Profiles");
                }
            }
        }

        /// <summary>
        /// True when at least one profile reports errors; an empty collection has none.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                return Profiles.Where(x => x.HasErrors).Count() > 0;
            }
        }

        private void OnPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        /// <summary>
        /// Finds the profile to remove by name and takes the first match. After removal it selects
        /// the first remaining profile, or null when none remain. It then validates every remaining
        /// profile again and raises one ErrorsChanged for Profiles.
        /// </summary>
        public void RemoveCurrentProfile()
        {
            if (SelectedProfile != null)
            {
                var current = Profiles.Where(x => x.ProfileName == SelectedProfile.ProfileName).FirstOrDefault();
                if (current != null)
                {
                    // Unsubscribing first stops the removed profile from raising errors on this
                    // collection later.
                    current.ErrorsChanged -= Item_ErrorsChanged;
                    Profiles.Remove(current);
                    SelectedProfile = Profiles.FirstOrDefault();
                    foreach (var item in this.Profiles)
                    {
                        item.Validate();
                    }
                    if (ErrorsChanged != null)
                        ErrorsChanged(this, new DataErrorsChangedEventArgs("Profiles"));
                }
            }
        }

        /// <summary>
        /// Subscribes every current profile to the forwarding handler. Each call adds one more
        /// subscription per profile, so it should run once after loading.
        /// </summary>
        public void AttachValidateEvents()
        {
            foreach (var profile in Profiles)
            {
                profile.ErrorsChanged += Item_ErrorsChanged;
            }
        }

        void Item_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            if (ErrorsChanged != null)
                ErrorsChanged(this, new DataErrorsChangedEventArgs("Profiles"));
        }

        /// <summary>
        /// The property name is ignored. Any profile error yields the single InvalidProfile
        /// message, and no error yields null.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            if (HasErrors)
            {
                return new List<string>() { Strings.InvalidProfile };
            }
            else
            {
                return null;
            }
        }
    }
}
