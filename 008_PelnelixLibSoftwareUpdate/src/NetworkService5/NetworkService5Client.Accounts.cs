namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    using System;
    
    
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<INetworkService5>, INetworkService5 {
        /// <summary>
        /// Event-based async entry for the company hint lookup. The three delegates are created on
        /// first use and cached in fields, so later calls reuse them. The begin handler gets the
        /// one-element array built below and must read the term from index 0.
        /// </summary>
        public void GetCompanyHintAsync(string term, object userState) {
            if ((this.onBeginGetCompanyHintDelegate == null)) {
                this.onBeginGetCompanyHintDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetCompanyHint);
            }
            if ((this.onEndGetCompanyHintDelegate == null)) {
                this.onEndGetCompanyHintDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetCompanyHint);
            }
            if ((this.onGetCompanyHintCompletedDelegate == null)) {
                this.onGetCompanyHintCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompanyHintCompleted);
            }
            // InvokeAsync runs the begin delegate. When the call finishes it runs the end
            // delegate, then posts the completed callback through the synchronization context
            // captured at this call. A caller on a UI thread therefore gets the completed event on
            // that thread.
            base.InvokeAsync(this.onBeginGetCompanyHintDelegate, new object[] {
                        term}, this.onEndGetCompanyHintDelegate, this.onGetCompanyHintCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service replies. Communication errors and service faults come out of
        /// this call as exceptions. The result is nullable, so callers must handle a reply that
        /// carries no value.
        /// </summary>
        public System.Nullable<long> MatchCompanyName(string companyName) {
            return base.Channel.MatchCompanyName(companyName);
        }
        
        /// <summary>
        /// The attribute hides this from IntelliSense. It pairs with EndMatchCompanyName, which
        /// must be given the IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMatchCompanyName(string companyName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMatchCompanyName(companyName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<long> EndMatchCompanyName(System.IAsyncResult result) {
            return base.Channel.EndMatchCompanyName(result);
        }
        
        /// <summary>
        /// Unpacks the array built in MatchCompanyNameAsync. The index must match the position used
        /// there; a mismatch shows up only at run time.
        /// </summary>
        private System.IAsyncResult OnBeginMatchCompanyName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string companyName = ((string)(inValues[0]));
            return this.BeginMatchCompanyName(companyName, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync carries results as object[], so the single return value is wrapped here and
        /// the completed event args find it at index 0. A Nullable&lt;long&gt; with no value boxes
        /// to null.
        /// </summary>
        private object[] OnEndMatchCompanyName(System.IAsyncResult result) {
            System.Nullable<long> retVal = this.EndMatchCompanyName(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync. With no subscribers, both the result and
        /// any error from the call are dropped without notice.
        /// </summary>
        private void OnMatchCompanyNameCompleted(object state) {
            if ((this.MatchCompanyNameCompleted != null)) {
                // ClientBase posts its own InvokeAsyncCompletedEventArgs to callbacks registered
                // through InvokeAsync, so this cast holds for every call started by
                // MatchCompanyNameAsync.
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.MatchCompanyNameCompleted(this, new MatchCompanyNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// With a null userState, completions of overlapping calls cannot be told apart by
        /// UserState.
        /// </summary>
        public void MatchCompanyNameAsync(string companyName) {
            this.MatchCompanyNameAsync(companyName, null);
        }
        
        /// <summary>
        /// Two threads can race through these null checks and each create a delegate. Both wrap the
        /// same method, so either one works.
        /// </summary>
        public void MatchCompanyNameAsync(string companyName, object userState) {
            if ((this.onBeginMatchCompanyNameDelegate == null)) {
                this.onBeginMatchCompanyNameDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginMatchCompanyName);
            }
            if ((this.onEndMatchCompanyNameDelegate == null)) {
                this.onEndMatchCompanyNameDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndMatchCompanyName);
            }
            if ((this.onMatchCompanyNameCompletedDelegate == null)) {
                this.onMatchCompanyNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMatchCompanyNameCompleted);
            }
            base.InvokeAsync(this.onBeginMatchCompanyNameDelegate, new object[] {
                        companyName}, this.onEndMatchCompanyNameDelegate, this.onMatchCompanyNameCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; the nullable result needs the same handling as MatchCompanyName.
        /// </summary>
        public System.Nullable<long> MatchVatCode(string vatCode) {
            return base.Channel.MatchVatCode(vatCode);
        }
        
        /// <summary>
        /// Must be finished with EndMatchVatCode on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMatchVatCode(string vatCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMatchVatCode(vatCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<long> EndMatchVatCode(System.IAsyncResult result) {
            return base.Channel.EndMatchVatCode(result);
        }
        
        /// <summary>
        /// Index 0 matches the single element placed in the array by MatchVatCodeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginMatchVatCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string vatCode = ((string)(inValues[0]));
            return this.BeginMatchVatCode(vatCode, callback, asyncState);
        }
        
        /// <summary>
        /// Boxing turns an empty Nullable&lt;long&gt; into null, so the completed args may carry
        /// null at index 0.
        /// </summary>
        private object[] OnEndMatchVatCode(System.IAsyncResult result) {
            System.Nullable<long> retVal = this.EndMatchVatCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a handler attached, the result and any error are discarded.
        /// </summary>
        private void OnMatchVatCodeCompleted(object state) {
            if ((this.MatchVatCodeCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.MatchVatCodeCompleted(this, new MatchVatCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void MatchVatCodeAsync(string vatCode) {
            this.MatchVatCodeAsync(vatCode, null);
        }
        
        /// <summary>
        /// Delegates are cached on first use. The completed callback is posted to the context that
        /// was current when this method ran.
        /// </summary>
        public void MatchVatCodeAsync(string vatCode, object userState) {
            if ((this.onBeginMatchVatCodeDelegate == null)) {
                this.onBeginMatchVatCodeDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginMatchVatCode);
            }
            if ((this.onEndMatchVatCodeDelegate == null)) {
                this.onEndMatchVatCodeDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndMatchVatCode);
            }
            if ((this.onMatchVatCodeCompletedDelegate == null)) {
                this.onMatchVatCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMatchVatCodeCompleted);
            }
            base.InvokeAsync(this.onBeginMatchVatCodeDelegate, new object[] {
                        vatCode}, this.onEndMatchVatCodeDelegate, this.onMatchVatCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; the token is sent as given, with no client-side check.
        /// </summary>
        public bool RequestAdministrativePrivileges(string token) {
            return base.Channel.RequestAdministrativePrivileges(token);
        }
        
        /// <summary>
        /// Pairs with EndRequestAdministrativePrivileges, which takes the IAsyncResult returned
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestAdministrativePrivileges(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestAdministrativePrivileges(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRequestAdministrativePrivileges(System.IAsyncResult result) {
            return base.Channel.EndRequestAdministrativePrivileges(result);
        }
        
        private System.IAsyncResult OnBeginRequestAdministrativePrivileges(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginRequestAdministrativePrivileges(token, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into the result array, so the completed args read it back from index
        /// 0.
        /// </summary>
        private object[] OnEndRequestAdministrativePrivileges(System.IAsyncResult result) {
            bool retVal = this.EndRequestAdministrativePrivileges(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A failed call reaches subscribers only through the Error property. With no subscribers,
        /// nothing reports it.
        /// </summary>
        private void OnRequestAdministrativePrivilegesCompleted(object state) {
            if ((this.RequestAdministrativePrivilegesCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestAdministrativePrivilegesCompleted(this, new RequestAdministrativePrivilegesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestAdministrativePrivilegesAsync(string token) {
            this.RequestAdministrativePrivilegesAsync(token, null);
        }
        
        /// <summary>
        /// The token is the only argument, so the array holds one element, which the begin handler
        /// reads from index 0.
        /// </summary>
        public void RequestAdministrativePrivilegesAsync(string token, object userState) {
            if ((this.onBeginRequestAdministrativePrivilegesDelegate == null)) {
                this.onBeginRequestAdministrativePrivilegesDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginRequestAdministrativePrivileges);
            }
            if ((this.onEndRequestAdministrativePrivilegesDelegate == null)) {
                this.onEndRequestAdministrativePrivilegesDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndRequestAdministrativePrivileges);
            }
            if ((this.onRequestAdministrativePrivilegesCompletedDelegate == null)) {
                this.onRequestAdministrativePrivilegesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestAdministrativePrivilegesCompleted);
            }
            base.InvokeAsync(this.onBeginRequestAdministrativePrivilegesDelegate, new object[] {
                        token}, this.onEndRequestAdministrativePrivilegesDelegate, this.onRequestAdministrativePrivilegesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with three strings in a fixed order: token, old password, new password.
        /// </summary>
        public bool ChangePassword(string token, string oldPassword, string newPassword) {
            return base.Channel.ChangePassword(token, oldPassword, newPassword);
        }
        
        /// <summary>
        /// Argument order here must match the channel contract. All three are strings, so the
        /// compiler cannot catch a swap.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangePassword(string token, string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePassword(token, oldPassword, newPassword, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndChangePassword(System.IAsyncResult result) {
            return base.Channel.EndChangePassword(result);
        }
        
        /// <summary>
        /// Positions must match the array built in ChangePasswordAsync: token at 0, old password at
        /// 1, new password at 2. All three are strings, so swapping entries 1 and 2 there would
        /// still cast cleanly. The service would then receive the new password as the old one and
        /// the reverse.
        /// </summary>
        private System.IAsyncResult OnBeginChangePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string oldPassword = ((string)(inValues[1]));
            string newPassword = ((string)(inValues[2]));
            return this.BeginChangePassword(token, oldPassword, newPassword, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result goes into the array at index 0 for the completed event args.
        /// </summary>
        private object[] OnEndChangePassword(System.IAsyncResult result) {
            bool retVal = this.EndChangePassword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The completed args carry Results, Error, Cancelled and UserState unchanged from
        /// ClientBase.
        /// </summary>
        private void OnChangePasswordCompleted(object state) {
            if ((this.ChangePasswordCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordCompleted(this, new ChangePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordAsync(string token, string oldPassword, string newPassword) {
            this.ChangePasswordAsync(token, oldPassword, newPassword, null);
        }
        
        /// <summary>
        /// The array order below is the contract with OnBeginChangePassword; keep both in step when
        /// editing either.
        /// </summary>
        public void ChangePasswordAsync(string token, string oldPassword, string newPassword, object userState) {
            if ((this.onBeginChangePasswordDelegate == null)) {
                this.onBeginChangePasswordDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginChangePassword);
            }
            if ((this.onEndChangePasswordDelegate == null)) {
                this.onEndChangePasswordDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndChangePassword);
            }
            if ((this.onChangePasswordCompletedDelegate == null)) {
                this.onChangePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangePasswordDelegate, new object[] {
                        token,
                        oldPassword,
                        newPassword}, this.onEndChangePasswordDelegate, this.onChangePasswordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call taking the token and the numeric contact id.
        /// </summary>
        public bool BlockAccount(string token, long contactId) {
            return base.Channel.BlockAccount(token, contactId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBlockAccount(string token, long contactId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBlockAccount(token, contactId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndBlockAccount(System.IAsyncResult result) {
            return base.Channel.EndBlockAccount(result);
        }
        
        /// <summary>
        /// Unboxing with (long) needs the boxed value to be exactly a long; a boxed int would throw
        /// InvalidCastException. BlockAccountAsync builds the array from a long parameter, so index
        /// 1 always holds a long.
        /// </summary>
        private System.IAsyncResult OnBeginBlockAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            long contactId = ((long)(inValues[1]));
            return this.BeginBlockAccount(token, contactId, callback, asyncState);
        }
        
        /// <summary>
        /// The boolean result is wrapped for the completed args at index 0.
        /// </summary>
        private object[] OnEndBlockAccount(System.IAsyncResult result) {
            bool retVal = this.EndBlockAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBlockAccountCompleted(object state) {
            if ((this.BlockAccountCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.BlockAccountCompleted(this, new BlockAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BlockAccountAsync(string token, long contactId) {
            this.BlockAccountAsync(token, contactId, null);
        }
        
        /// <summary>
        /// The contact id is boxed into the array at index 1 after the token at index 0, matching
        /// the reads in OnBeginBlockAccount.
        /// </summary>
        public void BlockAccountAsync(string token, long contactId, object userState) {
            if ((this.onBeginBlockAccountDelegate == null)) {
                this.onBeginBlockAccountDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginBlockAccount);
            }
            if ((this.onEndBlockAccountDelegate == null)) {
                this.onEndBlockAccountDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndBlockAccount);
            }
            if ((this.onBlockAccountCompletedDelegate == null)) {
                this.onBlockAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBlockAccountCompleted);
            }
            base.InvokeAsync(this.onBeginBlockAccountDelegate, new object[] {
                        token,
                        contactId}, this.onEndBlockAccountDelegate, this.onBlockAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Mirror of BlockAccount with the same token and contact id arguments.
        /// </summary>
        public bool UnBlockAccount(string token, long contactId) {
            return base.Channel.UnBlockAccount(token, contactId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnBlockAccount(string token, long contactId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnBlockAccount(token, contactId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUnBlockAccount(System.IAsyncResult result) {
            return base.Channel.EndUnBlockAccount(result);
        }
        
        /// <summary>
        /// The same unboxing rule applies: index 1 must hold a boxed long, as UnBlockAccountAsync
        /// provides.
        /// </summary>
        private System.IAsyncResult OnBeginUnBlockAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            long contactId = ((long)(inValues[1]));
            return this.BeginUnBlockAccount(token, contactId, callback, asyncState);
        }
        
        private object[] OnEndUnBlockAccount(System.IAsyncResult result) {
            bool retVal = this.EndUnBlockAccount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Like the other completion handlers, this drops the outcome when no handler is attached.
        /// </summary>
        private void OnUnBlockAccountCompleted(object state) {
            if ((this.UnBlockAccountCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.UnBlockAccountCompleted(this, new UnBlockAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnBlockAccountAsync(string token, long contactId) {
            this.UnBlockAccountAsync(token, contactId, null);
        }
        
        /// <summary>
        /// Array order is token, then contact id, as OnBeginUnBlockAccount expects.
        /// </summary>
        public void UnBlockAccountAsync(string token, long contactId, object userState) {
            if ((this.onBeginUnBlockAccountDelegate == null)) {
                this.onBeginUnBlockAccountDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginUnBlockAccount);
            }
            if ((this.onEndUnBlockAccountDelegate == null)) {
                this.onEndUnBlockAccountDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndUnBlockAccount);
            }
            if ((this.onUnBlockAccountCompletedDelegate == null)) {
                this.onUnBlockAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnBlockAccountCompleted);
            }
            base.InvokeAsync(this.onBeginUnBlockAccountDelegate, new object[] {
                        token,
                        contactId}, this.onEndUnBlockAccountDelegate, this.onUnBlockAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the CompanyContacts produced by the channel for this token.
        /// </summary>
        public CompanyContacts GetAccountInfo(string token) {
            return base.Channel.GetAccountInfo(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountInfo(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountInfo(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CompanyContacts EndGetAccountInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAccountInfo(result);
        }
        
        /// <summary>
        /// Reads the token from index 0, the only element GetAccountInfoAsync supplies.
        /// </summary>
        private System.IAsyncResult OnBeginGetAccountInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetAccountInfo(token, callback, asyncState);
        }
        
        /// <summary>
        /// A null CompanyContacts from the channel is passed through as a null entry at index 0.
        /// </summary>
        private object[] OnEndGetAccountInfo(System.IAsyncResult result) {
            CompanyContacts retVal = this.EndGetAccountInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAccountInfoCompleted(object state) {
            if ((this.GetAccountInfoCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountInfoCompleted(this, new GetAccountInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAccountInfoAsync(string token) {
            this.GetAccountInfoAsync(token, null);
        }
        
        /// <summary>
        /// Delegates are cached on first use and reused on later calls.
        /// </summary>
        public void GetAccountInfoAsync(string token, object userState) {
            if ((this.onBeginGetAccountInfoDelegate == null)) {
                this.onBeginGetAccountInfoDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetAccountInfo);
            }
            if ((this.onEndGetAccountInfoDelegate == null)) {
                this.onEndGetAccountInfoDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetAccountInfo);
            }
            if ((this.onGetAccountInfoCompletedDelegate == null)) {
                this.onGetAccountInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountInfoDelegate, new object[] {
                        token}, this.onEndGetAccountInfoDelegate, this.onGetAccountInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with six arguments. Roles is a list of numeric ids and companyId is
        /// numeric; the four strings come first.
        /// </summary>
        public LoggedUserContact AddAccount(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId) {
            return base.Channel.AddAccount(title, name, surname, email, roles, companyId);
        }
        
        /// <summary>
        /// Argument order must match the channel contract. Title, name, surname and email are all
        /// strings, so a swap among them compiles and runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAccount(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAccount(title, name, surname, email, roles, companyId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoggedUserContact EndAddAccount(System.IAsyncResult result) {
            return base.Channel.EndAddAccount(result);
        }
        
        /// <summary>
        /// Indices 0 to 3 are the four strings in the order title, name, surname, email; index 4 is
        /// the roles list and index 5 the company id. They must line up with the array in
        /// AddAccountAsync. A reordering among the strings would not throw.
        /// </summary>
        private System.IAsyncResult OnBeginAddAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string title = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string surname = ((string)(inValues[2]));
            string email = ((string)(inValues[3]));
            // The array holds a reference to the caller's list, not a copy.
            System.Collections.Generic.List<long> roles = ((System.Collections.Generic.List<long>)(inValues[4]));
            long companyId = ((long)(inValues[5]));
            return this.BeginAddAccount(title, name, surname, email, roles, companyId, callback, asyncState);
        }
        
        /// <summary>
        /// The LoggedUserContact result is wrapped at index 0 for the completed args.
        /// </summary>
        private object[] OnEndAddAccount(System.IAsyncResult result) {
            LoggedUserContact retVal = this.EndAddAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAccountCompleted(object state) {
            if ((this.AddAccountCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAccountCompleted(this, new AddAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddAccountAsync(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId) {
            this.AddAccountAsync(title, name, surname, email, roles, companyId, null);
        }
        
        /// <summary>
        /// Six elements in fixed order. companyId is boxed as long, which the cast at index 5 in
        /// OnBeginAddAccount requires.
        /// </summary>
        public void AddAccountAsync(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId, object userState) {
            if ((this.onBeginAddAccountDelegate == null)) {
                this.onBeginAddAccountDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAddAccount);
            }
            if ((this.onEndAddAccountDelegate == null)) {
                this.onEndAddAccountDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAddAccount);
            }
            if ((this.onAddAccountCompletedDelegate == null)) {
                this.onAddAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAccountCompleted);
            }
            base.InvokeAsync(this.onBeginAddAccountDelegate, new object[] {
                        title,
                        name,
                        surname,
                        email,
                        roles,
                        companyId}, this.onEndAddAccountDelegate, this.onAddAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; three strings followed by the numeric company id.
        /// </summary>
        public bool PasswordReminder(string name, string surname, string email, long companyId) {
            return base.Channel.PasswordReminder(name, surname, email, companyId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPasswordReminder(string name, string surname, string email, long companyId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPasswordReminder(name, surname, email, companyId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndPasswordReminder(System.IAsyncResult result) {
            return base.Channel.EndPasswordReminder(result);
        }
        
        /// <summary>
        /// Positions 0 to 3 mirror the array in PasswordReminderAsync. Name, surname and email are
        /// all strings, so a reordering would not be caught by the casts.
        /// </summary>
        private System.IAsyncResult OnBeginPasswordReminder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string name = ((string)(inValues[0]));
            string surname = ((string)(inValues[1]));
            string email = ((string)(inValues[2]));
            long companyId = ((long)(inValues[3]));
            return this.BeginPasswordReminder(name, surname, email, companyId, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result goes into the single-element array read by the completed args.
        /// </summary>
        private object[] OnEndPasswordReminder(System.IAsyncResult result) {
            bool retVal = this.EndPasswordReminder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPasswordReminderCompleted(object state) {
            if ((this.PasswordReminderCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.PasswordReminderCompleted(this, new PasswordReminderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PasswordReminderAsync(string name, string surname, string email, long companyId) {
            this.PasswordReminderAsync(name, surname, email, companyId, null);
        }
        
        /// <summary>
        /// Array order is name, surname, email, company id.
        /// </summary>
        public void PasswordReminderAsync(string name, string surname, string email, long companyId, object userState) {
            if ((this.onBeginPasswordReminderDelegate == null)) {
                this.onBeginPasswordReminderDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginPasswordReminder);
            }
            if ((this.onEndPasswordReminderDelegate == null)) {
                this.onEndPasswordReminderDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndPasswordReminder);
            }
            if ((this.onPasswordReminderCompletedDelegate == null)) {
                this.onPasswordReminderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPasswordReminderCompleted);
            }
            base.InvokeAsync(this.onBeginPasswordReminderDelegate, new object[] {
                        name,
                        surname,
                        email,
                        companyId}, this.onEndPasswordReminderDelegate, this.onPasswordReminderCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no arguments that returns the role list from the channel.
        /// </summary>
        public System.Collections.Generic.List<ContactRole> GetAvailableRoles() {
            return base.Channel.GetAvailableRoles();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvailableRoles(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvailableRoles(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ContactRole> EndGetAvailableRoles(System.IAsyncResult result) {
            return base.Channel.EndGetAvailableRoles(result);
        }
        
        /// <summary>
        /// inValues is never read, which is why GetAvailableRolesAsync can pass null instead of an
        /// empty array.
        /// </summary>
        private System.IAsyncResult OnBeginGetAvailableRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAvailableRoles(callback, asyncState);
        }
        
        /// <summary>
        /// The list is returned by reference inside the result array.
        /// </summary>
        private object[] OnEndGetAvailableRoles(System.IAsyncResult result) {
            System.Collections.Generic.List<ContactRole> retVal = this.EndGetAvailableRoles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAvailableRolesCompleted(object state) {
            if ((this.GetAvailableRolesCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvailableRolesCompleted(this, new GetAvailableRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAvailableRolesAsync() {
            this.GetAvailableRolesAsync(null);
        }
        
        /// <summary>
        /// Delegates are cached on first use, as for the other operations.
        /// </summary>
        public void GetAvailableRolesAsync(object userState) {
            if ((this.onBeginGetAvailableRolesDelegate == null)) {
                this.onBeginGetAvailableRolesDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetAvailableRoles);
            }
            if ((this.onEndGetAvailableRolesDelegate == null)) {
                this.onEndGetAvailableRolesDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetAvailableRoles);
            }
            if ((this.onGetAvailableRolesCompletedDelegate == null)) {
                this.onGetAvailableRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvailableRolesCompleted);
            }
            // Passing null for the arguments works only because OnBeginGetAvailableRoles ignores
            // inValues. Adding a parameter to this operation means building an array here.
            base.InvokeAsync(this.onBeginGetAvailableRolesDelegate, null, this.onEndGetAvailableRolesDelegate, this.onGetAvailableRolesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call keyed by the serial string.
        /// </summary>
        public UserCompany GetUsersBySerialNumber(string serial) {
            return base.Channel.GetUsersBySerialNumber(serial);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUsersBySerialNumber(string serial, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsersBySerialNumber(serial, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UserCompany EndGetUsersBySerialNumber(System.IAsyncResult result) {
            return base.Channel.EndGetUsersBySerialNumber(result);
        }
        
        /// <summary>
        /// Index 0 is the serial, the only element GetUsersBySerialNumberAsync supplies.
        /// </summary>
        private System.IAsyncResult OnBeginGetUsersBySerialNumber(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string serial = ((string)(inValues[0]));
            return this.BeginGetUsersBySerialNumber(serial, callback, asyncState);
        }
        
        /// <summary>
        /// The UserCompany result, which may be null, is wrapped at index 0.
        /// </summary>
        private object[] OnEndGetUsersBySerialNumber(System.IAsyncResult result) {
            UserCompany retVal = this.EndGetUsersBySerialNumber(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUsersBySerialNumberCompleted(object state) {
            if ((this.GetUsersBySerialNumberCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUsersBySerialNumberCompleted(this, new GetUsersBySerialNumberCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUsersBySerialNumberAsync(string serial) {
            this.GetUsersBySerialNumberAsync(serial, null);
        }
        
        /// <summary>
        /// The serial is placed alone in the array, matching the read at index 0.
        /// </summary>
        public void GetUsersBySerialNumberAsync(string serial, object userState) {
            if ((this.onBeginGetUsersBySerialNumberDelegate == null)) {
                this.onBeginGetUsersBySerialNumberDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetUsersBySerialNumber);
            }
            if ((this.onEndGetUsersBySerialNumberDelegate == null)) {
                this.onEndGetUsersBySerialNumberDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetUsersBySerialNumber);
            }
            if ((this.onGetUsersBySerialNumberCompletedDelegate == null)) {
                this.onGetUsersBySerialNumberCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsersBySerialNumberCompleted);
            }
            base.InvokeAsync(this.onBeginGetUsersBySerialNumberDelegate, new object[] {
                        serial}, this.onEndGetUsersBySerialNumberDelegate, this.onGetUsersBySerialNumberCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call keyed by the numeric company id.
        /// </summary>
        public UserCompany GetUsersCompanyId(long companyId) {
            return base.Channel.GetUsersCompanyId(companyId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUsersCompanyId(long companyId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUsersCompanyId(companyId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UserCompany EndGetUsersCompanyId(System.IAsyncResult result) {
            return base.Channel.EndGetUsersCompanyId(result);
        }
        
        /// <summary>
        /// The value at index 0 must be a boxed long for this unboxing cast to succeed; any other
        /// boxed numeric type throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetUsersCompanyId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long companyId = ((long)(inValues[0]));
            return this.BeginGetUsersCompanyId(companyId, callback, asyncState);
        }
    }
}
