namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KBVisitHistory", Namespace="http://schemas.datacontract.org/2004/07/Network.DB")]
    [System.SerializableAttribute()]
    public class KBVisitHistory : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ContactIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNode KBNodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVersion KBVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KbIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> NextRequestDateUTCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RequestDateUTCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaContact TustenaContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VersionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VisitHistoryIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ContactId {
            get {
                return this.ContactIdField;
            }
            set {
                if ((this.ContactIdField.Equals(value) != true)) {
                    this.ContactIdField = value;
                    this.RaisePropertyChanged("ContactId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNode KBNode {
            get {
                return this.KBNodeField;
            }
            set {
                if ((object.ReferenceEquals(this.KBNodeField, value) != true)) {
                    this.KBNodeField = value;
                    this.RaisePropertyChanged("KBNode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVersion KBVersion {
            get {
                return this.KBVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.KBVersionField, value) != true)) {
                    this.KBVersionField = value;
                    this.RaisePropertyChanged("KBVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KbId {
            get {
                return this.KbIdField;
            }
            set {
                if ((this.KbIdField.Equals(value) != true)) {
                    this.KbIdField = value;
                    this.RaisePropertyChanged("KbId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NextRequestDateUTC {
            get {
                return this.NextRequestDateUTCField;
            }
            set {
                if ((this.NextRequestDateUTCField.Equals(value) != true)) {
                    this.NextRequestDateUTCField = value;
                    this.RaisePropertyChanged("NextRequestDateUTC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RequestDateUTC {
            get {
                return this.RequestDateUTCField;
            }
            set {
                if ((this.RequestDateUTCField.Equals(value) != true)) {
                    this.RequestDateUTCField = value;
                    this.RaisePropertyChanged("RequestDateUTC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionIdField, value) != true)) {
                    this.SessionIdField = value;
                    this.RaisePropertyChanged("SessionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaContact TustenaContact {
            get {
                return this.TustenaContactField;
            }
            set {
                if ((object.ReferenceEquals(this.TustenaContactField, value) != true)) {
                    this.TustenaContactField = value;
                    this.RaisePropertyChanged("TustenaContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VersionId {
            get {
                return this.VersionIdField;
            }
            set {
                if ((this.VersionIdField.Equals(value) != true)) {
                    this.VersionIdField = value;
                    this.RaisePropertyChanged("VersionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VisitHistoryId {
            get {
                return this.VisitHistoryIdField;
            }
            set {
                if ((this.VisitHistoryIdField.Equals(value) != true)) {
                    this.VisitHistoryIdField = value;
                    this.RaisePropertyChanged("VisitHistoryId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TustenaContact", Namespace="http://schemas.datacontract.org/2004/07/Network.DB")]
    [System.SerializableAttribute()]
    public class TustenaContact : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AvatarIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactFullNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ContactIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DoceboIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.FeedRating> FeedRatingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.FormRegistration> FormRegistrationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostedFile HostedFileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostedFileRequest> HostedFileRequestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBContent> KBContentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNode> KBNodeNotificationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVisitHistory> KBVisitHistoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KbRevisionedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KbWrittenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.Product> ProductNotificationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.SolidWorksRequestedCours> SolidWorksRequestedCoursesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.SolidworksOrderLanded> SolidworksOrderLandedsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AvatarId {
            get {
                return this.AvatarIdField;
            }
            set {
                if ((this.AvatarIdField.Equals(value) != true)) {
                    this.AvatarIdField = value;
                    this.RaisePropertyChanged("AvatarId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactEmail {
            get {
                return this.ContactEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactEmailField, value) != true)) {
                    this.ContactEmailField = value;
                    this.RaisePropertyChanged("ContactEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactFullName {
            get {
                return this.ContactFullNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactFullNameField, value) != true)) {
                    this.ContactFullNameField = value;
                    this.RaisePropertyChanged("ContactFullName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ContactId {
            get {
                return this.ContactIdField;
            }
            set {
                if ((this.ContactIdField.Equals(value) != true)) {
                    this.ContactIdField = value;
                    this.RaisePropertyChanged("ContactId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DoceboId {
            get {
                return this.DoceboIdField;
            }
            set {
                if ((this.DoceboIdField.Equals(value) != true)) {
                    this.DoceboIdField = value;
                    this.RaisePropertyChanged("DoceboId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.FeedRating> FeedRatings {
            get {
                return this.FeedRatingsField;
            }
            set {
                if ((object.ReferenceEquals(this.FeedRatingsField, value) != true)) {
                    this.FeedRatingsField = value;
                    this.RaisePropertyChanged("FeedRatings");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.FormRegistration> FormRegistrations {
            get {
                return this.FormRegistrationsField;
            }
            set {
                if ((object.ReferenceEquals(this.FormRegistrationsField, value) != true)) {
                    this.FormRegistrationsField = value;
                    this.RaisePropertyChanged("FormRegistrations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostedFile HostedFile {
            get {
                return this.HostedFileField;
            }
            set {
                if ((object.ReferenceEquals(this.HostedFileField, value) != true)) {
                    this.HostedFileField = value;
                    this.RaisePropertyChanged("HostedFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostedFileRequest> HostedFileRequests {
            get {
                return this.HostedFileRequestsField;
            }
            set {
                if ((object.ReferenceEquals(this.HostedFileRequestsField, value) != true)) {
                    this.HostedFileRequestsField = value;
                    this.RaisePropertyChanged("HostedFileRequests");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBContent> KBContents {
            get {
                return this.KBContentsField;
            }
            set {
                if ((object.ReferenceEquals(this.KBContentsField, value) != true)) {
                    this.KBContentsField = value;
                    this.RaisePropertyChanged("KBContents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNode> KBNodeNotifications {
            get {
                return this.KBNodeNotificationsField;
            }
            set {
                if ((object.ReferenceEquals(this.KBNodeNotificationsField, value) != true)) {
                    this.KBNodeNotificationsField = value;
                    this.RaisePropertyChanged("KBNodeNotifications");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVisitHistory> KBVisitHistories {
            get {
                return this.KBVisitHistoriesField;
            }
            set {
                if ((object.ReferenceEquals(this.KBVisitHistoriesField, value) != true)) {
                    this.KBVisitHistoriesField = value;
                    this.RaisePropertyChanged("KBVisitHistories");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KbRevisioned {
            get {
                return this.KbRevisionedField;
            }
            set {
                if ((this.KbRevisionedField.Equals(value) != true)) {
                    this.KbRevisionedField = value;
                    this.RaisePropertyChanged("KbRevisioned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KbWritten {
            get {
                return this.KbWrittenField;
            }
            set {
                if ((this.KbWrittenField.Equals(value) != true)) {
                    this.KbWrittenField = value;
                    this.RaisePropertyChanged("KbWritten");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.Product> ProductNotifications {
            get {
                return this.ProductNotificationsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductNotificationsField, value) != true)) {
                    this.ProductNotificationsField = value;
                    this.RaisePropertyChanged("ProductNotifications");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.SolidWorksRequestedCours> SolidWorksRequestedCourses {
            get {
                return this.SolidWorksRequestedCoursesField;
            }
            set {
                if ((object.ReferenceEquals(this.SolidWorksRequestedCoursesField, value) != true)) {
                    this.SolidWorksRequestedCoursesField = value;
                    this.RaisePropertyChanged("SolidWorksRequestedCourses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.SolidworksOrderLanded> SolidworksOrderLandeds {
            get {
                return this.SolidworksOrderLandedsField;
            }
            set {
                if ((object.ReferenceEquals(this.SolidworksOrderLandedsField, value) != true)) {
                    this.SolidworksOrderLandedsField = value;
                    this.RaisePropertyChanged("SolidworksOrderLandeds");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KBValidRanx", Namespace="http://schemas.datacontract.org/2004/07/Network.DB")]
    [System.SerializableAttribute()]
    public class KBValidRanx : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FromVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVersion KBFromVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNodeContent> KBNodeContentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNodeParentChild> KBNodeParentChildsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVersion KBToVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RangeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ToVersionField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FromVersion {
            get {
                return this.FromVersionField;
            }
            set {
                if ((this.FromVersionField.Equals(value) != true)) {
                    this.FromVersionField = value;
                    this.RaisePropertyChanged("FromVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVersion KBFromVersion {
            get {
                return this.KBFromVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.KBFromVersionField, value) != true)) {
                    this.KBFromVersionField = value;
                    this.RaisePropertyChanged("KBFromVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNodeContent> KBNodeContents {
            get {
                return this.KBNodeContentsField;
            }
            set {
                if ((object.ReferenceEquals(this.KBNodeContentsField, value) != true)) {
                    this.KBNodeContentsField = value;
                    this.RaisePropertyChanged("KBNodeContents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBNodeParentChild> KBNodeParentChilds {
            get {
                return this.KBNodeParentChildsField;
            }
            set {
                if ((object.ReferenceEquals(this.KBNodeParentChildsField, value) != true)) {
                    this.KBNodeParentChildsField = value;
                    this.RaisePropertyChanged("KBNodeParentChilds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.KBVersion KBToVersion {
            get {
                return this.KBToVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.KBToVersionField, value) != true)) {
                    this.KBToVersionField = value;
                    this.RaisePropertyChanged("KBToVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RangeId {
            get {
                return this.RangeIdField;
            }
            set {
                if ((this.RangeIdField.Equals(value) != true)) {
                    this.RangeIdField = value;
                    this.RaisePropertyChanged("RangeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ToVersion {
            get {
                return this.ToVersionField;
            }
            set {
                if ((this.ToVersionField.Equals(value) != true)) {
                    this.ToVersionField = value;
                    this.RaisePropertyChanged("ToVersion");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HostedFile", Namespace="http://schemas.datacontract.org/2004/07/Network.DB")]
    [System.SerializableAttribute()]
    public class HostedFile : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CreatedByContactIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.DataRegistrationFile> DataRegistrationFilesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FileIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FolderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.FormType> FormTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostFolder HostFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostedFileVariant> HostedFileVariantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LatestVersionNrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMHelpDeskPackage> NMHelpDeskPackagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.PelnelixEvent> PelnelixEventsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.Product> ProductsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ProfilableSoftware> ProfilableSoftwaresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.Query> QueriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.RSSChannel> RSSChannelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.SupportSoftwareVersion> SupportSoftwareVersionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaContact> TustenaContactsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaUser> TustenaUsersField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CreatedByContactID {
            get {
                return this.CreatedByContactIDField;
            }
            set {
                if ((this.CreatedByContactIDField.Equals(value) != true)) {
                    this.CreatedByContactIDField = value;
                    this.RaisePropertyChanged("CreatedByContactID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.DataRegistrationFile> DataRegistrationFiles {
            get {
                return this.DataRegistrationFilesField;
            }
            set {
                if ((object.ReferenceEquals(this.DataRegistrationFilesField, value) != true)) {
                    this.DataRegistrationFilesField = value;
                    this.RaisePropertyChanged("DataRegistrationFiles");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileDescription {
            get {
                return this.FileDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.FileDescriptionField, value) != true)) {
                    this.FileDescriptionField = value;
                    this.RaisePropertyChanged("FileDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FileId {
            get {
                return this.FileIdField;
            }
            set {
                if ((this.FileIdField.Equals(value) != true)) {
                    this.FileIdField = value;
                    this.RaisePropertyChanged("FileId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FolderId {
            get {
                return this.FolderIdField;
            }
            set {
                if ((this.FolderIdField.Equals(value) != true)) {
                    this.FolderIdField = value;
                    this.RaisePropertyChanged("FolderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.FormType> FormTypes {
            get {
                return this.FormTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.FormTypesField, value) != true)) {
                    this.FormTypesField = value;
                    this.RaisePropertyChanged("FormTypes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostFolder HostFolder {
            get {
                return this.HostFolderField;
            }
            set {
                if ((object.ReferenceEquals(this.HostFolderField, value) != true)) {
                    this.HostFolderField = value;
                    this.RaisePropertyChanged("HostFolder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.HostedFileVariant> HostedFileVariants {
            get {
                return this.HostedFileVariantsField;
            }
            set {
                if ((object.ReferenceEquals(this.HostedFileVariantsField, value) != true)) {
                    this.HostedFileVariantsField = value;
                    this.RaisePropertyChanged("HostedFileVariants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LatestVersionNr {
            get {
                return this.LatestVersionNrField;
            }
            set {
                if ((this.LatestVersionNrField.Equals(value) != true)) {
                    this.LatestVersionNrField = value;
                    this.RaisePropertyChanged("LatestVersionNr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMHelpDeskPackage> NMHelpDeskPackages {
            get {
                return this.NMHelpDeskPackagesField;
            }
            set {
                if ((object.ReferenceEquals(this.NMHelpDeskPackagesField, value) != true)) {
                    this.NMHelpDeskPackagesField = value;
                    this.RaisePropertyChanged("NMHelpDeskPackages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.PelnelixEvent> PelnelixEvents {
            get {
                return this.PelnelixEventsField;
            }
            set {
                if ((object.ReferenceEquals(this.PelnelixEventsField, value) != true)) {
                    this.PelnelixEventsField = value;
                    this.RaisePropertyChanged("PelnelixEvents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.Product> Products {
            get {
                return this.ProductsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductsField, value) != true)) {
                    this.ProductsField = value;
                    this.RaisePropertyChanged("Products");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ProfilableSoftware> ProfilableSoftwares {
            get {
                return this.ProfilableSoftwaresField;
            }
            set {
                if ((object.ReferenceEquals(this.ProfilableSoftwaresField, value) != true)) {
                    this.ProfilableSoftwaresField = value;
                    this.RaisePropertyChanged("ProfilableSoftwares");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.Query> Queries {
            get {
                return this.QueriesField;
            }
            set {
                if ((object.ReferenceEquals(this.QueriesField, value) != true)) {
                    this.QueriesField = value;
                    this.RaisePropertyChanged("Queries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.RSSChannel> RSSChannels {
            get {
                return this.RSSChannelsField;
            }
            set {
                if ((object.ReferenceEquals(this.RSSChannelsField, value) != true)) {
                    this.RSSChannelsField = value;
                    this.RaisePropertyChanged("RSSChannels");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.SupportSoftwareVersion> SupportSoftwareVersions {
            get {
                return this.SupportSoftwareVersionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportSoftwareVersionsField, value) != true)) {
                    this.SupportSoftwareVersionsField = value;
                    this.RaisePropertyChanged("SupportSoftwareVersions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaContact> TustenaContacts {
            get {
                return this.TustenaContactsField;
            }
            set {
                if ((object.ReferenceEquals(this.TustenaContactsField, value) != true)) {
                    this.TustenaContactsField = value;
                    this.RaisePropertyChanged("TustenaContacts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaUser> TustenaUsers {
            get {
                return this.TustenaUsersField;
            }
            set {
                if ((object.ReferenceEquals(this.TustenaUsersField, value) != true)) {
                    this.TustenaUsersField = value;
                    this.RaisePropertyChanged("TustenaUsers");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FeedRating", Namespace="http://schemas.datacontract.org/2004/07/Network.DB")]
    [System.SerializableAttribute()]
    public class FeedRating : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ContactIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FeedIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.RSSFeed RSSFeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RateIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RateValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaContact TustenaContactField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ContactId {
            get {
                return this.ContactIdField;
            }
            set {
                if ((this.ContactIdField.Equals(value) != true)) {
                    this.ContactIdField = value;
                    this.RaisePropertyChanged("ContactId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FeedId {
            get {
                return this.FeedIdField;
            }
            set {
                if ((this.FeedIdField.Equals(value) != true)) {
                    this.FeedIdField = value;
                    this.RaisePropertyChanged("FeedId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.RSSFeed RSSFeed {
            get {
                return this.RSSFeedField;
            }
            set {
                if ((object.ReferenceEquals(this.RSSFeedField, value) != true)) {
                    this.RSSFeedField = value;
                    this.RaisePropertyChanged("RSSFeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RateId {
            get {
                return this.RateIdField;
            }
            set {
                if ((this.RateIdField.Equals(value) != true)) {
                    this.RateIdField = value;
                    this.RaisePropertyChanged("RateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RateValue {
            get {
                return this.RateValueField;
            }
            set {
                if ((this.RateValueField.Equals(value) != true)) {
                    this.RateValueField = value;
                    this.RaisePropertyChanged("RateValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TustenaContact TustenaContact {
            get {
                return this.TustenaContactField;
            }
            set {
                if ((object.ReferenceEquals(this.TustenaContactField, value) != true)) {
                    this.TustenaContactField = value;
                    this.RaisePropertyChanged("TustenaContact");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
