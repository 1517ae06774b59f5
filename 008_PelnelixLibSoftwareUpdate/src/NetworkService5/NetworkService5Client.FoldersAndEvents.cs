/*
 * Wraps remote operations on contact avatars, customer folders and events as client methods that
 * forward to the WCF channel held by ClientBase. An operation can be called as a blocking method,
 * as a Begin/End pair, or as an event-based XxxAsync method. The event-based form packs its
 * arguments into an object array and gives ClientBase.InvokeAsync three cached delegates.
 * InvokeAsync calls OnBeginXxx to unpack the array and start the call, then OnEndXxx to finish it
 * and wrap the result in an array. It then posts OnXxxCompleted, which raises the matching
 * Completed event. Slot order in the packed array is a contract between XxxAsync and OnBeginXxx.
 */
namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5 {
    
    
    /// <remarks/>
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<INetworkService5>, INetworkService5 {
        /// <summary>
        /// Begin-step callback for the event-based avatar removal. ClientBase.InvokeAsync passes in
        /// the array built by RemoveContactAvatarAsync and its own callback and state. This method
        /// unpacks the token and starts the call through BeginRemoveContactAvatar. It must pass the
        /// callback and state through unchanged, because InvokeAsync relies on them to run the end
        /// step later.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveContactAvatar(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Slot 0 holds the token packed by RemoveContactAvatarAsync. A null token passes the
            // reference cast and goes out as null. A value of any other type in that slot throws
            // InvalidCastException before a request is sent.
            string token = ((string)(inValues[0]));
            return this.BeginRemoveContactAvatar(token, callback, asyncState);
        }

        /// <summary>
        /// End-step callback, called by ClientBase once the call finishes. A fault or communication
        /// error raised by EndRemoveContactAvatar is caught by ClientBase and reported later as the
        /// Error of the completion args, not thrown to the original caller.
        /// </summary>
        private object[] OnEndRemoveContactAvatar(System.IAsyncResult result) {
            this.EndRemoveContactAvatar(result);
            // The operation has no return value, so no result array is built. The completion
            // handler only reads Error, Cancelled and UserState.
            return null;
        }

        /// <summary>
        /// Completion callback. ClientBase posts it through the synchronization context that was
        /// current when InvokeAsync was called. In a UI application the event is therefore raised
        /// on the thread that started the call, and handlers may touch controls.
        /// </summary>
        private void OnRemoveContactAvatarCompleted(object state) {
            // With no subscribers the completion is dropped. That includes any error, because the
            // error travels only in the event args.
            if ((this.RemoveContactAvatarCompleted != null)) {
                // ClientBase hands over the outcome as InvokeAsyncCompletedEventArgs. The cast
                // recovers it so the fields can be copied into the public args type.
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // The result-less AsyncCompletedEventArgs is enough here, since there is nothing
                // to read from Results. Handlers should check e.Error before treating the avatar
                // as removed.
                this.RemoveContactAvatarCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RemoveContactAvatarAsync(string token) {
            // Passes a null user state. If several removals are in flight at once, handlers cannot
            // tell which completion belongs to which call.
            this.RemoveContactAvatarAsync(token, null);
        }
        
        /// <remarks/>
        public void RemoveContactAvatarAsync(string token, object userState) {
            // Each of the three delegates is created on first use and kept in a field, so repeated
            // calls reuse the same instances instead of allocating new delegates every time.
            if ((this.onBeginRemoveContactAvatarDelegate == null)) {
                this.onBeginRemoveContactAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginRemoveContactAvatar);
            }
            if ((this.onEndRemoveContactAvatarDelegate == null)) {
                this.onEndRemoveContactAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndRemoveContactAvatar);
            }
            if ((this.onRemoveContactAvatarCompletedDelegate == null)) {
                // The completion is wrapped as a SendOrPostCallback because that is the delegate
                // shape a synchronization context posts.
                this.onRemoveContactAvatarCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveContactAvatarCompleted);
            }
            // The single-slot array is read back by index in OnBeginRemoveContactAvatar, so adding
            // a parameter means changing both places. userState is returned untouched as
            // e.UserState.
            base.InvokeAsync(this.onBeginRemoveContactAvatarDelegate, new object[] {
                        token}, this.onEndRemoveContactAvatarDelegate, this.onRemoveContactAvatarCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarInfoBase GetContactAvatarInfo(long contactId) {
            // Blocking form: waits for the service and returns its AvatarInfoBase. Service faults
            // and connection failures surface here as exceptions.
            return base.Channel.GetContactAvatarInfo(contactId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactAvatarInfo(long contactId, System.AsyncCallback callback, object asyncState) {
            // Starts the lookup without blocking. The returned IAsyncResult must later be given to
            // EndGetContactAvatarInfo, either by the supplied callback or by the caller.
            return base.Channel.BeginGetContactAvatarInfo(contactId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarInfoBase EndGetContactAvatarInfo(System.IAsyncResult result) {
            // Blocks until the matching Begin call has finished and returns its result. Errors
            // from the service are thrown here, not from the Begin call.
            return base.Channel.EndGetContactAvatarInfo(result);
        }
        
        /// <summary>
        /// Unpacks the argument array built by GetContactAvatarInfoAsync and starts the
        /// asynchronous lookup with the callback and state ClientBase provides.
        /// </summary>
        private System.IAsyncResult OnBeginGetContactAvatarInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // This is an unboxing cast, so slot 0 must hold a boxed long exactly.
            // GetContactAvatarInfoAsync(42) packs a boxed long 42 and the cast succeeds; a boxed
            // int 42 in the same slot would throw InvalidCastException.
            long contactId = ((long)(inValues[0]));
            return this.BeginGetContactAvatarInfo(contactId, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the lookup. Any exception thrown by EndGetContactAvatarInfo is captured by
        /// ClientBase and appears as e.Error instead of a result.
        /// </summary>
        private object[] OnEndGetContactAvatarInfo(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarInfoBase retVal = this.EndGetContactAvatarInfo(result);
            // The AvatarInfoBase goes into slot 0 of the result array. ClientBase hands this array
            // on as e.Results, where GetContactAvatarInfoCompletedEventArgs receives it.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the caller's synchronization context once the lookup ends, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnGetContactAvatarInfoCompleted(object state) {
            if ((this.GetContactAvatarInfoCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is passed whole to the typed args. When e.Error is set, the handler
                // should not rely on a result being present.
                this.GetContactAvatarInfoCompleted(this, new GetContactAvatarInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetContactAvatarInfoAsync(long contactId) {
            // Shorthand with a null user state, for callers that never run more than one lookup at
            // a time.
            this.GetContactAvatarInfoAsync(contactId, null);
        }
        
        /// <remarks/>
        public void GetContactAvatarInfoAsync(long contactId, object userState) {
            // Delegates are cached after the first call, so the allocation happens only once per
            // client instance.
            if ((this.onBeginGetContactAvatarInfoDelegate == null)) {
                this.onBeginGetContactAvatarInfoDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetContactAvatarInfo);
            }
            if ((this.onEndGetContactAvatarInfoDelegate == null)) {
                this.onEndGetContactAvatarInfoDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetContactAvatarInfo);
            }
            if ((this.onGetContactAvatarInfoCompletedDelegate == null)) {
                this.onGetContactAvatarInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactAvatarInfoCompleted);
            }
            // The long contactId is boxed into slot 0 here and unboxed as long in
            // OnBeginGetContactAvatarInfo. Changing the parameter type in one place but not the
            // other breaks the unboxing.
            base.InvokeAsync(this.onBeginGetContactAvatarInfoDelegate, new object[] {
                        contactId}, this.onEndGetContactAvatarInfoDelegate, this.onGetContactAvatarInfoCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarDetailBase GetContactAvatar(long contactId, int width, int height) {
            // Forwards width and height unchanged. Nothing here checks their range, so zero or
            // negative sizes reach the service as given.
            return base.Channel.GetContactAvatar(contactId, width, height);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetContactAvatar(long contactId, int width, int height, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the avatar fetch. The result is collected by passing the
            // returned IAsyncResult to EndGetContactAvatar.
            return base.Channel.BeginGetContactAvatar(contactId, width, height, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarDetailBase EndGetContactAvatar(System.IAsyncResult result) {
            // Returns the AvatarDetailBase for the matching Begin call, or throws the error the
            // call produced.
            return base.Channel.EndGetContactAvatar(result);
        }
        
        /// <summary>
        /// Unpacks the three packed arguments and starts the fetch for the event-based path.
        /// </summary>
        private System.IAsyncResult OnBeginGetContactAvatar(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Worked example: GetContactAvatarAsync(42, 64, 48) packs { 42L, 64, 48 }. Slot 0
            // unboxes as the long id 42, slot 1 as width 64 and slot 2 as height 48.
            long contactId = ((long)(inValues[0]));
            int width = ((int)(inValues[1]));
            // Width and height are both ints, so if the order were swapped in either the packing
            // array or here, the casts would still succeed and the service would silently receive
            // the sizes transposed.
            int height = ((int)(inValues[2]));
            return this.BeginGetContactAvatar(contactId, width, height, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the fetch. Exceptions are left for ClientBase to catch and report as e.Error.
        /// </summary>
        private object[] OnEndGetContactAvatar(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.AvatarDetailBase retVal = this.EndGetContactAvatar(result);
            // One-element array; GetContactAvatarCompletedEventArgs reads the AvatarDetailBase
            // from this slot through e.Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the captured synchronization context after the fetch ends, with the outcome
        /// in state.
        /// </summary>
        private void OnGetContactAvatarCompleted(object state) {
            if ((this.GetContactAvatarCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Copies results, error, cancellation flag and the caller's user state into the
                // typed args for GetContactAvatarCompleted subscribers.
                this.GetContactAvatarCompleted(this, new GetContactAvatarCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetContactAvatarAsync(long contactId, int width, int height) {
            // Null user state variant; completions of overlapping fetches cannot be matched to
            // their calls by UserState.
            this.GetContactAvatarAsync(contactId, width, height, null);
        }
        
        /// <remarks/>
        public void GetContactAvatarAsync(long contactId, int width, int height, object userState) {
            // Same lazy creation and reuse of the three delegates as the other event-based
            // methods.
            if ((this.onBeginGetContactAvatarDelegate == null)) {
                this.onBeginGetContactAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetContactAvatar);
            }
            if ((this.onEndGetContactAvatarDelegate == null)) {
                this.onEndGetContactAvatarDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetContactAvatar);
            }
            if ((this.onGetContactAvatarCompletedDelegate == null)) {
                this.onGetContactAvatarCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContactAvatarCompleted);
            }
            // Packing order is id, width, height, and OnBeginGetContactAvatar reads the same three
            // slots in that order.
            base.InvokeAsync(this.onBeginGetContactAvatarDelegate, new object[] {
                        contactId,
                        width,
                        height}, this.onEndGetContactAvatarDelegate, this.onGetContactAvatarCompletedDelegate, userState);
        }

        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent GetCustomerDirectoryContent(string token, string relPath, long impersonatedCustomerId) {
            // Path and customer id are sent exactly as given. This client neither normalizes
            // relPath nor checks any argument for null.
            return base.Channel.GetCustomerDirectoryContent(token, relPath, impersonatedCustomerId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCustomerDirectoryContent(string token, string relPath, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState) {
            // Starts the directory listing asynchronously. The caller or callback must pass the
            // IAsyncResult to EndGetCustomerDirectoryContent.
            return base.Channel.BeginGetCustomerDirectoryContent(token, relPath, impersonatedCustomerId, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent EndGetCustomerDirectoryContent(System.IAsyncResult result) {
            // Returns the SharedFolderContent from the matching Begin call, or throws the error
            // that ended it.
            return base.Channel.EndGetCustomerDirectoryContent(result);
        }
        
        /// <summary>
        /// Begin-step callback for the event-based listing: unpacks three slots and starts the
        /// channel call.
        /// </summary>
        private System.IAsyncResult OnBeginGetCustomerDirectoryContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // Slots 0 and 1 both hold strings. If token and relPath were exchanged in the packing
            // array, the casts would still succeed and the values would reach the service in the
            // wrong roles.
            string relPath = ((string)(inValues[1]));
            // Slot 2 must be a boxed long; the packing array boxes the long parameter, so an int
            // literal passed by the caller is already widened before boxing.
            long impersonatedCustomerId = ((long)(inValues[2]));
            return this.BeginGetCustomerDirectoryContent(token, relPath, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <summary>
        /// Finishing the listing here lets ClientBase turn any thrown exception into e.Error for
        /// the completion event.
        /// </summary>
        private object[] OnEndGetCustomerDirectoryContent(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent retVal = this.EndGetCustomerDirectoryContent(result);
            // The listing is placed in slot 0, where GetCustomerDirectoryContentCompletedEventArgs
            // takes it from e.Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back to the caller's synchronization context when the listing call ends.
        /// </summary>
        private void OnGetCustomerDirectoryContentCompleted(object state) {
            if ((this.GetCustomerDirectoryContentCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers receive the listing together with error and cancellation state; with
                // an error set, no listing should be assumed.
                this.GetCustomerDirectoryContentCompleted(this, new GetCustomerDirectoryContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCustomerDirectoryContentAsync(string token, string relPath, long impersonatedCustomerId) {
            // Convenience overload with a null user state.
            this.GetCustomerDirectoryContentAsync(token, relPath, impersonatedCustomerId, null);
        }
        
        /// <remarks/>
        public void GetCustomerDirectoryContentAsync(string token, string relPath, long impersonatedCustomerId, object userState) {
            // The three delegates are created once and reused for every later listing request from
            // this client.
            if ((this.onBeginGetCustomerDirectoryContentDelegate == null)) {
                this.onBeginGetCustomerDirectoryContentDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetCustomerDirectoryContent);
            }
            if ((this.onEndGetCustomerDirectoryContentDelegate == null)) {
                this.onEndGetCustomerDirectoryContentDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetCustomerDirectoryContent);
            }
            if ((this.onGetCustomerDirectoryContentCompletedDelegate == null)) {
                this.onGetCustomerDirectoryContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomerDirectoryContentCompleted);
            }
            // Array order is token, relPath, impersonatedCustomerId, matching slots 0 to 2 read in
            // OnBeginGetCustomerDirectoryContent.
            base.InvokeAsync(this.onBeginGetCustomerDirectoryContentDelegate, new object[] {
                        token,
                        relPath,
                        impersonatedCustomerId}, this.onEndGetCustomerDirectoryContentDelegate, this.onGetCustomerDirectoryContentCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.MoveObjectsResult MoveCustomerObjects(string token, string sourceRelPath, string destinationRelPath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId) {
            // This wrapper passes the caller's own file and folder list objects to the channel
            // without copying them. The result type here is MoveObjectsResult, not the folder
            // content returned by the other folder operations.
            return base.Channel.MoveCustomerObjects(token, sourceRelPath, destinationRelPath, files, folders, impersonatedCustomerId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMoveCustomerObjects(string token, string sourceRelPath, string destinationRelPath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState) {
            // Starts the move without blocking. All six arguments go straight to the channel along
            // with the callback and state.
            return base.Channel.BeginMoveCustomerObjects(token, sourceRelPath, destinationRelPath, files, folders, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.MoveObjectsResult EndMoveCustomerObjects(System.IAsyncResult result) {
            // Returns the MoveObjectsResult for the matching Begin call, or throws its error.
            return base.Channel.EndMoveCustomerObjects(result);
        }
        
        /// <summary>
        /// Begin-step callback: unpacks the six packed arguments and starts the move.
        /// </summary>
        private System.IAsyncResult OnBeginMoveCustomerObjects(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string sourceRelPath = ((string)(inValues[1]));
            // Source and destination are both strings in adjacent slots. Exchanging them in the
            // packing array would not fail any cast and would reverse the move.
            string destinationRelPath = ((string)(inValues[2]));
            System.Collections.Generic.List<string> files = ((System.Collections.Generic.List<string>)(inValues[3]));
            // Each list comes out as the same List<string> instance the caller passed. A null list
            // stays null, because a reference cast accepts null.
            System.Collections.Generic.List<string> folders = ((System.Collections.Generic.List<string>)(inValues[4]));
            // Slot 5 is the last of six, and the order token, source, destination, files, folders,
            // customer id must match MoveCustomerObjectsAsync exactly.
            long impersonatedCustomerId = ((long)(inValues[5]));
            return this.BeginMoveCustomerObjects(token, sourceRelPath, destinationRelPath, files, folders, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <summary>
        /// End-step callback; ClientBase catches what EndMoveCustomerObjects throws and reports it
        /// through the completion args.
        /// </summary>
        private object[] OnEndMoveCustomerObjects(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.MoveObjectsResult retVal = this.EndMoveCustomerObjects(result);
            // The MoveObjectsResult travels in slot 0 to MoveCustomerObjectsCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised through the synchronization context captured when MoveCustomerObjectsAsync was
        /// called.
        /// </summary>
        private void OnMoveCustomerObjectsCompleted(object state) {
            if ((this.MoveCustomerObjectsCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args carry the MoveObjectsResult alongside error, cancellation flag
                // and user state.
                this.MoveCustomerObjectsCompleted(this, new MoveCustomerObjectsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void MoveCustomerObjectsAsync(string token, string sourceRelPath, string destinationRelPath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId) {
            // Null user state overload; use the other overload to tell simultaneous moves apart in
            // the handler.
            this.MoveCustomerObjectsAsync(token, sourceRelPath, destinationRelPath, files, folders, impersonatedCustomerId, null);
        }
        
        /// <remarks/>
        public void MoveCustomerObjectsAsync(string token, string sourceRelPath, string destinationRelPath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId, object userState) {
            // Lazily creates and caches the begin, end and completion delegates for the move.
            if ((this.onBeginMoveCustomerObjectsDelegate == null)) {
                this.onBeginMoveCustomerObjectsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginMoveCustomerObjects);
            }
            if ((this.onEndMoveCustomerObjectsDelegate == null)) {
                this.onEndMoveCustomerObjectsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndMoveCustomerObjects);
            }
            if ((this.onMoveCustomerObjectsCompletedDelegate == null)) {
                this.onMoveCustomerObjectsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMoveCustomerObjectsCompleted);
            }
            // Six-slot array; any change to the parameter list must be mirrored in
            // OnBeginMoveCustomerObjects, which reads these slots by index.
            base.InvokeAsync(this.onBeginMoveCustomerObjectsDelegate, new object[] {
                        token,
                        sourceRelPath,
                        destinationRelPath,
                        files,
                        folders,
                        impersonatedCustomerId}, this.onEndMoveCustomerObjectsDelegate, this.onMoveCustomerObjectsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent CreateFolder(string token, string newFolderName, string relativePath, long impersonatedCustomerId) {
            // Returns a SharedFolderContent, the same type the listing call returns. The caller
            // gets folder content back from the create call itself.
            return base.Channel.CreateFolder(token, newFolderName, relativePath, impersonatedCustomerId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateFolder(string token, string newFolderName, string relativePath, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState) {
            // Starts folder creation asynchronously; the result is claimed through
            // EndCreateFolder.
            return base.Channel.BeginCreateFolder(token, newFolderName, relativePath, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent EndCreateFolder(System.IAsyncResult result) {
            // Blocks until the matching Begin call is done and returns its SharedFolderContent or
            // throws its error.
            return base.Channel.EndCreateFolder(result);
        }
        
        /// <summary>
        /// Begin-step callback that unpacks the four packed arguments for folder creation.
        /// </summary>
        private System.IAsyncResult OnBeginCreateFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string newFolderName = ((string)(inValues[1]));
            // Slots 1 and 2 are both strings, the new name before the path. A swap in the packing
            // array would pass the casts and create a folder with the wrong name or in the wrong
            // place.
            string relativePath = ((string)(inValues[2]));
            // Slot 3 must be a boxed long; the packing array boxes the long parameter.
            long impersonatedCustomerId = ((long)(inValues[3]));
            return this.BeginCreateFolder(token, newFolderName, relativePath, impersonatedCustomerId, callback, asyncState);
        }

        /// <summary>
        /// Completes creation; exceptions go to ClientBase, which reports them as e.Error.
        /// </summary>
        private object[] OnEndCreateFolder(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent retVal = this.EndCreateFolder(result);
            // The returned folder content is carried in slot 0 to CreateFolderCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back on the caller's synchronization context after the create call ends.
        /// </summary>
        private void OnCreateFolderCompleted(object state) {
            if ((this.CreateFolderCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers get the folder content with error and cancellation state copied from
                // the ClientBase args.
                this.CreateFolderCompleted(this, new CreateFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateFolderAsync(string token, string newFolderName, string relativePath, long impersonatedCustomerId) {
            // Null user state shorthand.
            this.CreateFolderAsync(token, newFolderName, relativePath, impersonatedCustomerId, null);
        }
        
        /// <remarks/>
        public void CreateFolderAsync(string token, string newFolderName, string relativePath, long impersonatedCustomerId, object userState) {
            // Cached delegates, created on the first creation request and reused afterwards.
            if ((this.onBeginCreateFolderDelegate == null)) {
                this.onBeginCreateFolderDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginCreateFolder);
            }
            if ((this.onEndCreateFolderDelegate == null)) {
                this.onEndCreateFolderDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndCreateFolder);
            }
            if ((this.onCreateFolderCompletedDelegate == null)) {
                this.onCreateFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateFolderCompleted);
            }
            // Packing order token, newFolderName, relativePath, impersonatedCustomerId matches
            // slots 0 to 3 in OnBeginCreateFolder.
            base.InvokeAsync(this.onBeginCreateFolderDelegate, new object[] {
                        token,
                        newFolderName,
                        relativePath,
                        impersonatedCustomerId}, this.onEndCreateFolderDelegate, this.onCreateFolderCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent RenameFile(string token, string fileName, string relativePath, string newName, long impersonatedCustomerId) {
            // Sends the old name, containing path and new name as given. No check is made here
            // that the new name differs from the old one.
            return base.Channel.RenameFile(token, fileName, relativePath, newName, impersonatedCustomerId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRenameFile(string token, string fileName, string relativePath, string newName, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState) {
            // Starts the rename without blocking; pass the IAsyncResult to EndRenameFile to get
            // the result.
            return base.Channel.BeginRenameFile(token, fileName, relativePath, newName, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent EndRenameFile(System.IAsyncResult result) {
            // Returns the SharedFolderContent for the matching Begin call, or throws its error.
            return base.Channel.EndRenameFile(result);
        }
        
        /// <summary>
        /// Begin-step callback unpacking the five packed arguments for a file rename.
        /// </summary>
        private System.IAsyncResult OnBeginRenameFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // Slots 1 to 3 are all strings: current name, path, new name. Misordering them in the
            // packing array passes every cast, so only the service's response would reveal the
            // mistake.
            string fileName = ((string)(inValues[1]));
            string relativePath = ((string)(inValues[2]));
            string newName = ((string)(inValues[3]));
            // Slot 4 must be a boxed long, which the packing array provides from the long
            // parameter.
            long impersonatedCustomerId = ((long)(inValues[4]));
            return this.BeginRenameFile(token, fileName, relativePath, newName, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the rename; ClientBase converts any thrown exception into e.Error.
        /// </summary>
        private object[] OnEndRenameFile(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent retVal = this.EndRenameFile(result);
            // Slot 0 carries the returned folder content to RenameFileCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the captured synchronization context when the rename finishes.
        /// </summary>
        private void OnRenameFileCompleted(object state) {
            if ((this.RenameFileCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Result, error, cancellation flag and user state are passed on to
                // RenameFileCompleted subscribers.
                this.RenameFileCompleted(this, new RenameFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RenameFileAsync(string token, string fileName, string relativePath, string newName, long impersonatedCustomerId) {
            // Shorthand with a null user state.
            this.RenameFileAsync(token, fileName, relativePath, newName, impersonatedCustomerId, null);
        }
        
        /// <remarks/>
        public void RenameFileAsync(string token, string fileName, string relativePath, string newName, long impersonatedCustomerId, object userState) {
            // Delegates for the file rename are built once and cached in fields.
            if ((this.onBeginRenameFileDelegate == null)) {
                this.onBeginRenameFileDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginRenameFile);
            }
            if ((this.onEndRenameFileDelegate == null)) {
                this.onEndRenameFileDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndRenameFile);
            }
            if ((this.onRenameFileCompletedDelegate == null)) {
                this.onRenameFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenameFileCompleted);
            }
            // Order token, fileName, relativePath, newName, impersonatedCustomerId must stay
            // aligned with OnBeginRenameFile.
            base.InvokeAsync(this.onBeginRenameFileDelegate, new object[] {
                        token,
                        fileName,
                        relativePath,
                        newName,
                        impersonatedCustomerId}, this.onEndRenameFileDelegate, this.onRenameFileCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent RenameFolder(string token, string folderName, string relativePath, string newName, long impersonatedCustomerId) {
            // Same argument layout as RenameFile, with a folder name in place of the file name;
            // values are forwarded unchanged.
            return base.Channel.RenameFolder(token, folderName, relativePath, newName, impersonatedCustomerId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRenameFolder(string token, string folderName, string relativePath, string newName, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the folder rename; finish it with EndRenameFolder.
            return base.Channel.BeginRenameFolder(token, folderName, relativePath, newName, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent EndRenameFolder(System.IAsyncResult result) {
            // Returns the SharedFolderContent of the matching Begin call or throws the error that
            // ended it.
            return base.Channel.EndRenameFolder(result);
        }
        
        /// <summary>
        /// Begin-step callback: unpacks five slots and starts the folder rename.
        /// </summary>
        private System.IAsyncResult OnBeginRenameFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // As with the file rename, three adjacent string slots cast without error in any
            // order, so the packing order is the only safeguard.
            string folderName = ((string)(inValues[1]));
            string relativePath = ((string)(inValues[2]));
            string newName = ((string)(inValues[3]));
            // Unboxes the customer id from slot 4 as a long.
            long impersonatedCustomerId = ((long)(inValues[4]));
            return this.BeginRenameFolder(token, folderName, relativePath, newName, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the folder rename; errors are captured by ClientBase rather than thrown to the
        /// original caller.
        /// </summary>
        private object[] OnEndRenameFolder(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent retVal = this.EndRenameFolder(result);
            // The folder content is passed in slot 0 to RenameFolderCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted to the caller's synchronization context when the folder rename ends.
        /// </summary>
        private void OnRenameFolderCompleted(object state) {
            if ((this.RenameFolderCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the outcome into the typed args for RenameFolderCompleted subscribers.
                this.RenameFolderCompleted(this, new RenameFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RenameFolderAsync(string token, string folderName, string relativePath, string newName, long impersonatedCustomerId) {
            // Null user state overload.
            this.RenameFolderAsync(token, folderName, relativePath, newName, impersonatedCustomerId, null);
        }
        
        /// <remarks/>
        public void RenameFolderAsync(string token, string folderName, string relativePath, string newName, long impersonatedCustomerId, object userState) {
            // Delegates are created on first use and reused for later folder renames.
            if ((this.onBeginRenameFolderDelegate == null)) {
                this.onBeginRenameFolderDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginRenameFolder);
            }
            if ((this.onEndRenameFolderDelegate == null)) {
                this.onEndRenameFolderDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndRenameFolder);
            }
            if ((this.onRenameFolderCompletedDelegate == null)) {
                this.onRenameFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenameFolderCompleted);
            }
            // Five-slot array read back by index in OnBeginRenameFolder.
            base.InvokeAsync(this.onBeginRenameFolderDelegate, new object[] {
                        token,
                        folderName,
                        relativePath,
                        newName,
                        impersonatedCustomerId}, this.onEndRenameFolderDelegate, this.onRenameFolderCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent DeleteFilesAndFolders(string token, string relativePath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId) {
            // Deletes the named files and folders under one relative path in a single call and
            // returns folder content, unlike the move call, which returns MoveObjectsResult. The
            // lists go to the channel without being copied here.
            return base.Channel.DeleteFilesAndFolders(token, relativePath, files, folders, impersonatedCustomerId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteFilesAndFolders(string token, string relativePath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState) {
            // Starts the delete without blocking; claim the result with EndDeleteFilesAndFolders.
            return base.Channel.BeginDeleteFilesAndFolders(token, relativePath, files, folders, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent EndDeleteFilesAndFolders(System.IAsyncResult result) {
            // Returns the SharedFolderContent for the matching Begin call or throws its error.
            return base.Channel.EndDeleteFilesAndFolders(result);
        }
        
        /// <summary>
        /// Begin-step callback unpacking the five packed arguments for the delete.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteFilesAndFolders(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string relativePath = ((string)(inValues[1]));
            // Both lists are recovered as the caller's own instances. A null list passes the
            // reference cast unchanged.
            System.Collections.Generic.List<string> files = ((System.Collections.Generic.List<string>)(inValues[2]));
            System.Collections.Generic.List<string> folders = ((System.Collections.Generic.List<string>)(inValues[3]));
            // Slot 4 must be a boxed long; the packing array supplies it from the long parameter.
            long impersonatedCustomerId = ((long)(inValues[4]));
            return this.BeginDeleteFilesAndFolders(token, relativePath, files, folders, impersonatedCustomerId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete; any exception becomes e.Error through ClientBase.
        /// </summary>
        private object[] OnEndDeleteFilesAndFolders(System.IAsyncResult result) {
            Pelnelix.Lib.SoftwareUpdate.NetworkService5.SharedFolderContent retVal = this.EndDeleteFilesAndFolders(result);
            // Slot 0 carries the resulting folder content to
            // DeleteFilesAndFoldersCompletedEventArgs.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised through the synchronization context captured at the start of the delete.
        /// </summary>
        private void OnDeleteFilesAndFoldersCompleted(object state) {
            if ((this.DeleteFilesAndFoldersCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Subscribers receive the folder content with error, cancellation and user state.
                this.DeleteFilesAndFoldersCompleted(this, new DeleteFilesAndFoldersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeleteFilesAndFoldersAsync(string token, string relativePath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId) {
            // Shorthand passing a null user state.
            this.DeleteFilesAndFoldersAsync(token, relativePath, files, folders, impersonatedCustomerId, null);
        }
        
        /// <remarks/>
        public void DeleteFilesAndFoldersAsync(string token, string relativePath, System.Collections.Generic.List<string> files, System.Collections.Generic.List<string> folders, long impersonatedCustomerId, object userState) {
            // Caches the three delegates on the first delete request.
            if ((this.onBeginDeleteFilesAndFoldersDelegate == null)) {
                this.onBeginDeleteFilesAndFoldersDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginDeleteFilesAndFolders);
            }
            if ((this.onEndDeleteFilesAndFoldersDelegate == null)) {
                this.onEndDeleteFilesAndFoldersDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndDeleteFilesAndFolders);
            }
            if ((this.onDeleteFilesAndFoldersCompletedDelegate == null)) {
                this.onDeleteFilesAndFoldersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteFilesAndFoldersCompleted);
            }
            // Order token, relativePath, files, folders, impersonatedCustomerId matches slots 0 to
            // 4 in OnBeginDeleteFilesAndFolders.
            base.InvokeAsync(this.onBeginDeleteFilesAndFoldersDelegate, new object[] {
                        token,
                        relativePath,
                        files,
                        folders,
                        impersonatedCustomerId}, this.onEndDeleteFilesAndFoldersDelegate, this.onDeleteFilesAndFoldersCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ActiveEvent> GetActiveEvents(string token) {
            // Takes only the token and returns the channel's list of ActiveEvent as is. Whether it
            // can be empty or null depends on the service.
            return base.Channel.GetActiveEvents(token);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetActiveEvents(string token, System.AsyncCallback callback, object asyncState) {
            // Starts the event query asynchronously; finish it with EndGetActiveEvents.
            return base.Channel.BeginGetActiveEvents(token, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ActiveEvent> EndGetActiveEvents(System.IAsyncResult result) {
            // Returns the list for the matching Begin call or throws the error that ended it.
            return base.Channel.EndGetActiveEvents(result);
        }
        
        /// <summary>
        /// Begin-step callback: the only packed argument is the token in slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetActiveEvents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetActiveEvents(token, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the event query; exceptions are left for ClientBase to report as e.Error.
        /// </summary>
        private object[] OnEndGetActiveEvents(System.IAsyncResult result) {
            System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.ActiveEvent> retVal = this.EndGetActiveEvents(result);
            // The list is wrapped as the single element of the result array and reaches
            // GetActiveEventsCompletedEventArgs through e.Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted to the caller's synchronization context once the event query ends.
        /// </summary>
        private void OnGetActiveEventsCompleted(object state) {
            if ((this.GetActiveEventsCompleted != null)) {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the list along with error, cancellation and user state to
                // GetActiveEventsCompleted subscribers.
                this.GetActiveEventsCompleted(this, new GetActiveEventsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetActiveEventsAsync(string token) {
            // Null user state overload.
            this.GetActiveEventsAsync(token, null);
        }
        
        /// <remarks/>
        public void GetActiveEventsAsync(string token, object userState) {
            // The event-query delegates are created once and then reused.
            if ((this.onBeginGetActiveEventsDelegate == null)) {
                this.onBeginGetActiveEventsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetActiveEvents);
            }
            if ((this.onEndGetActiveEventsDelegate == null)) {
                this.onEndGetActiveEventsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetActiveEvents);
            }
            if ((this.onGetActiveEventsCompletedDelegate == null)) {
                this.onGetActiveEventsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetActiveEventsCompleted);
            }
            // Single-slot array holding the token, read back in OnBeginGetActiveEvents.
            base.InvokeAsync(this.onBeginGetActiveEventsDelegate, new object[] {
                        token}, this.onEndGetActiveEventsDelegate, this.onGetActiveEventsCompletedDelegate, userState);
        }

        /// <remarks/>
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.EventFormFieldBase> GetEventFields(string token, int eventId) {
            // Returns the form fields for one event as a list of EventFormFieldBase. The event id
            // here is an int, unlike the long ids used for contacts and customers.
            return base.Channel.GetEventFields(token, eventId);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEventFields(string token, int eventId, System.AsyncCallback callback, object asyncState) {
            // Starts the field query without blocking; the result is claimed through
            // EndGetEventFields.
            return base.Channel.BeginGetEventFields(token, eventId, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.EventFormFieldBase> EndGetEventFields(System.IAsyncResult result) {
            // Returns the field list for the matching Begin call or throws its error.
            return base.Channel.EndGetEventFields(result);
        }
        
        /// <summary>
        /// Begin-step callback for the field query, unpacking token and event id.
        /// </summary>
        private System.IAsyncResult OnBeginGetEventFields(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            // Unboxing cast: slot 1 must hold a boxed int exactly. A boxed long there, such as a
            // long event id, would throw InvalidCastException even for a small value like 7.
            int eventId = ((int)(inValues[1]));
            return this.BeginGetEventFields(token, eventId, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the field query; any exception from EndGetEventFields propagates to the
        /// ClientBase code that called this helper.
        /// </summary>
        private object[] OnEndGetEventFields(System.IAsyncResult result) {
            System.Collections.Generic.List<Pelnelix.Lib.SoftwareUpdate.NetworkService5.EventFormFieldBase> retVal = this.EndGetEventFields(result);
            // Like the other end-step helpers, the result is returned as a one-element array so
            // ClientBase can pass it on as Results.
            return new object[] {
                    retVal};
        }
    }
}
