/*
 * Observable status of one export job: the rule it uses, the configuration, completion flags and
 * any exception.
 */
using System;
using System.ComponentModel;

namespace SWSuite.ExportNeutralComponent.ModelView
{
    /// <summary>
    /// Each setter raises PropertyChanged only when the value changes. ExportRule and Ex compare by
    /// reference, so assigning the same instance again is silent.
    /// </summary>
    public class ExportTask : INotifyPropertyChanged
    {
        ExportNeutralFormatBase _ExportRule;
        public ExportNeutralFormatBase ExportRule
        {
            get { return _ExportRule; }
            set { if (value != _ExportRule)
                {
                    _ExportRule = value;
                    OnPropertyChanged("ExportRule");
                }
            }
        }

        /// <summary>
        /// Set separately from Done, so a job can be done with or without an error.
        /// </summary>
        bool _DoneWithError;
        public bool DoneWithError
        {
            get { return _DoneWithError; }
            set { if (value != _DoneWithError)
                {
                    _DoneWithError = value;
                    OnPropertyChanged("DoneWithError");
                }
            }
        }

        bool _Done;
        public bool Done
        {
            get { return _Done; }
            set { if (value != _Done)
                {
                    _Done = value;
                    OnPropertyChanged("Done");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        string _Configuration;
        public string Configuration
        {
            get { return _Configuration; }
            set { if (value != _Configuration)
                {
                    _Configuration = value;
                    OnPropertyChanged("Configuration");
                }
            }
        }

        /// <summary>
        /// The failure captured for this job; null when none was stored.
        /// </summary>
        Exception _Ex;
        public Exception Ex
        {
            get { return _Ex; }
            set { if (value != _Ex)
                {
                    _Ex = value;
                    OnPropertyChanged("Ex");
                }
            }
        }
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
