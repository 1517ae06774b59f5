namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    using System;
    
    
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<INetworkService5>, INetworkService5 {
        
        private void OnGetEventFieldsCompleted(object state) {
            // With no subscriber, the results and any Error are dropped. For the event-based call,
            // a failed GetEventFields can only be observed by handling this event.
            if ((this.GetEventFieldsCompleted != null)) {
                // The state is the args object ClientBase built after the end delegate ran. Its
                // Results is the array that delegate returned, and Error holds any exception
                // thrown by End.
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEventFieldsCompleted(this, new GetEventFieldsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetEventFieldsAsync(string token, int eventId) {
            // Passes a null userState, so e.UserState is null in handlers and overlapping calls
            // cannot be told apart by it.
            this.GetEventFieldsAsync(token, eventId, null);
        }
        
        /// <remarks/>
        public void GetEventFieldsAsync(string token, int eventId, object userState) {
            // The three delegates are built on first use and cached in fields, so later calls
            // reuse them instead of allocating new ones each time.
            if ((this.onBeginGetEventFieldsDelegate == null)) {
                this.onBeginGetEventFieldsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetEventFields);
            }
            if ((this.onEndGetEventFieldsDelegate == null)) {
                this.onEndGetEventFieldsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetEventFields);
            }
            if ((this.onGetEventFieldsCompletedDelegate == null)) {
                // This is a SendOrPostCallback because ClientBase posts completion through the
                // synchronization context captured when InvokeAsync starts. Under a UI context,
                // the Completed event is raised on that UI thread.
                this.onGetEventFieldsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEventFieldsCompleted);
            }
            // token goes at index 0 and eventId at index 1. The begin delegate unpacks them by
            // position and unboxes eventId as int.
            base.InvokeAsync(this.onBeginGetEventFieldsDelegate, new object[] {
                        token,
                        eventId}, this.onEndGetEventFieldsDelegate, this.onGetEventFieldsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public RegistrationResult RegisterEvent(string token, Registration reg) {
            return base.Channel.RegisterEvent(token, reg);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterEvent(string token, Registration reg, System.AsyncCallback callback, object asyncState) {
            // This is a Begin/End pair outside the event pattern. The IAsyncResult returned here
            // must go to EndRegisterEvent, which yields the result or rethrows the failure. The
            // Advanced attribute hides these members from IntelliSense.
            return base.Channel.BeginRegisterEvent(token, reg, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RegistrationResult EndRegisterEvent(System.IAsyncResult result) {
            return base.Channel.EndRegisterEvent(result);
        }
        
        /// <summary>
        /// Bridges the untyped argument array carried by InvokeAsync to the typed Begin call. Index
        /// 0 is token and index 1 is reg, matching the order built in RegisterEventAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            Registration reg = ((Registration)(inValues[1]));
            return this.BeginRegisterEvent(token, reg, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. ClientBase hands that array to the
        /// completed handler as Results.
        /// </summary>
        private object[] OnEndRegisterEvent(System.IAsyncResult result) {
            RegistrationResult retVal = this.EndRegisterEvent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterEventCompleted(object state) {
            // Without a subscriber, the registration result and any Error are discarded.
            if ((this.RegisterEventCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterEventCompleted(this, new RegisterEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RegisterEventAsync(string token, Registration reg) {
            // Null userState: handlers get null in e.UserState.
            this.RegisterEventAsync(token, reg, null);
        }
        
        /// <remarks/>
        public void RegisterEventAsync(string token, Registration reg, object userState) {
            // The delegates are cached on first call and reused by every later RegisterEventAsync.
            if ((this.onBeginRegisterEventDelegate == null)) {
                this.onBeginRegisterEventDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginRegisterEvent);
            }
            if ((this.onEndRegisterEventDelegate == null)) {
                this.onEndRegisterEventDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndRegisterEvent);
            }
            if ((this.onRegisterEventCompletedDelegate == null)) {
                this.onRegisterEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterEventCompleted);
            }
            // token then reg, in the order OnBeginRegisterEvent reads them.
            base.InvokeAsync(this.onBeginRegisterEventDelegate, new object[] {
                        token,
                        reg}, this.onEndRegisterEventDelegate, this.onRegisterEventCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Nullable<int> AddFormAttachment(string token, int eventId, byte[] fileImage, string fileName) {
            // The service may return null instead of an id, so callers must check HasValue before
            // reading Value.
            return base.Channel.AddFormAttachment(token, eventId, fileImage, fileName);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddFormAttachment(string token, int eventId, byte[] fileImage, string fileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddFormAttachment(token, eventId, fileImage, fileName, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<int> EndAddFormAttachment(System.IAsyncResult result) {
            return base.Channel.EndAddFormAttachment(result);
        }
        
        /// <summary>
        /// Indexes 0 to 3 must match AddFormAttachmentAsync: token, eventId, fileImage, fileName.
        /// </summary>
        private System.IAsyncResult OnBeginAddFormAttachment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // Unboxes as int, so eventId has to be boxed from an int in the argument array.
            int eventId = ((int)(inValues[1]));
            // A null reference casts to byte[] without throwing, so a null fileImage reaches
            // BeginAddFormAttachment unchanged.
            byte[] fileImage = ((byte[])(inValues[2]));
            string fileName = ((string)(inValues[3]));
            return this.BeginAddFormAttachment(token, eventId, fileImage, fileName, callback, asyncState);
        }
        
        private object[] OnEndAddFormAttachment(System.IAsyncResult result) {
            System.Nullable<int> retVal = this.EndAddFormAttachment(result);
            // Boxing a Nullable<int> that has no value gives a null reference. So when the service
            // returns no id, this array holds null rather than a boxed zero.
            return new object[] {
                    retVal};
        }
        
        private void OnAddFormAttachmentCompleted(object state) {
            // No subscriber means the returned id, or the null standing for none, is lost along
            // with any Error.
            if ((this.AddFormAttachmentCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.AddFormAttachmentCompleted(this, new AddFormAttachmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddFormAttachmentAsync(string token, int eventId, byte[] fileImage, string fileName) {
            this.AddFormAttachmentAsync(token, eventId, fileImage, fileName, null);
        }
        
        /// <remarks/>
        public void AddFormAttachmentAsync(string token, int eventId, byte[] fileImage, string fileName, object userState) {
            if ((this.onBeginAddFormAttachmentDelegate == null)) {
                this.onBeginAddFormAttachmentDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAddFormAttachment);
            }
            if ((this.onEndAddFormAttachmentDelegate == null)) {
                this.onEndAddFormAttachmentDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAddFormAttachment);
            }
            if ((this.onAddFormAttachmentCompletedDelegate == null)) {
                this.onAddFormAttachmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddFormAttachmentCompleted);
            }
            // The four values go in the order OnBeginAddFormAttachment reads them back by index.
            base.InvokeAsync(this.onBeginAddFormAttachmentDelegate, new object[] {
                        token,
                        eventId,
                        fileImage,
                        fileName}, this.onEndAddFormAttachmentDelegate, this.onAddFormAttachmentCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool Alive() {
            // This is a blocking call. A false result can only come from the service itself; an
            // unreachable endpoint or a timeout throws instead of returning false.
            return base.Channel.Alive();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAlive(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAlive(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAlive(System.IAsyncResult result) {
            return base.Channel.EndAlive(result);
        }
        
        /// <summary>
        /// On this path inValues is null, because AliveAsync passes no argument array. Indexing it
        /// here would throw NullReferenceException, so only the callback and state are forwarded.
        /// </summary>
        private System.IAsyncResult OnBeginAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginAlive(callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into a one-element array for AliveCompletedEventArgs.
        /// </summary>
        private object[] OnEndAlive(System.IAsyncResult result) {
            bool retVal = this.EndAlive(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAliveCompleted(object state) {
            // Without a subscriber, an Alive failure reported through Error goes unnoticed.
            if ((this.AliveCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.AliveCompleted(this, new AliveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AliveAsync() {
            this.AliveAsync(null);
        }
        
        /// <remarks/>
        public void AliveAsync(object userState) {
            if ((this.onBeginAliveDelegate == null)) {
                this.onBeginAliveDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAlive);
            }
            if ((this.onEndAliveDelegate == null)) {
                this.onEndAliveDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAlive);
            }
            if ((this.onAliveCompletedDelegate == null)) {
                this.onAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAliveCompleted);
            }
            // Null goes in as the argument array because Alive takes no inputs and OnBeginAlive
            // never reads inValues.
            base.InvokeAsync(this.onBeginAliveDelegate, null, this.onEndAliveDelegate, this.onAliveCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<KBSuggestion> GetSuggestion(string token, string subject) {
            return base.Channel.GetSuggestion(token, subject);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSuggestion(string token, string subject, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSuggestion(token, subject, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KBSuggestion> EndGetSuggestion(System.IAsyncResult result) {
            return base.Channel.EndGetSuggestion(result);
        }
        
        /// <summary>
        /// Both arguments are strings, so swapping the order here or in GetSuggestionAsync would
        /// not fail a cast. It would only send token and subject to the wrong parameters.
        /// </summary>
        private System.IAsyncResult OnBeginGetSuggestion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string subject = ((string)(inValues[1]));
            return this.BeginGetSuggestion(token, subject, callback, asyncState);
        }
        
        private object[] OnEndGetSuggestion(System.IAsyncResult result) {
            // The list is passed on as returned, null included, inside a one-element array.
            System.Collections.Generic.List<KBSuggestion> retVal = this.EndGetSuggestion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSuggestionCompleted(object state) {
            if ((this.GetSuggestionCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSuggestionCompleted(this, new GetSuggestionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSuggestionAsync(string token, string subject) {
            this.GetSuggestionAsync(token, subject, null);
        }
        
        /// <remarks/>
        public void GetSuggestionAsync(string token, string subject, object userState) {
            if ((this.onBeginGetSuggestionDelegate == null)) {
                this.onBeginGetSuggestionDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetSuggestion);
            }
            if ((this.onEndGetSuggestionDelegate == null)) {
                this.onEndGetSuggestionDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetSuggestion);
            }
            if ((this.onGetSuggestionCompletedDelegate == null)) {
                this.onGetSuggestionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuggestionCompleted);
            }
            // token at index 0 and subject at index 1, matching OnBeginGetSuggestion.
            base.InvokeAsync(this.onBeginGetSuggestionDelegate, new object[] {
                        token,
                        subject}, this.onEndGetSuggestionDelegate, this.onGetSuggestionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void AddTicketReply2(string token, long ticketId, string text) {
            base.Channel.AddTicketReply2(token, ticketId, text);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddTicketReply2(string token, long ticketId, string text, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTicketReply2(token, ticketId, text, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddTicketReply2(System.IAsyncResult result) {
            base.Channel.EndAddTicketReply2(result);
        }
        
        private System.IAsyncResult OnBeginAddTicketReply2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // ticketId is boxed as long in AddTicketReply2Async, and only a long unbox succeeds
            // here.
            long ticketId = ((long)(inValues[1]));
            string text = ((string)(inValues[2]));
            return this.BeginAddTicketReply2(token, ticketId, text, callback, asyncState);
        }
        
        private object[] OnEndAddTicketReply2(System.IAsyncResult result) {
            this.EndAddTicketReply2(result);
            // EndAddTicketReply2 returns nothing, so there is no result array. The completed
            // handler builds a plain AsyncCompletedEventArgs and never reads Results. The End call
            // above is still needed: ClientBase turns any exception it throws into the completed
            // event's Error.
            return null;
        }
        
        private void OnAddTicketReply2Completed(object state) {
            if ((this.AddTicketReply2Completed != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // The operation has no return value, so only Error, Cancelled and UserState reach
                // the handler.
                this.AddTicketReply2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddTicketReply2Async(string token, long ticketId, string text) {
            this.AddTicketReply2Async(token, ticketId, text, null);
        }
        
        /// <remarks/>
        public void AddTicketReply2Async(string token, long ticketId, string text, object userState) {
            if ((this.onBeginAddTicketReply2Delegate == null)) {
                this.onBeginAddTicketReply2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAddTicketReply2);
            }
            if ((this.onEndAddTicketReply2Delegate == null)) {
                this.onEndAddTicketReply2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAddTicketReply2);
            }
            if ((this.onAddTicketReply2CompletedDelegate == null)) {
                this.onAddTicketReply2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTicketReply2Completed);
            }
            // The order token, ticketId, text must match the indexes OnBeginAddTicketReply2 reads.
            base.InvokeAsync(this.onBeginAddTicketReply2Delegate, new object[] {
                        token,
                        ticketId,
                        text}, this.onEndAddTicketReply2Delegate, this.onAddTicketReply2CompletedDelegate, userState);
        }
        
        /// <remarks/>
        public LoggedUserContact2 IsValidUser2(string user, string psw) {
            return base.Channel.IsValidUser2(user, psw);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsValidUser2(string user, string psw, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsValidUser2(user, psw, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoggedUserContact2 EndIsValidUser2(System.IAsyncResult result) {
            return base.Channel.EndIsValidUser2(result);
        }
        
        /// <summary>
        /// user at index 0 and psw at index 1. Both are strings, so a swap would compile and run
        /// while sending the values to the wrong parameters.
        /// </summary>
        private System.IAsyncResult OnBeginIsValidUser2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string user = ((string)(inValues[0]));
            string psw = ((string)(inValues[1]));
            return this.BeginIsValidUser2(user, psw, callback, asyncState);
        }
        
        private object[] OnEndIsValidUser2(System.IAsyncResult result) {
            LoggedUserContact2 retVal = this.EndIsValidUser2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the returned contact and any Error are discarded.
        /// </summary>
        private void OnIsValidUser2Completed(object state) {
            if ((this.IsValidUser2Completed != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.IsValidUser2Completed(this, new IsValidUser2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IsValidUser2Async(string user, string psw) {
            this.IsValidUser2Async(user, psw, null);
        }
        
        /// <remarks/>
        public void IsValidUser2Async(string user, string psw, object userState) {
            if ((this.onBeginIsValidUser2Delegate == null)) {
                this.onBeginIsValidUser2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginIsValidUser2);
            }
            if ((this.onEndIsValidUser2Delegate == null)) {
                this.onEndIsValidUser2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndIsValidUser2);
            }
            if ((this.onIsValidUser2CompletedDelegate == null)) {
                this.onIsValidUser2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsValidUser2Completed);
            }
            // user then psw, in the order OnBeginIsValidUser2 unpacks.
            base.InvokeAsync(this.onBeginIsValidUser2Delegate, new object[] {
                        user,
                        psw}, this.onEndIsValidUser2Delegate, this.onIsValidUser2CompletedDelegate, userState);
        }
        
        /// <remarks/>
        public LoggedUserContact2 AddAccount2(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId) {
            return base.Channel.AddAccount2(title, name, surname, email, roles, companyId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAccount2(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAccount2(title, name, surname, email, roles, companyId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoggedUserContact2 EndAddAccount2(System.IAsyncResult result) {
            return base.Channel.EndAddAccount2(result);
        }
        
        private System.IAsyncResult OnBeginAddAccount2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string title = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string surname = ((string)(inValues[2]));
            string email = ((string)(inValues[3]));
            // A null reference casts to List<long> without throwing, so a null roles list reaches
            // BeginAddAccount2 unchanged.
            System.Collections.Generic.List<long> roles = ((System.Collections.Generic.List<long>)(inValues[4]));
            // Unboxing needs the exact boxed type, so this cast works only because
            // AddAccount2Async boxes companyId as a long. If an int were boxed into slot 5
            // instead, this line would throw InvalidCastException even though int widens to long
            // in ordinary code.
            long companyId = ((long)(inValues[5]));
            return this.BeginAddAccount2(title, name, surname, email, roles, companyId, callback, asyncState);
        }
        
        /// <summary>
        /// The single return value is wrapped for AddAccount2CompletedEventArgs as Results.
        /// </summary>
        private object[] OnEndAddAccount2(System.IAsyncResult result) {
            LoggedUserContact2 retVal = this.EndAddAccount2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAccount2Completed(object state) {
            if ((this.AddAccount2Completed != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAccount2Completed(this, new AddAccount2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddAccount2Async(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId) {
            this.AddAccount2Async(title, name, surname, email, roles, companyId, null);
        }
        
        /// <remarks/>
        public void AddAccount2Async(string title, string name, string surname, string email, System.Collections.Generic.List<long> roles, long companyId, object userState) {
            if ((this.onBeginAddAccount2Delegate == null)) {
                this.onBeginAddAccount2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAddAccount2);
            }
            if ((this.onEndAddAccount2Delegate == null)) {
                this.onEndAddAccount2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAddAccount2);
            }
            if ((this.onAddAccount2CompletedDelegate == null)) {
                this.onAddAccount2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAccount2Completed);
            }
            // The array order is the contract with OnBeginAddAccount2, which reads title, name,
            // surname, email, roles and companyId back by index 0 to 5. Reordering one side
            // without the other either sends values to the wrong parameters, which goes unnoticed
            // among the four strings, or fails a cast.
            base.InvokeAsync(this.onBeginAddAccount2Delegate, new object[] {
                        title,
                        name,
                        surname,
                        email,
                        roles,
                        companyId}, this.onEndAddAccount2Delegate, this.onAddAccount2CompletedDelegate, userState);
        }
        
        /// <remarks/>
        public LoggedUserContact3 IsValidUser3(string user, string psw) {
            return base.Channel.IsValidUser3(user, psw);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsValidUser3(string user, string psw, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsValidUser3(user, psw, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoggedUserContact3 EndIsValidUser3(System.IAsyncResult result) {
            return base.Channel.EndIsValidUser3(result);
        }
        
        /// <summary>
        /// Same layout as IsValidUser2: user at index 0 and psw at index 1, both strings, so only
        /// the order keeps them apart.
        /// </summary>
        private System.IAsyncResult OnBeginIsValidUser3(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string user = ((string)(inValues[0]));
            string psw = ((string)(inValues[1]));
            return this.BeginIsValidUser3(user, psw, callback, asyncState);
        }
        
        private object[] OnEndIsValidUser3(System.IAsyncResult result) {
            LoggedUserContact3 retVal = this.EndIsValidUser3(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsValidUser3Completed(object state) {
            if ((this.IsValidUser3Completed != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.IsValidUser3Completed(this, new IsValidUser3CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IsValidUser3Async(string user, string psw) {
            this.IsValidUser3Async(user, psw, null);
        }
        
        /// <remarks/>
        public void IsValidUser3Async(string user, string psw, object userState) {
            if ((this.onBeginIsValidUser3Delegate == null)) {
                this.onBeginIsValidUser3Delegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginIsValidUser3);
            }
            if ((this.onEndIsValidUser3Delegate == null)) {
                this.onEndIsValidUser3Delegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndIsValidUser3);
            }
            if ((this.onIsValidUser3CompletedDelegate == null)) {
                this.onIsValidUser3CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsValidUser3Completed);
            }
            // user then psw, in the order OnBeginIsValidUser3 reads them.
            base.InvokeAsync(this.onBeginIsValidUser3Delegate, new object[] {
                        user,
                        psw}, this.onEndIsValidUser3Delegate, this.onIsValidUser3CompletedDelegate, userState);
        }
        
        /// <remarks/>
        public DownloadableSoftwareFiles2 GetDownloadableSoftware2(string token, string productName, string year, string version, string folder, string area, int contactId) {
            return base.Channel.GetDownloadableSoftware2(token, productName, year, version, folder, area, contactId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDownloadableSoftware2(string token, string productName, string year, string version, string folder, string area, int contactId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDownloadableSoftware2(token, productName, year, version, folder, area, contactId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DownloadableSoftwareFiles2 EndGetDownloadableSoftware2(System.IAsyncResult result) {
            return base.Channel.EndGetDownloadableSoftware2(result);
        }
        
        /// <summary>
        /// Seven positional values. Indexes 0 to 5 are all strings, year and version included, so
        /// only their order keeps them apart. contactId at index 6 is the one int unbox.
        /// </summary>
        private System.IAsyncResult OnBeginGetDownloadableSoftware2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string productName = ((string)(inValues[1]));
            string year = ((string)(inValues[2]));
            string version = ((string)(inValues[3]));
            string folder = ((string)(inValues[4]));
            string area = ((string)(inValues[5]));
            int contactId = ((int)(inValues[6]));
            return this.BeginGetDownloadableSoftware2(token, productName, year, version, folder, area, contactId, callback, asyncState);
        }
        
        private object[] OnEndGetDownloadableSoftware2(System.IAsyncResult result) {
            DownloadableSoftwareFiles2 retVal = this.EndGetDownloadableSoftware2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDownloadableSoftware2Completed(object state) {
            // Without a subscriber, the file listing and any Error are dropped.
            if ((this.GetDownloadableSoftware2Completed != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDownloadableSoftware2Completed(this, new GetDownloadableSoftware2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDownloadableSoftware2Async(string token, string productName, string year, string version, string folder, string area, int contactId) {
            this.GetDownloadableSoftware2Async(token, productName, year, version, folder, area, contactId, null);
        }
        
        /// <remarks/>
        public void GetDownloadableSoftware2Async(string token, string productName, string year, string version, string folder, string area, int contactId, object userState) {
            if ((this.onBeginGetDownloadableSoftware2Delegate == null)) {
                this.onBeginGetDownloadableSoftware2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetDownloadableSoftware2);
            }
            if ((this.onEndGetDownloadableSoftware2Delegate == null)) {
                this.onEndGetDownloadableSoftware2Delegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetDownloadableSoftware2);
            }
            if ((this.onGetDownloadableSoftware2CompletedDelegate == null)) {
                this.onGetDownloadableSoftware2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDownloadableSoftware2Completed);
            }
            // This order must stay in step with OnBeginGetDownloadableSoftware2. A swap among the
            // six strings would raise no error and would send the wrong values.
            base.InvokeAsync(this.onBeginGetDownloadableSoftware2Delegate, new object[] {
                        token,
                        productName,
                        year,
                        version,
                        folder,
                        area,
                        contactId}, this.onEndGetDownloadableSoftware2Delegate, this.onGetDownloadableSoftware2CompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void KBSubscription(int contactId, int KBId, bool subscribe) {
            base.Channel.KBSubscription(contactId, KBId, subscribe);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginKBSubscription(int contactId, int KBId, bool subscribe, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginKBSubscription(contactId, KBId, subscribe, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndKBSubscription(System.IAsyncResult result) {
            base.Channel.EndKBSubscription(result);
        }
        
        /// <summary>
        /// contactId, KBId and subscribe are unboxed as int, int and bool, so the boxed types in
        /// KBSubscriptionAsync must match exactly.
        /// </summary>
        private System.IAsyncResult OnBeginKBSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int contactId = ((int)(inValues[0]));
            int KBId = ((int)(inValues[1]));
            bool subscribe = ((bool)(inValues[2]));
            return this.BeginKBSubscription(contactId, KBId, subscribe, callback, asyncState);
        }
        
        private object[] OnEndKBSubscription(System.IAsyncResult result) {
            this.EndKBSubscription(result);
            // No return value, so no results. The End call stays because a service or transport
            // failure surfaces there as the completion Error.
            return null;
        }
        
        private void OnKBSubscriptionCompleted(object state) {
            if ((this.KBSubscriptionCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // The operation has no return value, so the handler gets only Error, Cancelled and
                // UserState.
                this.KBSubscriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void KBSubscriptionAsync(int contactId, int KBId, bool subscribe) {
            this.KBSubscriptionAsync(contactId, KBId, subscribe, null);
        }
        
        /// <remarks/>
        public void KBSubscriptionAsync(int contactId, int KBId, bool subscribe, object userState) {
            if ((this.onBeginKBSubscriptionDelegate == null)) {
                this.onBeginKBSubscriptionDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginKBSubscription);
            }
            if ((this.onEndKBSubscriptionDelegate == null)) {
                this.onEndKBSubscriptionDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndKBSubscription);
            }
            if ((this.onKBSubscriptionCompletedDelegate == null)) {
                this.onKBSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnKBSubscriptionCompleted);
            }
            // The order contactId, KBId, subscribe is the one OnBeginKBSubscription reads back by
            // index.
            base.InvokeAsync(this.onBeginKBSubscriptionDelegate, new object[] {
                        contactId,
                        KBId,
                        subscribe}, this.onEndKBSubscriptionDelegate, this.onKBSubscriptionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ProductSubscription(int contactId, int productId, bool subscribe) {
            // Nothing is returned. A failure shows up only as an exception from this call.
            base.Channel.ProductSubscription(contactId, productId, subscribe);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProductSubscription(int contactId, int productId, bool subscribe, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProductSubscription(contactId, productId, subscribe, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndProductSubscription(System.IAsyncResult result) {
            base.Channel.EndProductSubscription(result);
        }
        
        /// <summary>
        /// contactId and productId are unboxed as int and subscribe as bool, matching the values
        /// boxed by the async caller.
        /// </summary>
        private System.IAsyncResult OnBeginProductSubscription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int contactId = ((int)(inValues[0]));
            int productId = ((int)(inValues[1]));
            bool subscribe = ((bool)(inValues[2]));
            return this.BeginProductSubscription(contactId, productId, subscribe, callback, asyncState);
        }
        
        private object[] OnEndProductSubscription(System.IAsyncResult result) {
            this.EndProductSubscription(result);
            // Same as the other void operations: the result array is null, and the End call exists
            // so failures reach the completion Error.
            return null;
        }
        
        private void OnProductSubscriptionCompleted(object state) {
            // With no subscriber, a failed subscription change reported through Error is lost.
            if ((this.ProductSubscriptionCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.ProductSubscriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ProductSubscriptionAsync(int contactId, int productId, bool subscribe) {
            // Forwards a null userState to the overload that takes one, so e.UserState is null for
            // this call.
            this.ProductSubscriptionAsync(contactId, productId, subscribe, null);
        }
    }
}
