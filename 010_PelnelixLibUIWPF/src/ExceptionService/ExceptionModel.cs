using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Pelnelix.Lib.UI.WPF.ExceptionService
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExceptionModel", Namespace = "http://schemas.datacontract.org/2004/07/Network.ExceptionService.WCF")]
    [KnownType(typeof(ExceptionModel2))]
    [Serializable]
    [DebuggerStepThrough]
    internal class ExceptionModel : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string CustomMessageField;

        [OptionalField]
        private string DomainNameField;

        [OptionalField]
        private System.DateTime ExceptionUTCTimeField;

        [OptionalField]
        private List<ExceptionModelUI> ExceptionsField;

        [OptionalField]
        private bool Is64BitVersionField;

        [OptionalField]
        private string MachineNameField;

        [OptionalField]
        private string MainModuleFullPathField;

        [OptionalField]
        private string OSVersionField;

        [OptionalField]
        private string ProcessNameField;

        [OptionalField]
        private string ProductNameField;

        [OptionalField]
        private string RunTimeVersionField;

        [OptionalField]
        private string TitleField;

        [OptionalField]
        private string UserNameField;

        [OptionalField]
        private string UserNotesField;
        
        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMember()]
        internal string CustomMessage
        {
            get
            {
                return this.CustomMessageField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CustomMessageField, value) != true))
                {
                    this.CustomMessageField = value;
                    this.RaisePropertyChanged("CustomMessage");
                }
            }
        }

        [DataMember()]
        internal string DomainName
        {
            get
            {
                return this.DomainNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DomainNameField, value) != true))
                {
                    this.DomainNameField = value;
                    this.RaisePropertyChanged("DomainName");
                }
            }
        }

        [DataMember()]
        internal System.DateTime ExceptionUTCTime
        {
            get
            {
                return this.ExceptionUTCTimeField;
            }
            set
            {
                if ((this.ExceptionUTCTimeField.Equals(value) != true))
                {
                    this.ExceptionUTCTimeField = value;
                    this.RaisePropertyChanged("ExceptionUTCTime");
                }
            }
        }

        [DataMember()]
        internal List<ExceptionModelUI> Exceptions
        {
            get
            {
                return this.ExceptionsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExceptionsField, value) != true))
                {
                    this.ExceptionsField = value;
                    this.RaisePropertyChanged("Exceptions");
                }
            }
        }

        [DataMember()]
        internal bool Is64BitVersion
        {
            get
            {
                return this.Is64BitVersionField;
            }
            set
            {
                if ((this.Is64BitVersionField.Equals(value) != true))
                {
                    this.Is64BitVersionField = value;
                    this.RaisePropertyChanged("Is64BitVersion");
                }
            }
        }
        
        [DataMember()]
        internal string MachineName
        {
            get
            {
                return this.MachineNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MachineNameField, value) != true))
                {
                    this.MachineNameField = value;
                    this.RaisePropertyChanged("MachineName");
                }
            }
        }

        [DataMember()]
        internal string MainModuleFullPath
        {
            get
            {
                return this.MainModuleFullPathField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MainModuleFullPathField, value) != true))
                {
                    this.MainModuleFullPathField = value;
                    this.RaisePropertyChanged("MainModuleFullPath");
                }
            }
        }

        [DataMember()]
        internal string OSVersion
        {
            get
            {
                return this.OSVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OSVersionField, value) != true))
                {
                    this.OSVersionField = value;
                    this.RaisePropertyChanged("OSVersion");
                }
            }
        }

        [DataMember()]
        internal string ProcessName
        {
            get
            {
                return this.ProcessNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ProcessNameField, value) != true))
                {
                    this.ProcessNameField = value;
                    this.RaisePropertyChanged("ProcessName");
                }
            }
        }

        [DataMember()]
        internal string ProductName
        {
            get
            {
                return this.ProductNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ProductNameField, value) != true))
                {
                    this.ProductNameField = value;
                    this.RaisePropertyChanged("ProductName");
                }
            }
        }

        [DataMember()]
        internal string RunTimeVersion
        {
            get
            {
                return this.RunTimeVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RunTimeVersionField, value) != true))
                {
                    this.RunTimeVersionField = value;
                    this.RaisePropertyChanged("RunTimeVersion");
                }
            }
        }

        [DataMember()]
        internal string Title
        {
            get
            {
                return this.TitleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TitleField, value) != true))
                {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }

        [DataMember()]
        internal string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserNameField, value) != true))
                {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }

        [DataMember()]
        internal string UserNotes
        {
            get
            {
                return this.UserNotesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserNotesField, value) != true))
                {
                    this.UserNotesField = value;
                    this.RaisePropertyChanged("UserNotes");
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExceptionModel2", Namespace = "http://schemas.datacontract.org/2004/07/Network.ExceptionService.WCF")]
    [Serializable]
    [DebuggerStepThrough]
    internal class ExceptionModel2 : ExceptionModel
    {
        
        [OptionalField()]
        private string ProductVersionField;
        
        [DataMember()]
        internal string ProductVersion
        {
            get
            {
                return this.ProductVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ProductVersionField, value) != true))
                {
                    this.ProductVersionField = value;
                    this.RaisePropertyChanged("ProductVersion");
                }
            }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExceptionModelUI", Namespace = "http://schemas.datacontract.org/2004/07/Network.ExceptionService.WCF")]
    [Serializable]
    [DebuggerStepThrough]
    internal class ExceptionModelUI : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private System.Collections.Generic.List<string> CallStackListField;
        
        [OptionalField()]
        private System.Collections.Generic.List<ExceptionModelUI> InnerExceptionsField;
        
        [OptionalField()]
        private string MessageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember()]
        internal System.Collections.Generic.List<string> CallStackList
        {
            get
            {
                return this.CallStackListField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CallStackListField, value) != true))
                {
                    this.CallStackListField = value;
                    this.RaisePropertyChanged("CallStackList");
                }
            }
        }

        [DataMember()]
        internal System.Collections.Generic.List<ExceptionModelUI> InnerExceptions
        {
            get
            {
                return this.InnerExceptionsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.InnerExceptionsField, value) != true))
                {
                    this.InnerExceptionsField = value;
                    this.RaisePropertyChanged("InnerExceptions");
                }
            }
        }

        [DataMember()]
        internal string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MessageField, value) != true))
                {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    internal class RegisterExceptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        public RegisterExceptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    internal class RegisterException2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        public RegisterException2CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public bool Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
