namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerPersonalFolderTypes", Namespace="http://schemas.datacontract.org/2004/07/Network.SharedFolder")]
    public enum CustomerPersonalFolderTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Root = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomizationFolder = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomizationSpecificFolder = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomizationVersionFolder = 4,
    }
}

namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    using System;
    using System.ComponentModel;
    
    
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<Pelnelix.Lib.SoftwareUpdate.NetworkService5.INetworkService5>, Pelnelix.Lib.SoftwareUpdate.NetworkService5.INetworkService5 {

        public void ProductSubscriptionAsync(int contactId, int productId, bool subscribe, object userState) {
            if ((this.onBeginProductSubscriptionDelegate == null)) {
                this.onBeginProductSubscriptionDelegate = new BeginOperationDelegate(this.OnBeginProductSubscription);
            }
            if ((this.onEndProductSubscriptionDelegate == null)) {
                this.onEndProductSubscriptionDelegate = new EndOperationDelegate(this.OnEndProductSubscription);
            }
            if ((this.onProductSubscriptionCompletedDelegate == null)) {
                this.onProductSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProductSubscriptionCompleted);
            }
            base.InvokeAsync(this.onBeginProductSubscriptionDelegate, new object[] {
                        contactId,
                        productId,
                        subscribe}, this.onEndProductSubscriptionDelegate, this.onProductSubscriptionCompletedDelegate, userState);
        }
        
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.UserNotifications GetUserNotifications(int contactId) {
            return base.Channel.GetUserNotifications(contactId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserNotifications(int contactId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserNotifications(contactId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.UserNotifications EndGetUserNotifications(System.IAsyncResult result) {
            return base.Channel.EndGetUserNotifications(result);
        }
        
        private System.IAsyncResult OnBeginGetUserNotifications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int contactId = ((int)(inValues[0]));
            return this.BeginGetUserNotifications(contactId, callback, asyncState);
        }
        
        private object[] OnEndGetUserNotifications(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.UserNotifications retVal = this.EndGetUserNotifications(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserNotificationsCompleted(object state) {
            if ((this.GetUserNotificationsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserNotificationsCompleted(this, new GetUserNotificationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserNotificationsAsync(int contactId) {
            this.GetUserNotificationsAsync(contactId, null);
        }
        
        public void GetUserNotificationsAsync(int contactId, object userState) {
            if ((this.onBeginGetUserNotificationsDelegate == null)) {
                this.onBeginGetUserNotificationsDelegate = new BeginOperationDelegate(this.OnBeginGetUserNotifications);
            }
            if ((this.onEndGetUserNotificationsDelegate == null)) {
                this.onEndGetUserNotificationsDelegate = new EndOperationDelegate(this.OnEndGetUserNotifications);
            }
            if ((this.onGetUserNotificationsCompletedDelegate == null)) {
                this.onGetUserNotificationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserNotificationsCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserNotificationsDelegate, new object[] {
                        contactId}, this.onEndGetUserNotificationsDelegate, this.onGetUserNotificationsCompletedDelegate, userState);
        }
        
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketBaseFields2 GetTicketBaseFields2(string token) {
            return base.Channel.GetTicketBaseFields2(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTicketBaseFields2(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTicketBaseFields2(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketBaseFields2 EndGetTicketBaseFields2(System.IAsyncResult result) {
            return base.Channel.EndGetTicketBaseFields2(result);
        }
        
        private System.IAsyncResult OnBeginGetTicketBaseFields2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetTicketBaseFields2(token, callback, asyncState);
        }
        
        private object[] OnEndGetTicketBaseFields2(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketBaseFields2 retVal = this.EndGetTicketBaseFields2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTicketBaseFields2Completed(object state) {
            if ((this.GetTicketBaseFields2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTicketBaseFields2Completed(this, new GetTicketBaseFields2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTicketBaseFields2Async(string token) {
            this.GetTicketBaseFields2Async(token, null);
        }
        
        public void GetTicketBaseFields2Async(string token, object userState) {
            if ((this.onBeginGetTicketBaseFields2Delegate == null)) {
                this.onBeginGetTicketBaseFields2Delegate = new BeginOperationDelegate(this.OnBeginGetTicketBaseFields2);
            }
            if ((this.onEndGetTicketBaseFields2Delegate == null)) {
                this.onEndGetTicketBaseFields2Delegate = new EndOperationDelegate(this.OnEndGetTicketBaseFields2);
            }
            if ((this.onGetTicketBaseFields2CompletedDelegate == null)) {
                this.onGetTicketBaseFields2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTicketBaseFields2Completed);
            }
            base.InvokeAsync(this.onBeginGetTicketBaseFields2Delegate, new object[] {
                        token}, this.onEndGetTicketBaseFields2Delegate, this.onGetTicketBaseFields2CompletedDelegate, userState);
        }
        
        public System.Nullable<long> AddTicket2(Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketType ticketType, string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description) {
            return base.Channel.AddTicket2(ticketType, token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddTicket2(Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketType ticketType, string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTicket2(ticketType, token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Nullable<long> EndAddTicket2(System.IAsyncResult result) {
            return base.Channel.EndAddTicket2(result);
        }
        
        private System.IAsyncResult OnBeginAddTicket2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketType ticketType = ((Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketType)(inValues[0]));
            string token = ((string)(inValues[1]));
            string subject = ((string)(inValues[2]));
            System.Nullable<long> areaId = ((System.Nullable<long>)(inValues[3]));
            long priority = ((long)(inValues[4]));
            string reason = ((string)(inValues[5]));
            string version = ((string)(inValues[6]));
            string subVersion = ((string)(inValues[7]));
            string operatingSystem = ((string)(inValues[8]));
            string browser = ((string)(inValues[9]));
            string description = ((string)(inValues[10]));
            return this.BeginAddTicket2(ticketType, token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description, callback, asyncState);
        }
        
        private object[] OnEndAddTicket2(System.IAsyncResult result) {
            System.Nullable<long> retVal = this.EndAddTicket2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddTicket2Completed(object state) {
            if ((this.AddTicket2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddTicket2Completed(this, new AddTicket2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddTicket2Async(Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketType ticketType, string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description) {
            this.AddTicket2Async(ticketType, token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description, null);
        }
        
        public void AddTicket2Async(Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketType ticketType, string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description, object userState) {
            if ((this.onBeginAddTicket2Delegate == null)) {
                this.onBeginAddTicket2Delegate = new BeginOperationDelegate(this.OnBeginAddTicket2);
            }
            if ((this.onEndAddTicket2Delegate == null)) {
                this.onEndAddTicket2Delegate = new EndOperationDelegate(this.OnEndAddTicket2);
            }
            if ((this.onAddTicket2CompletedDelegate == null)) {
                this.onAddTicket2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTicket2Completed);
            }
            base.InvokeAsync(this.onBeginAddTicket2Delegate, new object[] {
                        ticketType,
                        token,
                        subject,
                        areaId,
                        priority,
                        reason,
                        version,
                        subVersion,
                        operatingSystem,
                        browser,
                        description}, this.onEndAddTicket2Delegate, this.onAddTicket2CompletedDelegate, userState);
        }
        
        public string GetSoftwareDownloadUrl(string token, string softwareFolder, string fileFolder, string fileName) {
            return base.Channel.GetSoftwareDownloadUrl(token, softwareFolder, fileFolder, fileName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSoftwareDownloadUrl(string token, string softwareFolder, string fileFolder, string fileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSoftwareDownloadUrl(token, softwareFolder, fileFolder, fileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndGetSoftwareDownloadUrl(System.IAsyncResult result) {
            return base.Channel.EndGetSoftwareDownloadUrl(result);
        }
        
        private System.IAsyncResult OnBeginGetSoftwareDownloadUrl(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string softwareFolder = ((string)(inValues[1]));
            string fileFolder = ((string)(inValues[2]));
            string fileName = ((string)(inValues[3]));
            return this.BeginGetSoftwareDownloadUrl(token, softwareFolder, fileFolder, fileName, callback, asyncState);
        }
        
        private object[] OnEndGetSoftwareDownloadUrl(System.IAsyncResult result) {
            string retVal = this.EndGetSoftwareDownloadUrl(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSoftwareDownloadUrlCompleted(object state) {
            if ((this.GetSoftwareDownloadUrlCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSoftwareDownloadUrlCompleted(this, new GetSoftwareDownloadUrlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSoftwareDownloadUrlAsync(string token, string softwareFolder, string fileFolder, string fileName) {
            this.GetSoftwareDownloadUrlAsync(token, softwareFolder, fileFolder, fileName, null);
        }
        
        public void GetSoftwareDownloadUrlAsync(string token, string softwareFolder, string fileFolder, string fileName, object userState) {
            if ((this.onBeginGetSoftwareDownloadUrlDelegate == null)) {
                this.onBeginGetSoftwareDownloadUrlDelegate = new BeginOperationDelegate(this.OnBeginGetSoftwareDownloadUrl);
            }
            if ((this.onEndGetSoftwareDownloadUrlDelegate == null)) {
                this.onEndGetSoftwareDownloadUrlDelegate = new EndOperationDelegate(this.OnEndGetSoftwareDownloadUrl);
            }
            if ((this.onGetSoftwareDownloadUrlCompletedDelegate == null)) {
                this.onGetSoftwareDownloadUrlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSoftwareDownloadUrlCompleted);
            }
            base.InvokeAsync(this.onBeginGetSoftwareDownloadUrlDelegate, new object[] {
                        token,
                        softwareFolder,
                        fileFolder,
                        fileName}, this.onEndGetSoftwareDownloadUrlDelegate, this.onGetSoftwareDownloadUrlCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.LicencesProductDetail> GetLicencesProductDetails() {
            return base.Channel.GetLicencesProductDetails();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLicencesProductDetails(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLicencesProductDetails(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.LicencesProductDetail> EndGetLicencesProductDetails(System.IAsyncResult result) {
            return base.Channel.EndGetLicencesProductDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetLicencesProductDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLicencesProductDetails(callback, asyncState);
        }
        
        private object[] OnEndGetLicencesProductDetails(System.IAsyncResult result) {
            System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.LicencesProductDetail> retVal = this.EndGetLicencesProductDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLicencesProductDetailsCompleted(object state) {
            if ((this.GetLicencesProductDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLicencesProductDetailsCompleted(this, new GetLicencesProductDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLicencesProductDetailsAsync() {
            this.GetLicencesProductDetailsAsync(null);
        }
        
        public void GetLicencesProductDetailsAsync(object userState) {
            if ((this.onBeginGetLicencesProductDetailsDelegate == null)) {
                this.onBeginGetLicencesProductDetailsDelegate = new BeginOperationDelegate(this.OnBeginGetLicencesProductDetails);
            }
            if ((this.onEndGetLicencesProductDetailsDelegate == null)) {
                this.onEndGetLicencesProductDetailsDelegate = new EndOperationDelegate(this.OnEndGetLicencesProductDetails);
            }
            if ((this.onGetLicencesProductDetailsCompletedDelegate == null)) {
                this.onGetLicencesProductDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLicencesProductDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLicencesProductDetailsDelegate, null, this.onEndGetLicencesProductDetailsDelegate, this.onGetLicencesProductDetailsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMProductUpdateInfo> GetSoftwareLastUpdateInfo(string token, System.Guid updateCode, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType) {
            return base.Channel.GetSoftwareLastUpdateInfo(token, updateCode, updateType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSoftwareLastUpdateInfo(string token, System.Guid updateCode, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSoftwareLastUpdateInfo(token, updateCode, updateType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMProductUpdateInfo> EndGetSoftwareLastUpdateInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSoftwareLastUpdateInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetSoftwareLastUpdateInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid updateCode = ((System.Guid)(inValues[1]));
            System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType = ((System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType>)(inValues[2]));
            return this.BeginGetSoftwareLastUpdateInfo(token, updateCode, updateType, callback, asyncState);
        }
        
        private object[] OnEndGetSoftwareLastUpdateInfo(System.IAsyncResult result) {
            System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMProductUpdateInfo> retVal = this.EndGetSoftwareLastUpdateInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSoftwareLastUpdateInfoCompleted(object state) {
            if ((this.GetSoftwareLastUpdateInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSoftwareLastUpdateInfoCompleted(this, new GetSoftwareLastUpdateInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSoftwareLastUpdateInfoAsync(string token, System.Guid updateCode, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType) {
            this.GetSoftwareLastUpdateInfoAsync(token, updateCode, updateType, null);
        }
        
        public void GetSoftwareLastUpdateInfoAsync(string token, System.Guid updateCode, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType, object userState) {
            if ((this.onBeginGetSoftwareLastUpdateInfoDelegate == null)) {
                this.onBeginGetSoftwareLastUpdateInfoDelegate = new BeginOperationDelegate(this.OnBeginGetSoftwareLastUpdateInfo);
            }
            if ((this.onEndGetSoftwareLastUpdateInfoDelegate == null)) {
                this.onEndGetSoftwareLastUpdateInfoDelegate = new EndOperationDelegate(this.OnEndGetSoftwareLastUpdateInfo);
            }
            if ((this.onGetSoftwareLastUpdateInfoCompletedDelegate == null)) {
                this.onGetSoftwareLastUpdateInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSoftwareLastUpdateInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetSoftwareLastUpdateInfoDelegate, new object[] {
                        token,
                        updateCode,
                        updateType}, this.onEndGetSoftwareLastUpdateInfoDelegate, this.onGetSoftwareLastUpdateInfoCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMProductUpdateInfo> GetSoftwareUpdateInfo(string token, System.Guid updateCode, string formVersion, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType) {
            return base.Channel.GetSoftwareUpdateInfo(token, updateCode, formVersion, updateType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSoftwareUpdateInfo(string token, System.Guid updateCode, string formVersion, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSoftwareUpdateInfo(token, updateCode, formVersion, updateType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMProductUpdateInfo> EndGetSoftwareUpdateInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSoftwareUpdateInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetSoftwareUpdateInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Guid updateCode = ((System.Guid)(inValues[1]));
            string formVersion = ((string)(inValues[2]));
            System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType = ((System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType>)(inValues[3]));
            return this.BeginGetSoftwareUpdateInfo(token, updateCode, formVersion, updateType, callback, asyncState);
        }
        
        private object[] OnEndGetSoftwareUpdateInfo(System.IAsyncResult result) {
            System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.NMProductUpdateInfo> retVal = this.EndGetSoftwareUpdateInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSoftwareUpdateInfoCompleted(object state) {
            if ((this.GetSoftwareUpdateInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSoftwareUpdateInfoCompleted(this, new GetSoftwareUpdateInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSoftwareUpdateInfoAsync(string token, System.Guid updateCode, string formVersion, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType) {
            this.GetSoftwareUpdateInfoAsync(token, updateCode, formVersion, updateType, null);
        }
        
        public void GetSoftwareUpdateInfoAsync(string token, System.Guid updateCode, string formVersion, System.Nullable<Pelnelix.Lib.SoftwareUpdate.NetworkService5.enUpdateType> updateType, object userState) {
            if ((this.onBeginGetSoftwareUpdateInfoDelegate == null)) {
                this.onBeginGetSoftwareUpdateInfoDelegate = new BeginOperationDelegate(this.OnBeginGetSoftwareUpdateInfo);
            }
            if ((this.onEndGetSoftwareUpdateInfoDelegate == null)) {
                this.onEndGetSoftwareUpdateInfoDelegate = new EndOperationDelegate(this.OnEndGetSoftwareUpdateInfo);
            }
            if ((this.onGetSoftwareUpdateInfoCompletedDelegate == null)) {
                this.onGetSoftwareUpdateInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSoftwareUpdateInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetSoftwareUpdateInfoDelegate, new object[] {
                        token,
                        updateCode,
                        formVersion,
                        updateType}, this.onEndGetSoftwareUpdateInfoDelegate, this.onGetSoftwareUpdateInfoCompletedDelegate, userState);
        }
        
        public string GetDownloadUrl(string token, int fileId) {
            return base.Channel.GetDownloadUrl(token, fileId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDownloadUrl(string token, int fileId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDownloadUrl(token, fileId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndGetDownloadUrl(System.IAsyncResult result) {
            return base.Channel.EndGetDownloadUrl(result);
        }
        
        private System.IAsyncResult OnBeginGetDownloadUrl(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            int fileId = ((int)(inValues[1]));
            return this.BeginGetDownloadUrl(token, fileId, callback, asyncState);
        }
        
        private object[] OnEndGetDownloadUrl(System.IAsyncResult result) {
            string retVal = this.EndGetDownloadUrl(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDownloadUrlCompleted(object state) {
            if ((this.GetDownloadUrlCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDownloadUrlCompleted(this, new GetDownloadUrlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDownloadUrlAsync(string token, int fileId) {
            this.GetDownloadUrlAsync(token, fileId, null);
        }
        
        public void GetDownloadUrlAsync(string token, int fileId, object userState) {
            if ((this.onBeginGetDownloadUrlDelegate == null)) {
                this.onBeginGetDownloadUrlDelegate = new BeginOperationDelegate(this.OnBeginGetDownloadUrl);
            }
            if ((this.onEndGetDownloadUrlDelegate == null)) {
                this.onEndGetDownloadUrlDelegate = new EndOperationDelegate(this.OnEndGetDownloadUrl);
            }
            if ((this.onGetDownloadUrlCompletedDelegate == null)) {
                this.onGetDownloadUrlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDownloadUrlCompleted);
            }
            base.InvokeAsync(this.onBeginGetDownloadUrlDelegate, new object[] {
                        token,
                        fileId}, this.onEndGetDownloadUrlDelegate, this.onGetDownloadUrlCompletedDelegate, userState);
        }
    }
}
