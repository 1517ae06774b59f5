/*
 * Pairs each ReplaceMode value with its localized display text for a selection list.
 * GetAvailableValues builds new instances on every call, in a fixed order: all instances, only the
 * selected instance, none. The chosen Mode ends up as the ReplicationMode that SaveComponentAs
 * reads.
 */
using SWSuite.SaveAsComponent.Localization;
using System.Collections.Generic;
using System.ComponentModel;

namespace SWSuite.SaveAsComponent.ModelView
{
    public class ReplaceModeLocalized : INotifyPropertyChanged
    {
        private string _Description;
        private ReplaceMode _Mode;

        /// <summary>
        /// Returns a list of replace modes with localized descriptions
        /// </summary>
        public static List<ReplaceModeLocalized> GetAvailableValues()
        {
            // Order here is the order shown in the list. In SaveComponentAs, None skips
            // replacement, AllIstances sends true and OnlySelectedInstance sends false to the
            // replace step.
            return new List<ReplaceModeLocalized>()
            {
                new ReplaceModeLocalized(){Mode = ReplaceMode.AllIstances, Description = Strings.ReplaceAllIstances },
                new ReplaceModeLocalized(){Mode = ReplaceMode.OnlySelectedInstance, Description = Strings.ReplaceOnlySelectedIstance },
                new ReplaceModeLocalized(){Mode = ReplaceMode.None, Description = Strings.ReplaceNone },
            };
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // Unchanged values raise no PropertyChanged, so rebinding the same text triggers
                // nothing.
                if (value != _Description)
                {
                    _Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public ReplaceMode Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                if (value != _Mode)
                {
                    _Mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }

        private void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
