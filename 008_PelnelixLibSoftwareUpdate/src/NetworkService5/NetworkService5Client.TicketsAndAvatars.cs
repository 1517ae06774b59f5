/*
 * Exposes service operations for timeline bookmarks, support tickets, software version lists and
 * account avatars to client code, with each call forwarded to the WCF channel held by ClientBase.
 * Most operations come in three forms: a blocking call, a Begin/End pair following the
 * IAsyncResult pattern, and an event-based XxxAsync call that raises XxxCompleted. In the
 * event-based path, XxxAsync packs its arguments into an object array in parameter order, creates
 * and caches three per-operation delegates on first use, and hands them to ClientBase.InvokeAsync.
 * InvokeAsync calls the begin delegate with that array, then the end delegate, which wraps the
 * return value in a one-element array. Finally it posts OnXxxCompleted to the synchronization
 * context captured at the call, and that method raises the event with typed arguments.
 */
namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    
    
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<Pelnelix.Lib.SoftwareUpdate.NetworkService5.INetworkService5>, Pelnelix.Lib.SoftwareUpdate.NetworkService5.INetworkService5 {
        
        /// <summary>
        /// End step that ClientBase.InvokeAsync runs for GetTimeLineBookmarksDetailsAsync. It
        /// finishes the channel call through EndGetTimeLineBookmarksDetails and returns the details
        /// list as element 0 of a one-element array, which InvokeAsync passes on as Results of the
        /// completion arguments. If the service faulted, EndGetTimeLineBookmarksDetails throws
        /// here, and InvokeAsync records the exception as Error with Results left null.
        /// </summary>
        private object[] OnEndGetTimeLineBookmarksDetails(System.IAsyncResult result) {
            System.Collections.Generic.List<ActivityElement> retVal = this.EndGetTimeLineBookmarksDetails(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this SendOrPostCallback through the synchronization context captured
        /// when the call started, so with a UI context the handlers run on that UI thread. The
        /// state argument is the InvokeAsyncCompletedEventArgs built by InvokeAsync, and its four
        /// values are copied into the typed event arguments. If nothing is subscribed, the outcome
        /// is discarded, including any error.
        /// </summary>
        private void OnGetTimeLineBookmarksDetailsCompleted(object state) {
            if ((this.GetTimeLineBookmarksDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeLineBookmarksDetailsCompleted(this, new GetTimeLineBookmarksDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state, so handlers cannot tell concurrent calls of this operation
        /// apart by UserState.
        /// </summary>
        public void GetTimeLineBookmarksDetailsAsync(string token, System.DateTime fromDate, System.DateTime toDate) {
            this.GetTimeLineBookmarksDetailsAsync(token, fromDate, toDate, null);
        }
        
        /// <summary>
        /// Returns at once without waiting for the reply; the result arrives only through
        /// GetTimeLineBookmarksDetailsCompleted. userState comes back unchanged as UserState in the
        /// event arguments, which lets a caller with several calls in flight match each reply to
        /// its request.
        /// </summary>
        public void GetTimeLineBookmarksDetailsAsync(string token, System.DateTime fromDate, System.DateTime toDate, object userState) {
            // The three delegates are created on the first call on this client instance and reused
            // by every later call of this operation, so repeated calls do not allocate new
            // delegate objects.
            if ((this.onBeginGetTimeLineBookmarksDetailsDelegate == null)) {
                this.onBeginGetTimeLineBookmarksDetailsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetTimeLineBookmarksDetails);
            }
            if ((this.onEndGetTimeLineBookmarksDetailsDelegate == null)) {
                this.onEndGetTimeLineBookmarksDetailsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetTimeLineBookmarksDetails);
            }
            if ((this.onGetTimeLineBookmarksDetailsCompletedDelegate == null)) {
                this.onGetTimeLineBookmarksDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeLineBookmarksDetailsCompleted);
            }
            // Arguments travel positionally in parameter order (token, fromDate, toDate), and the
            // begin delegate receives this same array as its inValues. The two DateTime values are
            // boxed into the array.
            base.InvokeAsync(this.onBeginGetTimeLineBookmarksDetailsDelegate, new object[] {
                        token,
                        fromDate,
                        toDate}, this.onEndGetTimeLineBookmarksDetailsDelegate, this.onGetTimeLineBookmarksDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies and returns the bookmark list. A
        /// service fault or communication failure surfaces as an exception thrown from the channel
        /// call.
        /// </summary>
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ActivityElementBookmark> GetTimeLineBookmarks(string token) {
            return base.Channel.GetTimeLineBookmarks(token);
        }
        
        /// <summary>
        /// IAsyncResult form for callers that manage completion themselves. The attribute hides it
        /// from IntelliSense under default editor settings. Each call is paired with
        /// EndGetTimeLineBookmarks on the returned result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeLineBookmarks(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeLineBookmarks(token, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginGetTimeLineBookmarks. It waits if the call is
        /// still running and rethrows any fault raised by the service call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ActivityElementBookmark> EndGetTimeLineBookmarks(System.IAsyncResult result) {
            return base.Channel.EndGetTimeLineBookmarks(result);
        }
        
        /// <summary>
        /// Begin step for InvokeAsync. inValues is the array built in GetTimeLineBookmarksAsync, so
        /// index 0 holds the token. A value of another type at that index would throw
        /// InvalidCastException before any request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeLineBookmarks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetTimeLineBookmarks(token, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the list as the single element of the result array. A null list from the channel
        /// is passed through unchanged as element 0.
        /// </summary>
        private object[] OnEndGetTimeLineBookmarks(System.IAsyncResult result) {
            System.Collections.Generic.List<ActivityElementBookmark> retVal = this.EndGetTimeLineBookmarks(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTimeLineBookmarksCompleted on the context captured by
        /// GetTimeLineBookmarksAsync. When Error is set, Results is null and the typed arguments
        /// carry no usable list.
        /// </summary>
        private void OnGetTimeLineBookmarksCompleted(object state) {
            if ((this.GetTimeLineBookmarksCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeLineBookmarksCompleted(this, new GetTimeLineBookmarksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that leaves UserState null in the completion arguments.
        /// </summary>
        public void GetTimeLineBookmarksAsync(string token) {
            this.GetTimeLineBookmarksAsync(token, null);
        }
        
        /// <summary>
        /// Non-blocking; the bookmark list reaches callers only through the
        /// GetTimeLineBookmarksCompleted event. The delegate fields below are filled on the first
        /// call and reused afterwards.
        /// </summary>
        public void GetTimeLineBookmarksAsync(string token, object userState) {
            if ((this.onBeginGetTimeLineBookmarksDelegate == null)) {
                this.onBeginGetTimeLineBookmarksDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetTimeLineBookmarks);
            }
            if ((this.onEndGetTimeLineBookmarksDelegate == null)) {
                this.onEndGetTimeLineBookmarksDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetTimeLineBookmarks);
            }
            if ((this.onGetTimeLineBookmarksCompletedDelegate == null)) {
                this.onGetTimeLineBookmarksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeLineBookmarksCompleted);
            }
            // The single-element array puts token at index 0, which is the position
            // OnBeginGetTimeLineBookmarks reads.
            base.InvokeAsync(this.onBeginGetTimeLineBookmarksDelegate, new object[] {
                        token}, this.onEndGetTimeLineBookmarksDelegate, this.onGetTimeLineBookmarksCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches one ticket by numeric id for the session given by token, waiting on the calling
        /// thread for the reply.
        /// </summary>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketDetail GetTicketDetail(string token, long ticketId) {
            return base.Channel.GetTicketDetail(token, ticketId);
        }
        
        /// <summary>
        /// Starts GetTicketDetail without blocking. The returned IAsyncResult is what
        /// EndGetTicketDetail expects, and asyncState comes back through it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTicketDetail(string token, long ticketId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTicketDetail(token, ticketId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginGetTicketDetail and returns the ticket; any fault
        /// from the service call is rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketDetail EndGetTicketDetail(System.IAsyncResult result) {
            return base.Channel.EndGetTicketDetail(result);
        }
        
        private System.IAsyncResult OnBeginGetTicketDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // inValues[1] was boxed from the long parameter of GetTicketDetailAsync, so unboxing
            // with (long) succeeds. Unboxing requires the exact boxed type, so a boxed int at this
            // index would throw InvalidCastException.
            long ticketId = ((long)(inValues[1]));
            return this.BeginGetTicketDetail(token, ticketId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the TicketDetail at index 0 of the result array, the only element InvokeAsync
        /// forwards as Results.
        /// </summary>
        private object[] OnEndGetTicketDetail(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketDetail retVal = this.EndGetTicketDetail(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Copies the completion outcome into GetTicketDetailCompletedEventArgs; if no handler is
        /// attached, the reply is dropped.
        /// </summary>
        private void OnGetTicketDetailCompleted(object state) {
            if ((this.GetTicketDetailCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTicketDetailCompleted(this, new GetTicketDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTicketDetailAsync(string token, long ticketId) {
            this.GetTicketDetailAsync(token, ticketId, null);
        }
        
        /// <summary>
        /// Queues the ticket lookup without waiting, and the reply arrives through
        /// GetTicketDetailCompleted. userState is carried through unchanged so that parallel
        /// lookups of different tickets can be told apart.
        /// </summary>
        public void GetTicketDetailAsync(string token, long ticketId, object userState) {
            if ((this.onBeginGetTicketDetailDelegate == null)) {
                this.onBeginGetTicketDetailDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetTicketDetail);
            }
            if ((this.onEndGetTicketDetailDelegate == null)) {
                this.onEndGetTicketDetailDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetTicketDetail);
            }
            if ((this.onGetTicketDetailCompletedDelegate == null)) {
                this.onGetTicketDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTicketDetailCompleted);
            }
            // Order token, ticketId matches the indexes 0 and 1 read in OnBeginGetTicketDetail,
            // and ticketId is boxed as a long.
            base.InvokeAsync(this.onBeginGetTicketDetailDelegate, new object[] {
                        token,
                        ticketId}, this.onEndGetTicketDetailDelegate, this.onGetTicketDetailCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Posts reply text to a ticket and returns a nullable long. The result type allows null,
        /// so callers test HasValue before using the value.
        /// </summary>
        public System.Nullable<long> AddTicketReply(string token, long ticketId, string text) {
            return base.Channel.AddTicketReply(token, ticketId, text);
        }
        
        /// <summary>
        /// Begin half of AddTicketReply. The reply text is sent with the request started here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddTicketReply(string token, long ticketId, string text, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTicketReply(token, ticketId, text, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same nullable value as AddTicketReply, or rethrows the fault raised by the
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<long> EndAddTicketReply(System.IAsyncResult result) {
            return base.Channel.EndAddTicketReply(result);
        }
        
        /// <summary>
        /// Unpacks token, ticketId and text from indexes 0, 1 and 2, the order AddTicketReplyAsync
        /// stores them in. The two strings would both cast without error if swapped, so the order
        /// has to stay aligned on both sides.
        /// </summary>
        private System.IAsyncResult OnBeginAddTicketReply(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            long ticketId = ((long)(inValues[1]));
            string text = ((string)(inValues[2]));
            return this.BeginAddTicketReply(token, ticketId, text, callback, asyncState);
        }
        
        /// <summary>
        /// A Nullable&lt;long&gt; with no value boxes to a null reference, so element 0 is null
        /// when the reply carries no value. A value such as 42 boxes as a plain long.
        /// </summary>
        private object[] OnEndAddTicketReply(System.IAsyncResult result) {
            System.Nullable<long> retVal = this.EndAddTicketReply(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddTicketReplyCompleted with the boxed nullable result, or with Error set if the
        /// call failed.
        /// </summary>
        private void OnAddTicketReplyCompleted(object state) {
            if ((this.AddTicketReplyCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.AddTicketReplyCompleted(this, new AddTicketReplyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddTicketReplyAsync(string token, long ticketId, string text) {
            this.AddTicketReplyAsync(token, ticketId, text, null);
        }
        
        /// <summary>
        /// Starts adding the reply without blocking. Its outcome, including any failure, is
        /// reported only through AddTicketReplyCompleted.
        /// </summary>
        public void AddTicketReplyAsync(string token, long ticketId, string text, object userState) {
            if ((this.onBeginAddTicketReplyDelegate == null)) {
                this.onBeginAddTicketReplyDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAddTicketReply);
            }
            if ((this.onEndAddTicketReplyDelegate == null)) {
                this.onEndAddTicketReplyDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAddTicketReply);
            }
            if ((this.onAddTicketReplyCompletedDelegate == null)) {
                this.onAddTicketReplyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTicketReplyCompleted);
            }
            // Argument order token, ticketId, text must stay aligned with OnBeginAddTicketReply,
            // which reads them by position.
            base.InvokeAsync(this.onBeginAddTicketReplyDelegate, new object[] {
                        token,
                        ticketId,
                        text}, this.onEndAddTicketReplyDelegate, this.onAddTicketReplyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends every ticket field in one request and returns a nullable long. areaId may be null,
        /// while priority always carries a value because it is a plain long.
        /// </summary>
        public System.Nullable<long> AddTicket(string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description) {
            return base.Channel.AddTicket(token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description);
        }
        
        /// <summary>
        /// Begin half of AddTicket, taking the same ten fields followed by the callback and
        /// asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddTicket(string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTicket(token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description, callback, asyncState);
        }
        
        /// <summary>
        /// Completes AddTicket and returns its nullable result, rethrowing any fault from the
        /// service call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<long> EndAddTicket(System.IAsyncResult result) {
            return base.Channel.EndAddTicket(result);
        }
        
        /// <summary>
        /// Reads the ten values in the order AddTicketAsync stored them: token 0, subject 1, areaId
        /// 2, priority 3, reason 4, version 5, subVersion 6, operatingSystem 7, browser 8,
        /// description 9. Every string cast succeeds whatever string sits at an index, so
        /// misaligned lists would swap fields silently rather than fail.
        /// </summary>
        private System.IAsyncResult OnBeginAddTicket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string subject = ((string)(inValues[1]));
            // A null areaId was boxed as a null reference, and casting null to Nullable<long>
            // gives a value with HasValue false. A set value such as 7 was boxed as long and
            // unboxes back to 7.
            System.Nullable<long> areaId = ((System.Nullable<long>)(inValues[2]));
            // priority was boxed from the long parameter of AddTicketAsync, so this unbox to long
            // matches the stored type.
            long priority = ((long)(inValues[3]));
            string reason = ((string)(inValues[4]));
            string version = ((string)(inValues[5]));
            string subVersion = ((string)(inValues[6]));
            string operatingSystem = ((string)(inValues[7]));
            string browser = ((string)(inValues[8]));
            string description = ((string)(inValues[9]));
            return this.BeginAddTicket(token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the nullable result as element 0; when the service returns no value, that element
        /// is null.
        /// </summary>
        private object[] OnEndAddTicket(System.IAsyncResult result) {
            System.Nullable<long> retVal = this.EndAddTicket(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome of AddTicket to AddTicketCompleted subscribers on the captured
        /// synchronization context.
        /// </summary>
        private void OnAddTicketCompleted(object state) {
            if ((this.AddTicketCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.AddTicketCompleted(this, new AddTicketCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state; it forwards all ten fields and passes null as userState.
        /// </summary>
        public void AddTicketAsync(string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description) {
            this.AddTicketAsync(token, subject, areaId, priority, reason, version, subVersion, operatingSystem, browser, description, null);
        }
        
        /// <summary>
        /// Queues the ticket creation and returns immediately. The three delegate fields are
        /// created only on the first call and then shared by every later AddTicketAsync call on
        /// this instance.
        /// </summary>
        public void AddTicketAsync(string token, string subject, System.Nullable<long> areaId, long priority, string reason, string version, string subVersion, string operatingSystem, string browser, string description, object userState) {
            if ((this.onBeginAddTicketDelegate == null)) {
                this.onBeginAddTicketDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginAddTicket);
            }
            if ((this.onEndAddTicketDelegate == null)) {
                this.onEndAddTicketDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndAddTicket);
            }
            if ((this.onAddTicketCompletedDelegate == null)) {
                this.onAddTicketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTicketCompleted);
            }
            // This list defines the positions that OnBeginAddTicket reads, so adding, removing or
            // reordering a parameter needs the same change there.
            base.InvokeAsync(this.onBeginAddTicketDelegate, new object[] {
                        token,
                        subject,
                        areaId,
                        priority,
                        reason,
                        version,
                        subVersion,
                        operatingSystem,
                        browser,
                        description}, this.onEndAddTicketDelegate, this.onAddTicketCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the ticket base fields for the session given by token, blocking until the reply
        /// arrives.
        /// </summary>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketBaseFields GetTicketBaseFields(string token) {
            return base.Channel.GetTicketBaseFields(token);
        }
        
        /// <summary>
        /// Begin half of GetTicketBaseFields; pair each call with EndGetTicketBaseFields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTicketBaseFields(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTicketBaseFields(token, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the TicketBaseFields, or rethrows a fault from the
        /// service call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketBaseFields EndGetTicketBaseFields(System.IAsyncResult result) {
            return base.Channel.EndGetTicketBaseFields(result);
        }
        
        /// <summary>
        /// Only index 0 is used, holding the token from GetTicketBaseFieldsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTicketBaseFields(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetTicketBaseFields(token, callback, asyncState);
        }
        
        /// <summary>
        /// Result array with the TicketBaseFields as its only element.
        /// </summary>
        private object[] OnEndGetTicketBaseFields(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.TicketBaseFields retVal = this.EndGetTicketBaseFields(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetTicketBaseFieldsCompleted on the context captured when the call began.
        /// </summary>
        private void OnGetTicketBaseFieldsCompleted(object state) {
            if ((this.GetTicketBaseFieldsCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTicketBaseFieldsCompleted(this, new GetTicketBaseFieldsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTicketBaseFieldsAsync(string token) {
            this.GetTicketBaseFieldsAsync(token, null);
        }
        
        /// <summary>
        /// Non-blocking lookup whose result arrives through GetTicketBaseFieldsCompleted, with
        /// userState echoed back as UserState.
        /// </summary>
        public void GetTicketBaseFieldsAsync(string token, object userState) {
            if ((this.onBeginGetTicketBaseFieldsDelegate == null)) {
                this.onBeginGetTicketBaseFieldsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetTicketBaseFields);
            }
            if ((this.onEndGetTicketBaseFieldsDelegate == null)) {
                this.onEndGetTicketBaseFieldsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetTicketBaseFields);
            }
            if ((this.onGetTicketBaseFieldsCompletedDelegate == null)) {
                this.onGetTicketBaseFieldsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTicketBaseFieldsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTicketBaseFieldsDelegate, new object[] {
                        token}, this.onEndGetTicketBaseFieldsDelegate, this.onGetTicketBaseFieldsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes an area id and no session token, unlike the ticket operations, and returns a list
        /// of version strings.
        /// </summary>
        public System.Collections.Generic.List<string> GetSoftwareMainVersions(long areaId) {
            return base.Channel.GetSoftwareMainVersions(areaId);
        }
        
        /// <summary>
        /// Begin half of GetSoftwareMainVersions; the area id is boxed nowhere on this path because
        /// it goes straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSoftwareMainVersions(long areaId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSoftwareMainVersions(areaId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetSoftwareMainVersions(System.IAsyncResult result) {
            return base.Channel.EndGetSoftwareMainVersions(result);
        }
        
        /// <summary>
        /// areaId was boxed from a long in GetSoftwareMainVersionsAsync, so the unbox to long
        /// matches.
        /// </summary>
        private System.IAsyncResult OnBeginGetSoftwareMainVersions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long areaId = ((long)(inValues[0]));
            return this.BeginGetSoftwareMainVersions(areaId, callback, asyncState);
        }
        
        /// <summary>
        /// The version list becomes element 0 of the result array passed to the completion
        /// arguments.
        /// </summary>
        private object[] OnEndGetSoftwareMainVersions(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetSoftwareMainVersions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the version list, or the error, to GetSoftwareMainVersionsCompleted
        /// subscribers.
        /// </summary>
        private void OnGetSoftwareMainVersionsCompleted(object state) {
            if ((this.GetSoftwareMainVersionsCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSoftwareMainVersionsCompleted(this, new GetSoftwareMainVersionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSoftwareMainVersionsAsync(long areaId) {
            this.GetSoftwareMainVersionsAsync(areaId, null);
        }
        
        /// <summary>
        /// Starts the version query without waiting for the reply; the delegates are cached on
        /// first use.
        /// </summary>
        public void GetSoftwareMainVersionsAsync(long areaId, object userState) {
            if ((this.onBeginGetSoftwareMainVersionsDelegate == null)) {
                this.onBeginGetSoftwareMainVersionsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetSoftwareMainVersions);
            }
            if ((this.onEndGetSoftwareMainVersionsDelegate == null)) {
                this.onEndGetSoftwareMainVersionsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetSoftwareMainVersions);
            }
            if ((this.onGetSoftwareMainVersionsCompletedDelegate == null)) {
                this.onGetSoftwareMainVersionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSoftwareMainVersionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSoftwareMainVersionsDelegate, new object[] {
                        areaId}, this.onEndGetSoftwareMainVersionsDelegate, this.onGetSoftwareMainVersionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks for sub-version strings for an area id together with a version string.
        /// </summary>
        public System.Collections.Generic.List<string> GetSoftwareSubVersions(long areaId, string version) {
            return base.Channel.GetSoftwareSubVersions(areaId, version);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSoftwareSubVersions(long areaId, string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSoftwareSubVersions(areaId, version, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndGetSoftwareSubVersions(System.IAsyncResult result) {
            return base.Channel.EndGetSoftwareSubVersions(result);
        }
        
        /// <summary>
        /// Reads areaId as long from index 0 and version as string from index 1, matching
        /// GetSoftwareSubVersionsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSoftwareSubVersions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long areaId = ((long)(inValues[0]));
            string version = ((string)(inValues[1]));
            return this.BeginGetSoftwareSubVersions(areaId, version, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the sub-version list as the single element of the result array.
        /// </summary>
        private object[] OnEndGetSoftwareSubVersions(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndGetSoftwareSubVersions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSoftwareSubVersionsCompleted, carrying the list in Results or the failure in
        /// Error.
        /// </summary>
        private void OnGetSoftwareSubVersionsCompleted(object state) {
            if ((this.GetSoftwareSubVersionsCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSoftwareSubVersionsCompleted(this, new GetSoftwareSubVersionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSoftwareSubVersionsAsync(long areaId, string version) {
            this.GetSoftwareSubVersionsAsync(areaId, version, null);
        }
        
        /// <summary>
        /// Non-blocking form whose result is delivered only through
        /// GetSoftwareSubVersionsCompleted.
        /// </summary>
        public void GetSoftwareSubVersionsAsync(long areaId, string version, object userState) {
            if ((this.onBeginGetSoftwareSubVersionsDelegate == null)) {
                this.onBeginGetSoftwareSubVersionsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetSoftwareSubVersions);
            }
            if ((this.onEndGetSoftwareSubVersionsDelegate == null)) {
                this.onEndGetSoftwareSubVersionsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetSoftwareSubVersions);
            }
            if ((this.onGetSoftwareSubVersionsCompletedDelegate == null)) {
                this.onGetSoftwareSubVersionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSoftwareSubVersionsCompleted);
            }
            // Positions 0 and 1 hold areaId and version, in that order.
            base.InvokeAsync(this.onBeginGetSoftwareSubVersionsDelegate, new object[] {
                        areaId,
                        version}, this.onEndGetSoftwareSubVersionsDelegate, this.onGetSoftwareSubVersionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Looks up avatar information by account id alone; no session token is sent.
        /// </summary>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarInfoBase GetAvatarInfo(long accountId) {
            return base.Channel.GetAvatarInfo(accountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvatarInfo(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvatarInfo(accountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarInfoBase EndGetAvatarInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAvatarInfo(result);
        }
        
        /// <summary>
        /// Index 0 holds the account id, boxed as long by GetAvatarInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAvatarInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            return this.BeginGetAvatarInfo(accountId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AvatarInfoBase as element 0 of the result array.
        /// </summary>
        private object[] OnEndGetAvatarInfo(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarInfoBase retVal = this.EndGetAvatarInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAvatarInfoCompleted with the typed avatar result or the error.
        /// </summary>
        private void OnGetAvatarInfoCompleted(object state) {
            if ((this.GetAvatarInfoCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvatarInfoCompleted(this, new GetAvatarInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAvatarInfoAsync(long accountId) {
            this.GetAvatarInfoAsync(accountId, null);
        }
        
        /// <summary>
        /// Starts the lookup and returns at once; the three delegates are created on first use and
        /// reused.
        /// </summary>
        public void GetAvatarInfoAsync(long accountId, object userState) {
            if ((this.onBeginGetAvatarInfoDelegate == null)) {
                this.onBeginGetAvatarInfoDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetAvatarInfo);
            }
            if ((this.onEndGetAvatarInfoDelegate == null)) {
                this.onEndGetAvatarInfoDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetAvatarInfo);
            }
            if ((this.onGetAvatarInfoCompletedDelegate == null)) {
                this.onGetAvatarInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvatarInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAvatarInfoDelegate, new object[] {
                        accountId}, this.onEndGetAvatarInfoDelegate, this.onGetAvatarInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests avatar data for an account at the given width and height, passed unchanged as
        /// ints.
        /// </summary>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarDetailBase GetAvatar(long accountId, int width, int height) {
            return base.Channel.GetAvatar(accountId, width, height);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvatar(long accountId, int width, int height, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvatar(accountId, width, height, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarDetailBase EndGetAvatar(System.IAsyncResult result) {
            return base.Channel.EndGetAvatar(result);
        }
        
        /// <summary>
        /// accountId is unboxed as long from index 0, while width and height are boxed ints at
        /// indexes 1 and 2.
        /// </summary>
        private System.IAsyncResult OnBeginGetAvatar(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            // Unboxing to int succeeds because GetAvatarAsync boxes its int parameters; a long
            // stored here would throw InvalidCastException.
            int width = ((int)(inValues[1]));
            int height = ((int)(inValues[2]));
            return this.BeginGetAvatar(accountId, width, height, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the AvatarDetailBase as the only element of the result array.
        /// </summary>
        private object[] OnEndGetAvatar(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarDetailBase retVal = this.EndGetAvatar(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAvatarCompleted on the context captured by GetAvatarAsync.
        /// </summary>
        private void OnGetAvatarCompleted(object state) {
            if ((this.GetAvatarCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvatarCompleted(this, new GetAvatarCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAvatarAsync(long accountId, int width, int height) {
            this.GetAvatarAsync(accountId, width, height, null);
        }
        
        /// <summary>
        /// Non-blocking avatar request; userState lets handlers match replies when several sizes
        /// are requested at once.
        /// </summary>
        public void GetAvatarAsync(long accountId, int width, int height, object userState) {
            if ((this.onBeginGetAvatarDelegate == null)) {
                this.onBeginGetAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetAvatar);
            }
            if ((this.onEndGetAvatarDelegate == null)) {
                this.onEndGetAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetAvatar);
            }
            if ((this.onGetAvatarCompletedDelegate == null)) {
                this.onGetAvatarCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvatarCompleted);
            }
            // Order accountId, width, height must stay aligned with the indexes read in
            // OnBeginGetAvatar.
            base.InvokeAsync(this.onBeginGetAvatarDelegate, new object[] {
                        accountId,
                        width,
                        height}, this.onEndGetAvatarDelegate, this.onGetAvatarCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Uploads image bytes with a file name for the session given by token and returns a
        /// nullable int that callers check with HasValue.
        /// </summary>
        public System.Nullable<int> SetContactAvatar(string token, byte[] image, string fileName) {
            return base.Channel.SetContactAvatar(token, image, fileName);
        }
        
        /// <summary>
        /// Begin half of SetContactAvatar; the whole image array is passed to the channel in one
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetContactAvatar(string token, byte[] image, string fileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetContactAvatar(token, image, fileName, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the upload and returns the nullable int, or rethrows the service fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<int> EndSetContactAvatar(System.IAsyncResult result) {
            return base.Channel.EndSetContactAvatar(result);
        }
        
        /// <summary>
        /// Unpacks token, image and fileName from indexes 0, 1 and 2, in the order
        /// SetContactAvatarAsync stored them.
        /// </summary>
        private System.IAsyncResult OnBeginSetContactAvatar(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // The byte array reference is passed through unchanged, so changing its contents
            // before the request is serialized would affect what gets sent.
            byte[] image = ((byte[])(inValues[1]));
            string fileName = ((string)(inValues[2]));
            return this.BeginSetContactAvatar(token, image, fileName, callback, asyncState);
        }
        
        /// <summary>
        /// A result with no value boxes to null as element 0; a value such as 3 boxes as int.
        /// </summary>
        private object[] OnEndSetContactAvatar(System.IAsyncResult result) {
            System.Nullable<int> retVal = this.EndSetContactAvatar(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetContactAvatarCompleted with the boxed result or the upload error.
        /// </summary>
        private void OnSetContactAvatarCompleted(object state) {
            if ((this.SetContactAvatarCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e =
                    ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.SetContactAvatarCompleted(this, new SetContactAvatarCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetContactAvatarAsync(string token, byte[] image, string fileName) {
            this.SetContactAvatarAsync(token, image, fileName, null);
        }
        
        /// <summary>
        /// Queues the upload and returns without waiting; the outcome arrives only through
        /// SetContactAvatarCompleted.
        /// </summary>
        public void SetContactAvatarAsync(string token, byte[] image, string fileName, object userState) {
            if ((this.onBeginSetContactAvatarDelegate == null)) {
                this.onBeginSetContactAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginSetContactAvatar);
            }
            if ((this.onEndSetContactAvatarDelegate == null)) {
                this.onEndSetContactAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndSetContactAvatar);
            }
            if ((this.onSetContactAvatarCompletedDelegate == null)) {
                this.onSetContactAvatarCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetContactAvatarCompleted);
            }
            base.InvokeAsync(this.onBeginSetContactAvatarDelegate, new object[] {
                        token,
                        image,
                        fileName}, this.onEndSetContactAvatarDelegate, this.onSetContactAvatarCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service confirms the removal and returns nothing; failures surface as
        /// exceptions.
        /// </summary>
        public void RemoveContactAvatar(string token) {
            base.Channel.RemoveContactAvatar(token);
        }
        
        /// <summary>
        /// Begin half of RemoveContactAvatar; EndRemoveContactAvatar must be called with the
        /// returned result to observe failures.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveContactAvatar(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveContactAvatar(token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing on success, but rethrows any fault from the call started by
        /// BeginRemoveContactAvatar.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveContactAvatar(System.IAsyncResult result) {
            base.Channel.EndRemoveContactAvatar(result);
        }
    }
}
