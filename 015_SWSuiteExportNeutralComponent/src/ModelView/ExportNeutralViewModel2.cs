/*
 * Top-level model: the list of export profiles, the selected profile, and XML round-tripping of
 * the whole set. Profiles added with AddProfile get a unique default name, a Parent link and an
 * error subscription. Profiles put in the list any other way need AttachEvents for those links.
 * Adding or removing a profile revalidates every profile, since duplicate-name results depend on
 * the whole list. Any profile's ErrorsChanged is re-raised under "Profiles".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using SWSuite.ExportNeutralComponent.Localization;
using SWSuite.ExportNeutralComponent.Utility;
using Pelnelix.Lib.Serialization;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    public class ExportNeutralViewModel2 : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        #region INotifyPropertyChanged + INotifyDataErrorInfo Members
        public bool HasErrors
        {
            // Valid only when no profile reports errors.
            get { return Profiles.Where(x => x.HasErrors).Count() > 0; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public IEnumerable GetErrors(string propertyName)
        {
            // The property name is ignored; one generic message stands for any invalid profile.
            return HasErrors ? new List<string> { Strings.InvalidProfile } : null;
        }

        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        #region Profiles
        ObservableCollection<ExportNeutralProfile> _Profiles;
        public ObservableCollection<ExportNeutralProfile> Profiles
        {
            get { return _Profiles; }
            set { if (value != _Profiles)
                {
                    _Profiles = value;
                    OnPropertyChanged("Profiles");
                }
            }
        }

        ExportNeutralProfile _SelectedProfile;
        [XmlIgnore]
        public ExportNeutralProfile SelectedProfile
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

        public ExportNeutralViewModel2()
        {
            Profiles = new ObservableCollection<ExportNeutralProfile>();
        }

        public void AddProfile()
        {
            string newName = GetNewProfileName();
            // ProfileName is set before Parent, so its first validation skips the duplicate check.
            // The Revalidate below covers it.
            var newProfile = new ExportNeutralProfile
            {
                ExportType = ExportModel.AllLevels,
                ProfileName = newName,
                Parent = this
            };

            newProfile.ErrorsChanged += Profile_ErrorsChanged;

            Profiles.Add(newProfile);

            // Clearing first raises two notifications, one with null and one with the new profile.
            SelectedProfile = null;
            SelectedProfile = newProfile;

            Revalidate();
        }

        /// <summary>
        /// Also sets each profile's Parent and wires that profile's own rules.
        /// </summary>
        public void AttachEvents()
        {
            foreach (ExportNeutralProfile r in Profiles)
            {
                r.ErrorsChanged += Profile_ErrorsChanged;
                r.Parent = this;
                r.AttachEvents();
            }
        }

        /// <summary>
        /// Expects SelectedProfile to be non-null; the selection is cleared afterwards.
        /// </summary>
        public void RemoveSelectedProfile()
        {
            SelectedProfile.ErrorsChanged -= Profile_ErrorsChanged;

            Profiles.Remove(SelectedProfile);
            SelectedProfile = null;

            // Removing a profile can resolve another profile's duplicate-name error.
            Revalidate();
        }

        void Revalidate()
        {
            foreach (ExportNeutralProfile r in Profiles)
            {
                r.Validate();
            }
        }

        void Profile_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            if (ErrorsChanged != null)
            {
                ErrorsChanged(this, new DataErrorsChangedEventArgs("Profiles"));
            }
        }

        /// <summary>
        /// Tries "Export", then "Export 2", "Export 3" and so on, ignoring case. With "Export" and
        /// "Export 2" taken, the result is "Export 3". The string comes from localized resources,
        /// so the base text follows the UI language.
        /// </summary>
        string GetNewProfileName()
        {
            string newProfileTemplateName = Strings.Export;
            string newProfileTemplateNameCounter = newProfileTemplateName;
            int counter = 1;

            while (Profiles.Where(x => x.ProfileName.Equals(newProfileTemplateNameCounter, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
            {
                counter++;
                newProfileTemplateNameCounter = newProfileTemplateName + " " + counter.ToString();
            }
            return newProfileTemplateNameCounter;
        }

        /// <summary>
        /// Rebuilds the model from XML. Parents and event handlers are not part of the XML, so
        /// AttachEvents is still needed.
        /// </summary>
        public static ExportNeutralViewModel2 FromObjectString(string objStr)
        {
            return XmlSerializationUtility.DeserializeFromString<ExportNeutralViewModel2>(objStr);
        }

        public string ToObjectString()
        {
            return XmlSerializationUtility.SerializeToString<ExportNeutralViewModel2>(this);
        }
    }
}
