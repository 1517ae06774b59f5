namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<INetworkService5>, INetworkService5 {
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetCompanyHintDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetCompanyHintDelegate;
        
        private System.Threading.SendOrPostCallback onGetCompanyHintCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginMatchCompanyNameDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndMatchCompanyNameDelegate;
        
        private System.Threading.SendOrPostCallback onMatchCompanyNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginMatchVatCodeDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndMatchVatCodeDelegate;
        
        private System.Threading.SendOrPostCallback onMatchVatCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginRequestAdministrativePrivilegesDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndRequestAdministrativePrivilegesDelegate;
        
        private System.Threading.SendOrPostCallback onRequestAdministrativePrivilegesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginChangePasswordDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndChangePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginBlockAccountDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndBlockAccountDelegate;
        
        private System.Threading.SendOrPostCallback onBlockAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginUnBlockAccountDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndUnBlockAccountDelegate;
        
        private System.Threading.SendOrPostCallback onUnBlockAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetAccountInfoDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetAccountInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddAccountDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddAccountDelegate;
        
        private System.Threading.SendOrPostCallback onAddAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginPasswordReminderDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndPasswordReminderDelegate;
        
        private System.Threading.SendOrPostCallback onPasswordReminderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetAvailableRolesDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetAvailableRolesDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvailableRolesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetUsersBySerialNumberDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetUsersBySerialNumberDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersBySerialNumberCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetUsersCompanyIdDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetUsersCompanyIdDelegate;
        
        private System.Threading.SendOrPostCallback onGetUsersCompanyIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetLatestReleasesFromDateDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetLatestReleasesFromDateDelegate;
        
        private System.Threading.SendOrPostCallback onGetLatestReleasesFromDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginIsValidUserDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndIsValidUserDelegate;
        
        private System.Threading.SendOrPostCallback onIsValidUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetQuickSupportDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetQuickSupportDelegate;
        
        private System.Threading.SendOrPostCallback onGetQuickSupportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetChannelsRSSDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetChannelsRSSDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelsRSSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetNewsRSSDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetNewsRSSDelegate;
        
        private System.Threading.SendOrPostCallback onGetNewsRSSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetAssetsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetAssetsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAssetsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetDownloadableSoftwareListDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetDownloadableSoftwareListDelegate;
        
        private System.Threading.SendOrPostCallback onGetDownloadableSoftwareListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetDownloadableSoftwareDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetDownloadableSoftwareDelegate;
        
        private System.Threading.SendOrPostCallback onGetDownloadableSoftwareCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetCustomizationsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetCustomizationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomizationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetTimeLineDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetTimeLineDelegate;
        
        private System.Threading.SendOrPostCallback onGetTimeLineCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetTimeLineBookmarksDetailsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetTimeLineBookmarksDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTimeLineBookmarksDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetTimeLineBookmarksDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetTimeLineBookmarksDelegate;
        
        private System.Threading.SendOrPostCallback onGetTimeLineBookmarksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetTicketDetailDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetTicketDetailDelegate;
        
        private System.Threading.SendOrPostCallback onGetTicketDetailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddTicketReplyDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddTicketReplyDelegate;
        
        private System.Threading.SendOrPostCallback onAddTicketReplyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddTicketDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddTicketDelegate;
        
        private System.Threading.SendOrPostCallback onAddTicketCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetTicketBaseFieldsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetTicketBaseFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTicketBaseFieldsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetSoftwareMainVersionsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetSoftwareMainVersionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSoftwareMainVersionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetSoftwareSubVersionsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetSoftwareSubVersionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSoftwareSubVersionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetAvatarInfoDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetAvatarInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvatarInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetAvatarDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetAvatarDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvatarCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginSetContactAvatarDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndSetContactAvatarDelegate;
        
        private System.Threading.SendOrPostCallback onSetContactAvatarCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginRemoveContactAvatarDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndRemoveContactAvatarDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveContactAvatarCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetContactAvatarInfoDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetContactAvatarInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactAvatarInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetContactAvatarDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetContactAvatarDelegate;
        
        private System.Threading.SendOrPostCallback onGetContactAvatarCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetCustomerDirectoryContentDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetCustomerDirectoryContentDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomerDirectoryContentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginMoveCustomerObjectsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndMoveCustomerObjectsDelegate;
        
        private System.Threading.SendOrPostCallback onMoveCustomerObjectsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginCreateFolderDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndCreateFolderDelegate;
        
        private System.Threading.SendOrPostCallback onCreateFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginRenameFileDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndRenameFileDelegate;
        
        private System.Threading.SendOrPostCallback onRenameFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginRenameFolderDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndRenameFolderDelegate;
        
        private System.Threading.SendOrPostCallback onRenameFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginDeleteFilesAndFoldersDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndDeleteFilesAndFoldersDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteFilesAndFoldersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetActiveEventsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetActiveEventsDelegate;
        
        private System.Threading.SendOrPostCallback onGetActiveEventsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetEventFieldsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetEventFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onGetEventFieldsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginRegisterEventDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndRegisterEventDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterEventCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddFormAttachmentDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddFormAttachmentDelegate;
        
        private System.Threading.SendOrPostCallback onAddFormAttachmentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAliveDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAliveDelegate;
        
        private System.Threading.SendOrPostCallback onAliveCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetSuggestionDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetSuggestionDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuggestionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddTicketReply2Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddTicketReply2Delegate;
        
        private System.Threading.SendOrPostCallback onAddTicketReply2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginIsValidUser2Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndIsValidUser2Delegate;
        
        private System.Threading.SendOrPostCallback onIsValidUser2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddAccount2Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddAccount2Delegate;
        
        private System.Threading.SendOrPostCallback onAddAccount2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginIsValidUser3Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndIsValidUser3Delegate;
        
        private System.Threading.SendOrPostCallback onIsValidUser3CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetDownloadableSoftware2Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetDownloadableSoftware2Delegate;
        
        private System.Threading.SendOrPostCallback onGetDownloadableSoftware2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginKBSubscriptionDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndKBSubscriptionDelegate;
        
        private System.Threading.SendOrPostCallback onKBSubscriptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginProductSubscriptionDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndProductSubscriptionDelegate;
        
        private System.Threading.SendOrPostCallback onProductSubscriptionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetUserNotificationsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetUserNotificationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserNotificationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetTicketBaseFields2Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetTicketBaseFields2Delegate;
        
        private System.Threading.SendOrPostCallback onGetTicketBaseFields2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginAddTicket2Delegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndAddTicket2Delegate;
        
        private System.Threading.SendOrPostCallback onAddTicket2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetSoftwareDownloadUrlDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetSoftwareDownloadUrlDelegate;
        
        private System.Threading.SendOrPostCallback onGetSoftwareDownloadUrlCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetLicencesProductDetailsDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetLicencesProductDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetLicencesProductDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetSoftwareLastUpdateInfoDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetSoftwareLastUpdateInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSoftwareLastUpdateInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetSoftwareUpdateInfoDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetSoftwareUpdateInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSoftwareUpdateInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate onBeginGetDownloadUrlDelegate;
        
        private System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate onEndGetDownloadUrlDelegate;
        
        private System.Threading.SendOrPostCallback onGetDownloadUrlCompletedDelegate;
        
        public NetworkService5Client() {
        }
        
        public NetworkService5Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NetworkService5Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NetworkService5Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NetworkService5Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetCompanyHintCompletedEventArgs> GetCompanyHintCompleted;
        
        public event System.EventHandler<MatchCompanyNameCompletedEventArgs> MatchCompanyNameCompleted;
        
        public event System.EventHandler<MatchVatCodeCompletedEventArgs> MatchVatCodeCompleted;
        
        public event System.EventHandler<RequestAdministrativePrivilegesCompletedEventArgs> RequestAdministrativePrivilegesCompleted;
        
        public event System.EventHandler<ChangePasswordCompletedEventArgs> ChangePasswordCompleted;
        
        public event System.EventHandler<BlockAccountCompletedEventArgs> BlockAccountCompleted;
        
        public event System.EventHandler<UnBlockAccountCompletedEventArgs> UnBlockAccountCompleted;
        
        public event System.EventHandler<GetAccountInfoCompletedEventArgs> GetAccountInfoCompleted;
        
        public event System.EventHandler<AddAccountCompletedEventArgs> AddAccountCompleted;
        
        public event System.EventHandler<PasswordReminderCompletedEventArgs> PasswordReminderCompleted;
        
        public event System.EventHandler<GetAvailableRolesCompletedEventArgs> GetAvailableRolesCompleted;
        
        public event System.EventHandler<GetUsersBySerialNumberCompletedEventArgs> GetUsersBySerialNumberCompleted;
        
        public event System.EventHandler<GetUsersCompanyIdCompletedEventArgs> GetUsersCompanyIdCompleted;
        
        public event System.EventHandler<GetLatestReleasesFromDateCompletedEventArgs> GetLatestReleasesFromDateCompleted;
        
        public event System.EventHandler<IsValidUserCompletedEventArgs> IsValidUserCompleted;
        
        public event System.EventHandler<GetQuickSupportCompletedEventArgs> GetQuickSupportCompleted;
        
        public event System.EventHandler<GetChannelsRSSCompletedEventArgs> GetChannelsRSSCompleted;
        
        public event System.EventHandler<GetNewsRSSCompletedEventArgs> GetNewsRSSCompleted;
        
        public event System.EventHandler<GetAssetsCompletedEventArgs> GetAssetsCompleted;
        
        public event System.EventHandler<GetDownloadableSoftwareListCompletedEventArgs> GetDownloadableSoftwareListCompleted;
        
        public event System.EventHandler<GetDownloadableSoftwareCompletedEventArgs> GetDownloadableSoftwareCompleted;
        
        public event System.EventHandler<GetCustomizationsCompletedEventArgs> GetCustomizationsCompleted;
        
        public event System.EventHandler<GetTimeLineCompletedEventArgs> GetTimeLineCompleted;
        
        public event System.EventHandler<GetTimeLineBookmarksDetailsCompletedEventArgs> GetTimeLineBookmarksDetailsCompleted;
        
        public event System.EventHandler<GetTimeLineBookmarksCompletedEventArgs> GetTimeLineBookmarksCompleted;
        
        public event System.EventHandler<GetTicketDetailCompletedEventArgs> GetTicketDetailCompleted;
        
        public event System.EventHandler<AddTicketReplyCompletedEventArgs> AddTicketReplyCompleted;
        
        public event System.EventHandler<AddTicketCompletedEventArgs> AddTicketCompleted;
        
        public event System.EventHandler<GetTicketBaseFieldsCompletedEventArgs> GetTicketBaseFieldsCompleted;
        
        public event System.EventHandler<GetSoftwareMainVersionsCompletedEventArgs> GetSoftwareMainVersionsCompleted;
        
        public event System.EventHandler<GetSoftwareSubVersionsCompletedEventArgs> GetSoftwareSubVersionsCompleted;
        
        public event System.EventHandler<GetAvatarInfoCompletedEventArgs> GetAvatarInfoCompleted;
        
        public event System.EventHandler<GetAvatarCompletedEventArgs> GetAvatarCompleted;
        
        public event System.EventHandler<SetContactAvatarCompletedEventArgs> SetContactAvatarCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveContactAvatarCompleted;
        
        public event System.EventHandler<GetContactAvatarInfoCompletedEventArgs> GetContactAvatarInfoCompleted;
        
        public event System.EventHandler<GetContactAvatarCompletedEventArgs> GetContactAvatarCompleted;
        
        public event System.EventHandler<GetCustomerDirectoryContentCompletedEventArgs> GetCustomerDirectoryContentCompleted;
        
        public event System.EventHandler<MoveCustomerObjectsCompletedEventArgs> MoveCustomerObjectsCompleted;
        
        public event System.EventHandler<CreateFolderCompletedEventArgs> CreateFolderCompleted;
        
        public event System.EventHandler<RenameFileCompletedEventArgs> RenameFileCompleted;
        
        public event System.EventHandler<RenameFolderCompletedEventArgs> RenameFolderCompleted;
        
        public event System.EventHandler<DeleteFilesAndFoldersCompletedEventArgs> DeleteFilesAndFoldersCompleted;
        
        public event System.EventHandler<GetActiveEventsCompletedEventArgs> GetActiveEventsCompleted;
        
        public event System.EventHandler<GetEventFieldsCompletedEventArgs> GetEventFieldsCompleted;
        
        public event System.EventHandler<RegisterEventCompletedEventArgs> RegisterEventCompleted;
        
        public event System.EventHandler<AddFormAttachmentCompletedEventArgs> AddFormAttachmentCompleted;
        
        public event System.EventHandler<AliveCompletedEventArgs> AliveCompleted;
        
        public event System.EventHandler<GetSuggestionCompletedEventArgs> GetSuggestionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddTicketReply2Completed;
        
        public event System.EventHandler<IsValidUser2CompletedEventArgs> IsValidUser2Completed;
        
        public event System.EventHandler<AddAccount2CompletedEventArgs> AddAccount2Completed;
        
        public event System.EventHandler<IsValidUser3CompletedEventArgs> IsValidUser3Completed;
        
        public event System.EventHandler<GetDownloadableSoftware2CompletedEventArgs> GetDownloadableSoftware2Completed;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> KBSubscriptionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ProductSubscriptionCompleted;
        
        public event System.EventHandler<GetUserNotificationsCompletedEventArgs> GetUserNotificationsCompleted;
        
        public event System.EventHandler<GetTicketBaseFields2CompletedEventArgs> GetTicketBaseFields2Completed;
        
        public event System.EventHandler<AddTicket2CompletedEventArgs> AddTicket2Completed;
        
        public event System.EventHandler<GetSoftwareDownloadUrlCompletedEventArgs> GetSoftwareDownloadUrlCompleted;
        
        public event System.EventHandler<GetLicencesProductDetailsCompletedEventArgs> GetLicencesProductDetailsCompleted;
        
        public event System.EventHandler<GetSoftwareLastUpdateInfoCompletedEventArgs> GetSoftwareLastUpdateInfoCompleted;
        
        public event System.EventHandler<GetSoftwareUpdateInfoCompletedEventArgs> GetSoftwareUpdateInfoCompleted;
        
        public event System.EventHandler<GetDownloadUrlCompletedEventArgs> GetDownloadUrlCompleted;
        
        public System.Collections.Generic.List<CompanyHint> GetCompanyHint(string term) {
            return base.Channel.GetCompanyHint(term);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompanyHint(string term, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompanyHint(term, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<CompanyHint> EndGetCompanyHint(System.IAsyncResult result) {
            return base.Channel.EndGetCompanyHint(result);
        }
        
        private System.IAsyncResult OnBeginGetCompanyHint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string term = ((string)(inValues[0]));
            return this.BeginGetCompanyHint(term, callback, asyncState);
        }
        
        private object[] OnEndGetCompanyHint(System.IAsyncResult result) {
            System.Collections.Generic.List<CompanyHint> retVal = this.EndGetCompanyHint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompanyHintCompleted(object state) {
            if ((this.GetCompanyHintCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompanyHintCompleted(this, new GetCompanyHintCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompanyHintAsync(string term) {
            this.GetCompanyHintAsync(term, null);
        }
    }
}
