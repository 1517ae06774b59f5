namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="NetworkService5.INetworkService5")]
    public interface INetworkService5 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddAccount", ReplyAction="http://tempuri.org/INetworkService5/AddAccountResponse")]
        LoggedUserContact AddAccount(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddAccount", ReplyAction="http://tempuri.org/INetworkService5/AddAccountResponse")]
        System.IAsyncResult BeginAddAccount(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId, System.AsyncCallback callback, object asyncState);
        
        LoggedUserContact EndAddAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddAccount2", ReplyAction="http://tempuri.org/INetworkService5/AddAccount2Response")]
        LoggedUserContact2 AddAccount2(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddAccount2", ReplyAction="http://tempuri.org/INetworkService5/AddAccount2Response")]
        System.IAsyncResult BeginAddAccount2(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId, System.AsyncCallback callback, object asyncState);
        
        LoggedUserContact2 EndAddAccount2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddFormAttachment", ReplyAction="http://tempuri.org/INetworkService5/AddFormAttachmentResponse")]
        System.Nullable<int> AddFormAttachment(string token, int eventId, byte[] fileImage, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddFormAttachment", ReplyAction="http://tempuri.org/INetworkService5/AddFormAttachmentResponse")]
        System.IAsyncResult BeginAddFormAttachment(string token, int eventId, byte[] fileImage, string fileName, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<int> EndAddFormAttachment(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddTicket", ReplyAction="http://tempuri.org/INetworkService5/AddTicketResponse")]
        System.Nullable<long> AddTicket(string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddTicket", ReplyAction="http://tempuri.org/INetworkService5/AddTicketResponse")]
        System.IAsyncResult BeginAddTicket(string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<long> EndAddTicket(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddTicket2", ReplyAction="http://tempuri.org/INetworkService5/AddTicket2Response")]
        System.Nullable<long> AddTicket2(TicketType ticketType, string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddTicket2", ReplyAction="http://tempuri.org/INetworkService5/AddTicket2Response")]
        System.IAsyncResult BeginAddTicket2(TicketType ticketType, string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<long> EndAddTicket2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddTicketReply", ReplyAction="http://tempuri.org/INetworkService5/AddTicketReplyResponse")]
        System.Nullable<long> AddTicketReply(string token, long ticketId, string text);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddTicketReply", ReplyAction="http://tempuri.org/INetworkService5/AddTicketReplyResponse")]
        System.IAsyncResult BeginAddTicketReply(string token, long ticketId, string text, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<long> EndAddTicketReply(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/AddTicketReply2", ReplyAction="http://tempuri.org/INetworkService5/AddTicketReply2Response")]
        void AddTicketReply2(string token, long ticketId, string text);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/AddTicketReply2", ReplyAction="http://tempuri.org/INetworkService5/AddTicketReply2Response")]
        System.IAsyncResult BeginAddTicketReply2(string token, long ticketId, string text, System.AsyncCallback callback, object asyncState);
        
        void EndAddTicketReply2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/Alive", ReplyAction="http://tempuri.org/INetworkService5/AliveResponse")]
        bool Alive();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/Alive", ReplyAction="http://tempuri.org/INetworkService5/AliveResponse")]
        System.IAsyncResult BeginAlive(System.AsyncCallback callback, object asyncState);
        
        bool EndAlive(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/BlockAccount", ReplyAction="http://tempuri.org/INetworkService5/BlockAccountResponse")]
        bool BlockAccount(string token, long contactId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/BlockAccount", ReplyAction="http://tempuri.org/INetworkService5/BlockAccountResponse")]
        System.IAsyncResult BeginBlockAccount(string token, long contactId, System.AsyncCallback callback, object asyncState);
        
        bool EndBlockAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/ChangePassword", ReplyAction="http://tempuri.org/INetworkService5/ChangePasswordResponse")]
        bool ChangePassword(string token, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/ChangePassword", ReplyAction="http://tempuri.org/INetworkService5/ChangePasswordResponse")]
        System.IAsyncResult BeginChangePassword(string token, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndChangePassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/CreateFolder", ReplyAction="http://tempuri.org/INetworkService5/CreateFolderResponse")]
        SharedFolderContent CreateFolder(string token, string newFolderName, string relativePath, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/CreateFolder", ReplyAction="http://tempuri.org/INetworkService5/CreateFolderResponse")]
        System.IAsyncResult BeginCreateFolder(string token, string newFolderName, string relativePath, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        SharedFolderContent EndCreateFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/DeleteFilesAndFolders", ReplyAction="http://tempuri.org/INetworkService5/DeleteFilesAndFoldersResponse")]
        SharedFolderContent DeleteFilesAndFolders(string token, string relativePath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/DeleteFilesAndFolders", ReplyAction="http://tempuri.org/INetworkService5/DeleteFilesAndFoldersResponse")]
        System.IAsyncResult BeginDeleteFilesAndFolders(string token, string relativePath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        SharedFolderContent EndDeleteFilesAndFolders(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetAccountInfo", ReplyAction="http://tempuri.org/INetworkService5/GetAccountInfoResponse")]
        CompanyContacts GetAccountInfo(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetAccountInfo", ReplyAction="http://tempuri.org/INetworkService5/GetAccountInfoResponse")]
        System.IAsyncResult BeginGetAccountInfo(string token, System.AsyncCallback callback, object asyncState);
        
        CompanyContacts EndGetAccountInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetActiveEvents", ReplyAction="http://tempuri.org/INetworkService5/GetActiveEventsResponse")]
        System.Collections.Generic.List<ActiveEvent> GetActiveEvents(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetActiveEvents", ReplyAction="http://tempuri.org/INetworkService5/GetActiveEventsResponse")]
        System.IAsyncResult BeginGetActiveEvents(string token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ActiveEvent> EndGetActiveEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetAssets", ReplyAction="http://tempuri.org/INetworkService5/GetAssetsResponse")]
        System.Collections.Generic.List<Asset> GetAssets(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetAssets", ReplyAction="http://tempuri.org/INetworkService5/GetAssetsResponse")]
        System.IAsyncResult BeginGetAssets(string token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Asset> EndGetAssets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetAvailableRoles", ReplyAction="http://tempuri.org/INetworkService5/GetAvailableRolesResponse")]
        System.Collections.Generic.List<ContactRole> GetAvailableRoles();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetAvailableRoles", ReplyAction="http://tempuri.org/INetworkService5/GetAvailableRolesResponse")]
        System.IAsyncResult BeginGetAvailableRoles(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ContactRole> EndGetAvailableRoles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetAvatar", ReplyAction="http://tempuri.org/INetworkService5/GetAvatarResponse")]
        AvatarDetailBase GetAvatar(long accountId, int width, int height);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetAvatar", ReplyAction="http://tempuri.org/INetworkService5/GetAvatarResponse")]
        System.IAsyncResult BeginGetAvatar(long accountId, int width, int height, System.AsyncCallback callback, object asyncState);
        
        AvatarDetailBase EndGetAvatar(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetAvatarInfo", ReplyAction="http://tempuri.org/INetworkService5/GetAvatarInfoResponse")]
        AvatarInfoBase GetAvatarInfo(long accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetAvatarInfo", ReplyAction="http://tempuri.org/INetworkService5/GetAvatarInfoResponse")]
        System.IAsyncResult BeginGetAvatarInfo(long accountId, System.AsyncCallback callback, object asyncState);
        
        AvatarInfoBase EndGetAvatarInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetChannelsRSS", ReplyAction="http://tempuri.org/INetworkService5/GetChannelsRSSResponse")]
        System.Collections.Generic.List<RSSChannels> GetChannelsRSS(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetChannelsRSS", ReplyAction="http://tempuri.org/INetworkService5/GetChannelsRSSResponse")]
        System.IAsyncResult BeginGetChannelsRSS(string token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<RSSChannels> EndGetChannelsRSS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetCompanyHint", ReplyAction="http://tempuri.org/INetworkService5/GetCompanyHintResponse")]
        System.Collections.Generic.List<CompanyHint> GetCompanyHint(string term);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetCompanyHint", ReplyAction="http://tempuri.org/INetworkService5/GetCompanyHintResponse")]
        System.IAsyncResult BeginGetCompanyHint(string term, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<CompanyHint> EndGetCompanyHint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetContactAvatar", ReplyAction="http://tempuri.org/INetworkService5/GetContactAvatarResponse")]
        AvatarDetailBase GetContactAvatar(long contactId, int width, int height);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetContactAvatar", ReplyAction="http://tempuri.org/INetworkService5/GetContactAvatarResponse")]
        System.IAsyncResult BeginGetContactAvatar(long contactId, int width, int height, System.AsyncCallback callback, object asyncState);
        
        AvatarDetailBase EndGetContactAvatar(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetContactAvatarInfo", ReplyAction="http://tempuri.org/INetworkService5/GetContactAvatarInfoResponse")]
        AvatarInfoBase GetContactAvatarInfo(long contactId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetContactAvatarInfo", ReplyAction="http://tempuri.org/INetworkService5/GetContactAvatarInfoResponse")]
        System.IAsyncResult BeginGetContactAvatarInfo(long contactId, System.AsyncCallback callback, object asyncState);
        
        AvatarInfoBase EndGetContactAvatarInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetCustomerDirectoryContent", ReplyAction="http://tempuri.org/INetworkService5/GetCustomerDirectoryContentResponse")]
        SharedFolderContent GetCustomerDirectoryContent(string token, string relPath, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetCustomerDirectoryContent", ReplyAction="http://tempuri.org/INetworkService5/GetCustomerDirectoryContentResponse")]
        System.IAsyncResult BeginGetCustomerDirectoryContent(string token, string relPath, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        SharedFolderContent EndGetCustomerDirectoryContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetCustomizations", ReplyAction="http://tempuri.org/INetworkService5/GetCustomizationsResponse")]
        System.Collections.Generic.List<Customization> GetCustomizations(string token, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetCustomizations", ReplyAction="http://tempuri.org/INetworkService5/GetCustomizationsResponse")]
        System.IAsyncResult BeginGetCustomizations(string token, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Customization> EndGetCustomizations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetDownloadUrl", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadUrlResponse")]
        string GetDownloadUrl(string token, int fileId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetDownloadUrl", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadUrlResponse")]
        System.IAsyncResult BeginGetDownloadUrl(string token, int fileId, System.AsyncCallback callback, object asyncState);
        
        string EndGetDownloadUrl(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetDownloadableSoftware", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadableSoftwareResponse")]
        DownloadableSoftwareFiles GetDownloadableSoftware(string token, string productName, string year, string version, string folder, string area);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetDownloadableSoftware", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadableSoftwareResponse")]
        System.IAsyncResult BeginGetDownloadableSoftware(string token, string productName, string year, string version, string folder, string area, System.AsyncCallback callback, object asyncState);
        
        DownloadableSoftwareFiles EndGetDownloadableSoftware(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetDownloadableSoftware2", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadableSoftware2Response")]
        DownloadableSoftwareFiles2 GetDownloadableSoftware2(string token, string productName, string year, string version, string folder, string area, int contactId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetDownloadableSoftware2", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadableSoftware2Response")]
        System.IAsyncResult BeginGetDownloadableSoftware2(string token, string productName, string year, string version, string folder, string area, int contactId, System.AsyncCallback callback, object asyncState);
        
        DownloadableSoftwareFiles2 EndGetDownloadableSoftware2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetDownloadableSoftwareList", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadableSoftwareListResponse")]
        System.Collections.Generic.List<DownloadableSoftware> GetDownloadableSoftwareList(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetDownloadableSoftwareList", ReplyAction="http://tempuri.org/INetworkService5/GetDownloadableSoftwareListResponse")]
        System.IAsyncResult BeginGetDownloadableSoftwareList(string token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<DownloadableSoftware> EndGetDownloadableSoftwareList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetEventFields", ReplyAction="http://tempuri.org/INetworkService5/GetEventFieldsResponse")]
        System.Collections.Generic.List<EventFormFieldBase> GetEventFields(string token, int eventId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetEventFields", ReplyAction="http://tempuri.org/INetworkService5/GetEventFieldsResponse")]
        System.IAsyncResult BeginGetEventFields(string token, int eventId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<EventFormFieldBase> EndGetEventFields(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetLatestReleasesFromDate", ReplyAction="http://tempuri.org/INetworkService5/GetLatestReleasesFromDateResponse")]
        System.Collections.Generic.List<ProductRelease> GetLatestReleasesFromDate(System.DateTime date);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetLatestReleasesFromDate", ReplyAction="http://tempuri.org/INetworkService5/GetLatestReleasesFromDateResponse")]
        System.IAsyncResult BeginGetLatestReleasesFromDate(System.DateTime date, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ProductRelease> EndGetLatestReleasesFromDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetLicencesProductDetails", ReplyAction="http://tempuri.org/INetworkService5/GetLicencesProductDetailsResponse")]
        System.Collections.Generic.List<LicencesProductDetail> GetLicencesProductDetails();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetLicencesProductDetails", ReplyAction="http://tempuri.org/INetworkService5/GetLicencesProductDetailsResponse")]
        System.IAsyncResult BeginGetLicencesProductDetails(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<LicencesProductDetail> EndGetLicencesProductDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetNewsRSS", ReplyAction="http://tempuri.org/INetworkService5/GetNewsRSSResponse")]
        PagedNews GetNewsRSS(string token, System.Collections.Generic.List<int> channelsId, int pageNumber, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetNewsRSS", ReplyAction="http://tempuri.org/INetworkService5/GetNewsRSSResponse")]
        System.IAsyncResult BeginGetNewsRSS(string token, System.Collections.Generic.List<int> channelsId, int pageNumber, int pageSize, System.AsyncCallback callback, object asyncState);
        
        PagedNews EndGetNewsRSS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetQuickSupport", ReplyAction="http://tempuri.org/INetworkService5/GetQuickSupportResponse")]
        QuickSupport GetQuickSupport();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetQuickSupport", ReplyAction="http://tempuri.org/INetworkService5/GetQuickSupportResponse")]
        System.IAsyncResult BeginGetQuickSupport(System.AsyncCallback callback, object asyncState);
        
        QuickSupport EndGetQuickSupport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetSoftwareDownloadUrl", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareDownloadUrlResponse")]
        string GetSoftwareDownloadUrl(string token, string softwareFolder, string fileFolder, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetSoftwareDownloadUrl", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareDownloadUrlResponse")]
        System.IAsyncResult BeginGetSoftwareDownloadUrl(string token, string softwareFolder, string fileFolder, string fileName, System.AsyncCallback callback, object asyncState);
        
        string EndGetSoftwareDownloadUrl(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetSoftwareLastUpdateInfo", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareLastUpdateInfoResponse")]
        System.Collections.Generic.List<NMProductUpdateInfo> GetSoftwareLastUpdateInfo(string token, System.Guid updateCode, System.Nullable<enUpdateType> updateType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetSoftwareLastUpdateInfo", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareLastUpdateInfoResponse")]
        System.IAsyncResult BeginGetSoftwareLastUpdateInfo(string token, System.Guid updateCode, System.Nullable<enUpdateType> updateType, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<NMProductUpdateInfo> EndGetSoftwareLastUpdateInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetSoftwareMainVersions", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareMainVersionsResponse")]
        System.Collections.Generic.List<string> GetSoftwareMainVersions(long areaId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetSoftwareMainVersions", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareMainVersionsResponse")]
        System.IAsyncResult BeginGetSoftwareMainVersions(long areaId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetSoftwareMainVersions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetSoftwareSubVersions", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareSubVersionsResponse")]
        System.Collections.Generic.List<string> GetSoftwareSubVersions(long areaId, string version);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetSoftwareSubVersions", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareSubVersionsResponse")]
        System.IAsyncResult BeginGetSoftwareSubVersions(long areaId, string version, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetSoftwareSubVersions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetSoftwareUpdateInfo", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareUpdateInfoResponse")]
        System.Collections.Generic.List<NMProductUpdateInfo> GetSoftwareUpdateInfo(string token, System.Guid updateCode, string formVersion, System.Nullable<enUpdateType> updateType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetSoftwareUpdateInfo", ReplyAction="http://tempuri.org/INetworkService5/GetSoftwareUpdateInfoResponse")]
        System.IAsyncResult BeginGetSoftwareUpdateInfo(string token, System.Guid updateCode, string formVersion, System.Nullable<enUpdateType> updateType, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<NMProductUpdateInfo> EndGetSoftwareUpdateInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetSuggestion", ReplyAction="http://tempuri.org/INetworkService5/GetSuggestionResponse")]
        System.Collections.Generic.List<KBSuggestion> GetSuggestion(string token, string subject);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetSuggestion", ReplyAction="http://tempuri.org/INetworkService5/GetSuggestionResponse")]
        System.IAsyncResult BeginGetSuggestion(string token, string subject, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<KBSuggestion> EndGetSuggestion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetTicketBaseFields", ReplyAction="http://tempuri.org/INetworkService5/GetTicketBaseFieldsResponse")]
        TicketBaseFields GetTicketBaseFields(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetTicketBaseFields", ReplyAction="http://tempuri.org/INetworkService5/GetTicketBaseFieldsResponse")]
        System.IAsyncResult BeginGetTicketBaseFields(string token, System.AsyncCallback callback, object asyncState);
        
        TicketBaseFields EndGetTicketBaseFields(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetTicketBaseFields2", ReplyAction="http://tempuri.org/INetworkService5/GetTicketBaseFields2Response")]
        TicketBaseFields2 GetTicketBaseFields2(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetTicketBaseFields2", ReplyAction="http://tempuri.org/INetworkService5/GetTicketBaseFields2Response")]
        System.IAsyncResult BeginGetTicketBaseFields2(string token, System.AsyncCallback callback, object asyncState);
        
        TicketBaseFields2 EndGetTicketBaseFields2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetTicketDetail", ReplyAction="http://tempuri.org/INetworkService5/GetTicketDetailResponse")]
        TicketDetail GetTicketDetail(string token, long ticketId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetTicketDetail", ReplyAction="http://tempuri.org/INetworkService5/GetTicketDetailResponse")]
        System.IAsyncResult BeginGetTicketDetail(string token, long ticketId, System.AsyncCallback callback, object asyncState);
        
        TicketDetail EndGetTicketDetail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetTimeLine", ReplyAction="http://tempuri.org/INetworkService5/GetTimeLineResponse")]
        ActivityElementCollection GetTimeLine(string token, bool includeStats, int pageNumber, int pageSize);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetTimeLine", ReplyAction="http://tempuri.org/INetworkService5/GetTimeLineResponse")]
        System.IAsyncResult BeginGetTimeLine(string token, bool includeStats, int pageNumber, int pageSize, System.AsyncCallback callback, object asyncState);
        
        ActivityElementCollection EndGetTimeLine(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetTimeLineBookmarks", ReplyAction="http://tempuri.org/INetworkService5/GetTimeLineBookmarksResponse")]
        System.Collections.Generic.List<ActivityElementBookmark> GetTimeLineBookmarks(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetTimeLineBookmarks", ReplyAction="http://tempuri.org/INetworkService5/GetTimeLineBookmarksResponse")]
        System.IAsyncResult BeginGetTimeLineBookmarks(string token, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ActivityElementBookmark> EndGetTimeLineBookmarks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetTimeLineBookmarksDetails", ReplyAction="http://tempuri.org/INetworkService5/GetTimeLineBookmarksDetailsResponse")]
        System.Collections.Generic.List<ActivityElement> GetTimeLineBookmarksDetails(string token, System.DateTime fromDate, System.DateTime toDate);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetTimeLineBookmarksDetails", ReplyAction="http://tempuri.org/INetworkService5/GetTimeLineBookmarksDetailsResponse")]
        System.IAsyncResult BeginGetTimeLineBookmarksDetails(string token, System.DateTime fromDate, System.DateTime toDate, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<ActivityElement> EndGetTimeLineBookmarksDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetUserNotifications", ReplyAction="http://tempuri.org/INetworkService5/GetUserNotificationsResponse")]
        UserNotifications GetUserNotifications(int contactId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetUserNotifications", ReplyAction="http://tempuri.org/INetworkService5/GetUserNotificationsResponse")]
        System.IAsyncResult BeginGetUserNotifications(int contactId, System.AsyncCallback callback, object asyncState);
        
        UserNotifications EndGetUserNotifications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetUsersBySerialNumber", ReplyAction="http://tempuri.org/INetworkService5/GetUsersBySerialNumberResponse")]
        UserCompany GetUsersBySerialNumber(string serial);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetUsersBySerialNumber", ReplyAction="http://tempuri.org/INetworkService5/GetUsersBySerialNumberResponse")]
        System.IAsyncResult BeginGetUsersBySerialNumber(string serial, System.AsyncCallback callback, object asyncState);
        
        UserCompany EndGetUsersBySerialNumber(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/GetUsersCompanyId", ReplyAction="http://tempuri.org/INetworkService5/GetUsersCompanyIdResponse")]
        UserCompany GetUsersCompanyId(long companyId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/GetUsersCompanyId", ReplyAction="http://tempuri.org/INetworkService5/GetUsersCompanyIdResponse")]
        System.IAsyncResult BeginGetUsersCompanyId(long companyId, System.AsyncCallback callback, object asyncState);
        
        UserCompany EndGetUsersCompanyId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/IsValidUser", ReplyAction="http://tempuri.org/INetworkService5/IsValidUserResponse")]
        LoggedUserContact IsValidUser(string user, string psw);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/IsValidUser", ReplyAction="http://tempuri.org/INetworkService5/IsValidUserResponse")]
        System.IAsyncResult BeginIsValidUser(string user, string psw, System.AsyncCallback callback, object asyncState);
        
        LoggedUserContact EndIsValidUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/IsValidUser2", ReplyAction="http://tempuri.org/INetworkService5/IsValidUser2Response")]
        LoggedUserContact2 IsValidUser2(string user, string psw);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/IsValidUser2", ReplyAction="http://tempuri.org/INetworkService5/IsValidUser2Response")]
        System.IAsyncResult BeginIsValidUser2(string user, string psw, System.AsyncCallback callback, object asyncState);
        
        LoggedUserContact2 EndIsValidUser2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/IsValidUser3", ReplyAction="http://tempuri.org/INetworkService5/IsValidUser3Response")]
        LoggedUserContact3 IsValidUser3(string user, string psw);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/IsValidUser3", ReplyAction="http://tempuri.org/INetworkService5/IsValidUser3Response")]
        System.IAsyncResult BeginIsValidUser3(string user, string psw, System.AsyncCallback callback, object asyncState);
        
        LoggedUserContact3 EndIsValidUser3(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/KBSubscription", ReplyAction="http://tempuri.org/INetworkService5/KBSubscriptionResponse")]
        void KBSubscription(int contactId, int KBId, bool subscribe);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/KBSubscription", ReplyAction="http://tempuri.org/INetworkService5/KBSubscriptionResponse")]
        System.IAsyncResult BeginKBSubscription(int contactId, int KBId, bool subscribe, System.AsyncCallback callback, object asyncState);
        
        void EndKBSubscription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/MatchCompanyName", ReplyAction="http://tempuri.org/INetworkService5/MatchCompanyNameResponse")]
        System.Nullable<long> MatchCompanyName(string companyName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/MatchCompanyName", ReplyAction="http://tempuri.org/INetworkService5/MatchCompanyNameResponse")]
        System.IAsyncResult BeginMatchCompanyName(string companyName, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<long> EndMatchCompanyName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/MatchVatCode", ReplyAction="http://tempuri.org/INetworkService5/MatchVatCodeResponse")]
        System.Nullable<long> MatchVatCode(string vatCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/MatchVatCode", ReplyAction="http://tempuri.org/INetworkService5/MatchVatCodeResponse")]
        System.IAsyncResult BeginMatchVatCode(string vatCode, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<long> EndMatchVatCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/MoveCustomerObjects", ReplyAction="http://tempuri.org/INetworkService5/MoveCustomerObjectsResponse")]
        MoveObjectsResult MoveCustomerObjects(string token, string sourceRelPath, string destinationRelPath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/MoveCustomerObjects", ReplyAction="http://tempuri.org/INetworkService5/MoveCustomerObjectsResponse")]
        System.IAsyncResult BeginMoveCustomerObjects(string token, string sourceRelPath, string destinationRelPath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        MoveObjectsResult EndMoveCustomerObjects(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/PasswordReminder", ReplyAction="http://tempuri.org/INetworkService5/PasswordReminderResponse")]
        bool PasswordReminder(string name, string surname, string email, long companyId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/PasswordReminder", ReplyAction="http://tempuri.org/INetworkService5/PasswordReminderResponse")]
        System.IAsyncResult BeginPasswordReminder(string name, string surname, string email, long companyId, System.AsyncCallback callback, object asyncState);
        
        bool EndPasswordReminder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/ProductSubscription", ReplyAction="http://tempuri.org/INetworkService5/ProductSubscriptionResponse")]
        void ProductSubscription(int contactId, int productId, bool subscribe);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/ProductSubscription", ReplyAction="http://tempuri.org/INetworkService5/ProductSubscriptionResponse")]
        System.IAsyncResult BeginProductSubscription(int contactId, int productId, bool subscribe, System.AsyncCallback callback, object asyncState);
        
        void EndProductSubscription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/RegisterEvent", ReplyAction="http://tempuri.org/INetworkService5/RegisterEventResponse")]
        RegistrationResult RegisterEvent(string token, Registration reg);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/RegisterEvent", ReplyAction="http://tempuri.org/INetworkService5/RegisterEventResponse")]
        System.IAsyncResult BeginRegisterEvent(string token, Registration reg, System.AsyncCallback callback, object asyncState);
        
        RegistrationResult EndRegisterEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/RemoveContactAvatar", ReplyAction="http://tempuri.org/INetworkService5/RemoveContactAvatarResponse")]
        void RemoveContactAvatar(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/RemoveContactAvatar", ReplyAction="http://tempuri.org/INetworkService5/RemoveContactAvatarResponse")]
        System.IAsyncResult BeginRemoveContactAvatar(string token, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveContactAvatar(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/RenameFile", ReplyAction="http://tempuri.org/INetworkService5/RenameFileResponse")]
        SharedFolderContent RenameFile(string token, string fileName, string relativePath, string newName, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/RenameFile", ReplyAction="http://tempuri.org/INetworkService5/RenameFileResponse")]
        System.IAsyncResult BeginRenameFile(string token, string fileName, string relativePath, string newName, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        SharedFolderContent EndRenameFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/RenameFolder", ReplyAction="http://tempuri.org/INetworkService5/RenameFolderResponse")]
        SharedFolderContent RenameFolder(string token, string folderName, string relativePath, string newName, long impersonatedCustomerId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/RenameFolder", ReplyAction="http://tempuri.org/INetworkService5/RenameFolderResponse")]
        System.IAsyncResult BeginRenameFolder(string token, string folderName, string relativePath, string newName, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState);
        
        SharedFolderContent EndRenameFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/RequestAdministrativePrivileges", ReplyAction="http://tempuri.org/INetworkService5/RequestAdministrativePrivilegesResponse")]
        bool RequestAdministrativePrivileges(string token);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/RequestAdministrativePrivileges", ReplyAction="http://tempuri.org/INetworkService5/RequestAdministrativePrivilegesResponse")]
        System.IAsyncResult BeginRequestAdministrativePrivileges(string token, System.AsyncCallback callback, object asyncState);
        
        bool EndRequestAdministrativePrivileges(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/SetContactAvatar", ReplyAction="http://tempuri.org/INetworkService5/SetContactAvatarResponse")]
        System.Nullable<int> SetContactAvatar(string token, byte[] image, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/SetContactAvatar", ReplyAction="http://tempuri.org/INetworkService5/SetContactAvatarResponse")]
        System.IAsyncResult BeginSetContactAvatar(string token, byte[] image, string fileName, System.AsyncCallback callback, object asyncState);
        
        System.Nullable<int> EndSetContactAvatar(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/INetworkService5/UnBlockAccount", ReplyAction="http://tempuri.org/INetworkService5/UnBlockAccountResponse")]
        bool UnBlockAccount(string token, long contactId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/INetworkService5/UnBlockAccount", ReplyAction="http://tempuri.org/INetworkService5/UnBlockAccountResponse")]
        System.IAsyncResult BeginUnBlockAccount(string token, long contactId, System.AsyncCallback callback, object asyncState);
        
        bool EndUnBlockAccount(System.IAsyncResult result);
    }
}
