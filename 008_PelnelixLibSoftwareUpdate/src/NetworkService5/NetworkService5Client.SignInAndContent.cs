/*
 * Wraps remote service operations so each can be called three ways: as a blocking call through the
 * channel, as a Begin/End pair, or as an ...Async method that reports back through a ...Completed
 * event. For the event style, each ...Async method creates three delegates the first time it runs,
 * keeps them in fields of this client instance, and hands them to ClientBase.InvokeAsync along
 * with the arguments boxed into an object array. The OnBegin helper unpacks that array by position
 * and starts the Begin call. The OnEnd helper finishes the call and wraps the result in a
 * one-element array. The OnCompleted helper turns the base class's completion data into the
 * operation's typed event args. The order of the array built in each ...Async method must match
 * the casts in its OnBegin helper.
 */
namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5
{
    public partial class NetworkService5Client : System.ServiceModel.ClientBase<INetworkService5>, INetworkService5
    {
        /// <summary>
        /// InvokeAsync calls this once the started call finishes. An exception thrown by
        /// EndGetUsersCompanyId is caught by the base class and reported as the Error of the
        /// completion data, so it never reaches the code that called GetUsersCompanyIdAsync.
        /// </summary>
        private object[] OnEndGetUsersCompanyId(System.IAsyncResult result)
        {
            UserCompany retVal = this.EndGetUsersCompanyId(result);
            // The result goes in slot 0 of a one-element array. That array becomes the Results
            // passed to GetUsersCompanyIdCompletedEventArgs below.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this callback to the synchronization context captured when the call
        /// started, so in a UI application the handlers run on the thread that made the call. The
        /// state argument is the base class's InvokeAsyncCompletedEventArgs, which is why the cast
        /// below is needed.
        /// </summary>
        private void OnGetUsersCompanyIdCompleted(object state)
        {
            // When nothing is subscribed, the result and any error are dropped without notice,
            // because no other path reports them.
            if ((this.GetUsersCompanyIdCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged. Results is null when the
                // End call threw, so handlers should check Error before reading the result.
                this.GetUsersCompanyIdCompleted(this, new GetUsersCompanyIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// This overload has no user state, so the completed event's UserState will be null.
        /// </summary>
        public void GetUsersCompanyIdAsync(long companyId)
        {
            this.GetUsersCompanyIdAsync(companyId, null);
        }

        /// <summary>
        /// Each of the three delegate fields is created only the first time it is found null and is
        /// reused on later calls on this instance. All three must be set before InvokeAsync runs,
        /// because it needs the begin, end and completion steps together.
        /// </summary>
        public void GetUsersCompanyIdAsync(long companyId, object userState)
        {
            if ((this.onBeginGetUsersCompanyIdDelegate == null))
            {
                this.onBeginGetUsersCompanyIdDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetUsersCompanyId);
            }
            if ((this.onEndGetUsersCompanyIdDelegate == null))
            {
                this.onEndGetUsersCompanyIdDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetUsersCompanyId);
            }
            if ((this.onGetUsersCompanyIdCompletedDelegate == null))
            {
                this.onGetUsersCompanyIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUsersCompanyIdCompleted);
            }
            // InvokeAsync returns without waiting, and the outcome arrives only through
            // GetUsersCompanyIdCompleted. companyId goes in slot 0 as a boxed long, and the begin
            // delegate reads it back by position.
            this.InvokeAsync(this.onBeginGetUsersCompanyIdDelegate, new object[] {
                        companyId}, this.onEndGetUsersCompanyIdDelegate, this.onGetUsersCompanyIdCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks until the reply arrives. ClientBase opens the channel on first access to Channel,
        /// and fault or communication exceptions propagate directly to the caller.
        /// </summary>
        public System.Collections.Generic.List<ProductRelease> GetLatestReleasesFromDate(System.DateTime date)
        {
            return base.Channel.GetLatestReleasesFromDate(date);
        }

        /// <summary>
        /// This is the starting half of the Begin/End pair, hidden from code completion by the
        /// Advanced editor state. The callback runs when the reply is ready, and the returned
        /// IAsyncResult must be passed to EndGetLatestReleasesFromDate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLatestReleasesFromDate(System.DateTime date, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLatestReleasesFromDate(date, callback, asyncState);
        }

        /// <summary>
        /// Returns the list for the call started by the matching Begin call, or rethrows that
        /// call's failure. Passing an IAsyncResult from a different operation is not valid.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ProductRelease> EndGetLatestReleasesFromDate(System.IAsyncResult result)
        {
            return base.Channel.EndGetLatestReleasesFromDate(result);
        }

        /// <summary>
        /// GetLatestReleasesFromDateAsync puts the date in slot 0 as a boxed DateTime. The unboxing
        /// cast requires exactly that type: a null or any other type in that slot throws before any
        /// request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginGetLatestReleasesFromDate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            System.DateTime date = ((System.DateTime)(inValues[0]));
            return this.BeginGetLatestReleasesFromDate(date, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned list as the only element of the Results array that the completion
        /// callback receives.
        /// </summary>
        private object[] OnEndGetLatestReleasesFromDate(System.IAsyncResult result)
        {
            System.Collections.Generic.List<ProductRelease> retVal = this.EndGetLatestReleasesFromDate(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs on the captured synchronization context. It only forwards the completion data when
        /// a handler is attached.
        /// </summary>
        private void OnGetLatestReleasesFromDateCompleted(object state)
        {
            if ((this.GetLatestReleasesFromDateCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                // Builds the typed args from the base class's Results, Error, Cancelled and
                // UserState. Results is null if the End call failed.
                this.GetLatestReleasesFromDateCompleted(this, new GetLatestReleasesFromDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Delegates to the full overload with a null user state.
        /// </summary>
        public void GetLatestReleasesFromDateAsync(System.DateTime date)
        {
            this.GetLatestReleasesFromDateAsync(date, null);
        }

        /// <summary>
        /// The same lazy delegate caching as every other ...Async method in this client. The
        /// delegates are stored per instance, so separate client objects each build their own.
        /// </summary>
        public void GetLatestReleasesFromDateAsync(System.DateTime date, object userState)
        {
            if ((this.onBeginGetLatestReleasesFromDateDelegate == null))
            {
                this.onBeginGetLatestReleasesFromDateDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetLatestReleasesFromDate);
            }
            if ((this.onEndGetLatestReleasesFromDateDelegate == null))
            {
                this.onEndGetLatestReleasesFromDateDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetLatestReleasesFromDate);
            }
            if ((this.onGetLatestReleasesFromDateCompletedDelegate == null))
            {
                this.onGetLatestReleasesFromDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLatestReleasesFromDateCompleted);
            }
            // The date is boxed into a single-slot array. For example, a value passed here comes
            // back out of inValues[0] in OnBeginGetLatestReleasesFromDate with the same Ticks and
            // Kind, because unboxing returns the stored struct value.
            this.InvokeAsync(this.onBeginGetLatestReleasesFromDateDelegate, new object[] {
                        date}, this.onEndGetLatestReleasesFromDateDelegate, this.onGetLatestReleasesFromDateCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends user and psw exactly as given, with no checks on this side. The LoggedUserContact
        /// returned, or any exception, comes straight from the channel call.
        /// </summary>
        public LoggedUserContact IsValidUser(string user, string psw)
        {
            return base.Channel.IsValidUser(user, psw);
        }

        /// <summary>
        /// Starts the IsValidUser call without blocking. The matching EndIsValidUser call must
        /// receive the IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsValidUser(string user, string psw, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginIsValidUser(user, psw, callback, asyncState);
        }

        /// <summary>
        /// Completes the call begun by BeginIsValidUser, returning its LoggedUserContact or
        /// rethrowing its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LoggedUserContact EndIsValidUser(System.IAsyncResult result)
        {
            return base.Channel.EndIsValidUser(result);
        }

        /// <summary>
        /// Slot 0 is user and slot 1 is psw. Both are strings, so swapping the order in
        /// IsValidUserAsync would still compile and run, but would send the two values to the wrong
        /// parameters without any error.
        /// </summary>
        private System.IAsyncResult OnBeginIsValidUser(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string user = ((string)(inValues[0]));
            string psw = ((string)(inValues[1]));
            return this.BeginIsValidUser(user, psw, callback, asyncState);
        }

        /// <summary>
        /// Packs the LoggedUserContact as the single element of the Results array.
        /// </summary>
        private object[] OnEndIsValidUser(System.IAsyncResult result)
        {
            LoggedUserContact retVal = this.EndIsValidUser(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Does nothing unless IsValidUserCompleted has a subscriber. Otherwise it converts the
        /// base class's completion data into IsValidUserCompletedEventArgs.
        /// </summary>
        private void OnIsValidUserCompleted(object state)
        {
            if ((this.IsValidUserCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.IsValidUserCompleted(this, new IsValidUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand that starts the call with a null user state.
        /// </summary>
        public void IsValidUserAsync(string user, string psw)
        {
            this.IsValidUserAsync(user, psw, null);
        }

        /// <summary>
        /// Creates the begin, end and completion delegates on first use. After that, every call
        /// reuses the same instances.
        /// </summary>
        public void IsValidUserAsync(string user, string psw, object userState)
        {
            if ((this.onBeginIsValidUserDelegate == null))
            {
                this.onBeginIsValidUserDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginIsValidUser);
            }
            if ((this.onEndIsValidUserDelegate == null))
            {
                this.onEndIsValidUserDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndIsValidUser);
            }
            if ((this.onIsValidUserCompletedDelegate == null))
            {
                this.onIsValidUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsValidUserCompleted);
            }
            // The array order here, user then psw, is the order OnBeginIsValidUser reads back by
            // index.
            this.InvokeAsync(this.onBeginIsValidUserDelegate, new object[] {
                        user,
                        psw}, this.onEndIsValidUserDelegate, this.onIsValidUserCompletedDelegate, userState);
        }

        /// <summary>
        /// A parameterless blocking call. Its QuickSupport result, or any exception, comes directly
        /// from the channel.
        /// </summary>
        public QuickSupport GetQuickSupport()
        {
            return base.Channel.GetQuickSupport();
        }

        /// <summary>
        /// APM start for GetQuickSupport. Only the callback and state are forwarded, because the
        /// operation takes no arguments.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQuickSupport(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetQuickSupport(callback, asyncState);
        }

        /// <summary>
        /// Finishes the GetQuickSupport call identified by result, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public QuickSupport EndGetQuickSupport(System.IAsyncResult result)
        {
            return base.Channel.EndGetQuickSupport(result);
        }

        /// <summary>
        /// inValues is never read. That is why GetQuickSupportAsync can pass null instead of an
        /// argument array without causing an error.
        /// </summary>
        private System.IAsyncResult OnBeginGetQuickSupport(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginGetQuickSupport(callback, asyncState);
        }

        /// <summary>
        /// Wraps the QuickSupport result in a one-element array for the completion callback.
        /// </summary>
        private object[] OnEndGetQuickSupport(System.IAsyncResult result)
        {
            QuickSupport retVal = this.EndGetQuickSupport(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetQuickSupportCompleted, if anyone is subscribed, with the results, error,
        /// cancellation flag and user state taken from state.
        /// </summary>
        private void OnGetQuickSupportCompleted(object state)
        {
            if ((this.GetQuickSupportCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQuickSupportCompleted(this, new GetQuickSupportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call with a null user state.
        /// </summary>
        public void GetQuickSupportAsync()
        {
            this.GetQuickSupportAsync(null);
        }

        /// <summary>
        /// Caches the three delegates on first use, like the other ...Async methods.
        /// </summary>
        public void GetQuickSupportAsync(object userState)
        {
            if ((this.onBeginGetQuickSupportDelegate == null))
            {
                this.onBeginGetQuickSupportDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetQuickSupport);
            }
            if ((this.onEndGetQuickSupportDelegate == null))
            {
                this.onEndGetQuickSupportDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetQuickSupport);
            }
            if ((this.onGetQuickSupportCompletedDelegate == null))
            {
                this.onGetQuickSupportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQuickSupportCompleted);
            }
            // null is passed as the argument array because the begin delegate for this operation
            // takes nothing from it.
            this.InvokeAsync(this.onBeginGetQuickSupportDelegate, null, this.onEndGetQuickSupportDelegate, this.onGetQuickSupportCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that passes token unchanged and returns whatever list the channel yields.
        /// </summary>
        public System.Collections.Generic.List<RSSChannels> GetChannelsRSS(string token)
        {
            return base.Channel.GetChannelsRSS(token);
        }

        /// <summary>
        /// Starts GetChannelsRSS asynchronously. The matching End call needs the IAsyncResult
        /// returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetChannelsRSS(string token, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetChannelsRSS(token, callback, asyncState);
        }

        /// <summary>
        /// Returns the channel list for the call started by BeginGetChannelsRSS, or rethrows its
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<RSSChannels> EndGetChannelsRSS(System.IAsyncResult result)
        {
            return base.Channel.EndGetChannelsRSS(result);
        }

        /// <summary>
        /// Reads the token back from slot 0. A null token survives the cast, because casting null
        /// to string does not throw, and is sent as null.
        /// </summary>
        private System.IAsyncResult OnBeginGetChannelsRSS(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            return this.BeginGetChannelsRSS(token, callback, asyncState);
        }

        /// <summary>
        /// Stores the list in Results[0] for the completed event.
        /// </summary>
        private object[] OnEndGetChannelsRSS(System.IAsyncResult result)
        {
            System.Collections.Generic.List<RSSChannels> retVal = this.EndGetChannelsRSS(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards completion only when GetChannelsRSSCompleted has a handler.
        /// </summary>
        private void OnGetChannelsRSSCompleted(object state)
        {
            if ((this.GetChannelsRSSCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetChannelsRSSCompleted(this, new GetChannelsRSSCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards to the full overload with a null user state.
        /// </summary>
        public void GetChannelsRSSAsync(string token)
        {
            this.GetChannelsRSSAsync(token, null);
        }

        /// <summary>
        /// Uses the same per-instance lazy delegate setup as the other ...Async methods.
        /// </summary>
        public void GetChannelsRSSAsync(string token, object userState)
        {
            if ((this.onBeginGetChannelsRSSDelegate == null))
            {
                this.onBeginGetChannelsRSSDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetChannelsRSS);
            }
            if ((this.onEndGetChannelsRSSDelegate == null))
            {
                this.onEndGetChannelsRSSDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetChannelsRSS);
            }
            if ((this.onGetChannelsRSSCompletedDelegate == null))
            {
                this.onGetChannelsRSSCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetChannelsRSSCompleted);
            }
            // The token is the only element of the argument array.
            this.InvokeAsync(this.onBeginGetChannelsRSSDelegate, new object[] {
                        token}, this.onEndGetChannelsRSSDelegate, this.onGetChannelsRSSCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. channelsId, pageNumber and pageSize reach the service unchanged, and
        /// their meaning and any limits are decided there, not here.
        /// </summary>
        public PagedNews GetNewsRSS(string token, System.Collections.Generic.List<int> channelsId, int pageNumber, int pageSize)
        {
            return base.Channel.GetNewsRSS(token, channelsId, pageNumber, pageSize);
        }

        /// <summary>
        /// Starts GetNewsRSS. Pass the returned IAsyncResult to EndGetNewsRSS.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNewsRSS(string token, System.Collections.Generic.List<int> channelsId, int pageNumber, int pageSize, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetNewsRSS(token, channelsId, pageNumber, pageSize, callback, asyncState);
        }

        /// <summary>
        /// Returns the PagedNews for the matching Begin call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PagedNews EndGetNewsRSS(System.IAsyncResult result)
        {
            return base.Channel.EndGetNewsRSS(result);
        }

        /// <summary>
        /// Example: GetNewsRSSAsync("abc", ids, 2, 10) packs {"abc", ids, 2, 10}, and this method
        /// reads the values back by index. Slots 2 and 3 hold boxed int values and must be unboxed
        /// as exactly int, so changing the type of either value in only one of the two places
        /// throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetNewsRSS(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.Collections.Generic.List<int> channelsId = ((System.Collections.Generic.List<int>)(inValues[1]));
            int pageNumber = ((int)(inValues[2]));
            int pageSize = ((int)(inValues[3]));
            return this.BeginGetNewsRSS(token, channelsId, pageNumber, pageSize, callback, asyncState);
        }

        /// <summary>
        /// Wraps the PagedNews result as the single element of the Results array.
        /// </summary>
        private object[] OnEndGetNewsRSS(System.IAsyncResult result)
        {
            PagedNews retVal = this.EndGetNewsRSS(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetNewsRSSCompleted with the base class's completion data, and skips it when
        /// nothing is subscribed.
        /// </summary>
        private void OnGetNewsRSSCompleted(object state)
        {
            if ((this.GetNewsRSSCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNewsRSSCompleted(this, new GetNewsRSSCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand with a null user state.
        /// </summary>
        public void GetNewsRSSAsync(string token, System.Collections.Generic.List<int> channelsId, int pageNumber, int pageSize)
        {
            this.GetNewsRSSAsync(token, channelsId, pageNumber, pageSize, null);
        }

        /// <summary>
        /// The delegates are created once per client and shared by every GetNewsRSSAsync call on
        /// it.
        /// </summary>
        public void GetNewsRSSAsync(string token, System.Collections.Generic.List<int> channelsId, int pageNumber, int pageSize, object userState)
        {
            if ((this.onBeginGetNewsRSSDelegate == null))
            {
                this.onBeginGetNewsRSSDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetNewsRSS);
            }
            if ((this.onEndGetNewsRSSDelegate == null))
            {
                this.onEndGetNewsRSSDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetNewsRSS);
            }
            if ((this.onGetNewsRSSCompletedDelegate == null))
            {
                this.onGetNewsRSSCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNewsRSSCompleted);
            }
            // The array order must stay token, channelsId, pageNumber, pageSize, because
            // OnBeginGetNewsRSS casts each slot by position.
            this.InvokeAsync(this.onBeginGetNewsRSSDelegate, new object[] {
                        token,
                        channelsId,
                        pageNumber,
                        pageSize}, this.onEndGetNewsRSSDelegate, this.onGetNewsRSSCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that passes token and returns the channel's Asset list.
        /// </summary>
        public System.Collections.Generic.List<Asset> GetAssets(string token)
        {
            return base.Channel.GetAssets(token);
        }

        /// <summary>
        /// Starts GetAssets asynchronously. The IAsyncResult returned here must go to EndGetAssets.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAssets(string token, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAssets(token, callback, asyncState);
        }

        /// <summary>
        /// Returns the Asset list for the matching call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Asset> EndGetAssets(System.IAsyncResult result)
        {
            return base.Channel.EndGetAssets(result);
        }

        /// <summary>
        /// The token sits in slot 0, placed there by GetAssetsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAssets(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            return this.BeginGetAssets(token, callback, asyncState);
        }

        /// <summary>
        /// Puts the Asset list in Results[0].
        /// </summary>
        private object[] OnEndGetAssets(System.IAsyncResult result)
        {
            System.Collections.Generic.List<Asset> retVal = this.EndGetAssets(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the completion data into GetAssetsCompletedEventArgs, but only when a handler
        /// is attached.
        /// </summary>
        private void OnGetAssetsCompleted(object state)
        {
            if ((this.GetAssetsCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAssetsCompleted(this, new GetAssetsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Uses a null user state.
        /// </summary>
        public void GetAssetsAsync(string token)
        {
            this.GetAssetsAsync(token, null);
        }

        /// <summary>
        /// Creates the three GetAssets delegates once per instance.
        /// </summary>
        public void GetAssetsAsync(string token, object userState)
        {
            if ((this.onBeginGetAssetsDelegate == null))
            {
                this.onBeginGetAssetsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetAssets);
            }
            if ((this.onEndGetAssetsDelegate == null))
            {
                this.onEndGetAssetsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetAssets);
            }
            if ((this.onGetAssetsCompletedDelegate == null))
            {
                this.onGetAssetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAssetsCompleted);
            }
            // Builds a one-element argument array holding the token.
            this.InvokeAsync(this.onBeginGetAssetsDelegate, new object[] {
                        token}, this.onEndGetAssetsDelegate, this.onGetAssetsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call for the downloadable software list. token is forwarded unchanged.
        /// </summary>
        public System.Collections.Generic.List<DownloadableSoftware> GetDownloadableSoftwareList(string token)
        {
            return base.Channel.GetDownloadableSoftwareList(token);
        }

        /// <summary>
        /// APM start for GetDownloadableSoftwareList. Pair it with EndGetDownloadableSoftwareList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDownloadableSoftwareList(string token, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDownloadableSoftwareList(token, callback, asyncState);
        }

        /// <summary>
        /// Returns the list for the matching Begin call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DownloadableSoftware> EndGetDownloadableSoftwareList(System.IAsyncResult result)
        {
            return base.Channel.EndGetDownloadableSoftwareList(result);
        }

        /// <summary>
        /// Reads the token from slot 0 and starts the Begin call with the callback supplied by
        /// InvokeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDownloadableSoftwareList(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            return this.BeginGetDownloadableSoftwareList(token, callback, asyncState);
        }

        /// <summary>
        /// Wraps the list as the single Results element.
        /// </summary>
        private object[] OnEndGetDownloadableSoftwareList(System.IAsyncResult result)
        {
            System.Collections.Generic.List<DownloadableSoftware> retVal = this.EndGetDownloadableSoftwareList(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Does nothing unless GetDownloadableSoftwareListCompleted has a subscriber.
        /// </summary>
        private void OnGetDownloadableSoftwareListCompleted(object state)
        {
            if ((this.GetDownloadableSoftwareListCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDownloadableSoftwareListCompleted(this, new GetDownloadableSoftwareListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the call with no user state.
        /// </summary>
        public void GetDownloadableSoftwareListAsync(string token)
        {
            this.GetDownloadableSoftwareListAsync(token, null);
        }

        /// <summary>
        /// Lazily creates and caches the delegates for this operation.
        /// </summary>
        public void GetDownloadableSoftwareListAsync(string token, object userState)
        {
            if ((this.onBeginGetDownloadableSoftwareListDelegate == null))
            {
                this.onBeginGetDownloadableSoftwareListDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetDownloadableSoftwareList);
            }
            if ((this.onEndGetDownloadableSoftwareListDelegate == null))
            {
                this.onEndGetDownloadableSoftwareListDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetDownloadableSoftwareList);
            }
            if ((this.onGetDownloadableSoftwareListCompletedDelegate == null))
            {
                this.onGetDownloadableSoftwareListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDownloadableSoftwareListCompleted);
            }
            // The token is the only argument packed.
            this.InvokeAsync(this.onBeginGetDownloadableSoftwareListDelegate, new object[] {
                        token}, this.onEndGetDownloadableSoftwareListDelegate, this.onGetDownloadableSoftwareListCompletedDelegate, userState);
        }

        /// <summary>
        /// Six strings are forwarded in order: token, productName, year, version, folder, area.
        /// year is a string here, so no numeric check happens on this side.
        /// </summary>
        public DownloadableSoftwareFiles GetDownloadableSoftware(string token, string productName, string year, string version, string folder, string area)
        {
            return base.Channel.GetDownloadableSoftware(token, productName, year, version, folder, area);
        }

        /// <summary>
        /// Starts GetDownloadableSoftware. The returned IAsyncResult identifies the call to
        /// EndGetDownloadableSoftware.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDownloadableSoftware(string token, string productName, string year, string version, string folder, string area, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDownloadableSoftware(token, productName, year, version, folder, area, callback, asyncState);
        }

        /// <summary>
        /// Returns the DownloadableSoftwareFiles for the matching call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DownloadableSoftwareFiles EndGetDownloadableSoftware(System.IAsyncResult result)
        {
            return base.Channel.EndGetDownloadableSoftware(result);
        }

        /// <summary>
        /// All six slots are strings, so a mistake in order still casts without error and only
        /// shows up as wrong parameters at the service. For example, packing version before year
        /// would send the version text as the year.
        /// </summary>
        private System.IAsyncResult OnBeginGetDownloadableSoftware(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            string productName = ((string)(inValues[1]));
            string year = ((string)(inValues[2]));
            string version = ((string)(inValues[3]));
            string folder = ((string)(inValues[4]));
            string area = ((string)(inValues[5]));
            return this.BeginGetDownloadableSoftware(token, productName, year, version, folder, area, callback, asyncState);
        }

        /// <summary>
        /// Stores the DownloadableSoftwareFiles result in Results[0].
        /// </summary>
        private object[] OnEndGetDownloadableSoftware(System.IAsyncResult result)
        {
            DownloadableSoftwareFiles retVal = this.EndGetDownloadableSoftware(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetDownloadableSoftwareCompleted only when a handler exists. Otherwise the result
        /// is dropped.
        /// </summary>
        private void OnGetDownloadableSoftwareCompleted(object state)
        {
            if ((this.GetDownloadableSoftwareCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDownloadableSoftwareCompleted(this, new GetDownloadableSoftwareCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards all six strings with a null user state.
        /// </summary>
        public void GetDownloadableSoftwareAsync(string token, string productName, string year, string version, string folder, string area)
        {
            this.GetDownloadableSoftwareAsync(token, productName, year, version, folder, area, null);
        }

        /// <summary>
        /// Creates the three delegates on first use and reuses them afterwards.
        /// </summary>
        public void GetDownloadableSoftwareAsync(string token, string productName, string year, string version, string folder, string area, object userState)
        {
            if ((this.onBeginGetDownloadableSoftwareDelegate == null))
            {
                this.onBeginGetDownloadableSoftwareDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetDownloadableSoftware);
            }
            if ((this.onEndGetDownloadableSoftwareDelegate == null))
            {
                this.onEndGetDownloadableSoftwareDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetDownloadableSoftware);
            }
            if ((this.onGetDownloadableSoftwareCompletedDelegate == null))
            {
                this.onGetDownloadableSoftwareCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDownloadableSoftwareCompleted);
            }
            // The packing order here is the exact index order OnBeginGetDownloadableSoftware
            // relies on.
            this.InvokeAsync(this.onBeginGetDownloadableSoftwareDelegate, new object[] {
                        token,
                        productName,
                        year,
                        version,
                        folder,
                        area}, this.onEndGetDownloadableSoftwareDelegate, this.onGetDownloadableSoftwareCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that passes token and impersonatedCustomerId unchanged to the channel.
        /// </summary>
        public System.Collections.Generic.List<Customization> GetCustomizations(string token, long impersonatedCustomerId)
        {
            return base.Channel.GetCustomizations(token, impersonatedCustomerId);
        }

        /// <summary>
        /// Starts GetCustomizations. End it with EndGetCustomizations and the returned
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCustomizations(string token, long impersonatedCustomerId, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetCustomizations(token, impersonatedCustomerId, callback, asyncState);
        }

        /// <summary>
        /// Returns the Customization list for the matching call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<Customization> EndGetCustomizations(System.IAsyncResult result)
        {
            return base.Channel.EndGetCustomizations(result);
        }

        private System.IAsyncResult OnBeginGetCustomizations(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            // Slot 1 holds a boxed long because GetCustomizationsAsync takes the parameter as
            // long. Unboxing needs that exact type, so a boxed int placed here would throw even
            // though int converts to long implicitly.
            long impersonatedCustomerId = ((long)(inValues[1]));
            return this.BeginGetCustomizations(token, impersonatedCustomerId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the Customization list as Results[0].
        /// </summary>
        private object[] OnEndGetCustomizations(System.IAsyncResult result)
        {
            System.Collections.Generic.List<Customization> retVal = this.EndGetCustomizations(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts completion data into GetCustomizationsCompletedEventArgs when
        /// GetCustomizationsCompleted has a subscriber.
        /// </summary>
        private void OnGetCustomizationsCompleted(object state)
        {
            if ((this.GetCustomizationsCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCustomizationsCompleted(this, new GetCustomizationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Uses a null user state.
        /// </summary>
        public void GetCustomizationsAsync(string token, long impersonatedCustomerId)
        {
            this.GetCustomizationsAsync(token, impersonatedCustomerId, null);
        }

        /// <summary>
        /// The per-instance delegates for GetCustomizations are created once, here.
        /// </summary>
        public void GetCustomizationsAsync(string token, long impersonatedCustomerId, object userState)
        {
            if ((this.onBeginGetCustomizationsDelegate == null))
            {
                this.onBeginGetCustomizationsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetCustomizations);
            }
            if ((this.onEndGetCustomizationsDelegate == null))
            {
                this.onEndGetCustomizationsDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetCustomizations);
            }
            if ((this.onGetCustomizationsCompletedDelegate == null))
            {
                this.onGetCustomizationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomizationsCompleted);
            }
            // Packs the token, then the long id, in the order OnBeginGetCustomizations reads them.
            this.InvokeAsync(this.onBeginGetCustomizationsDelegate, new object[] {
                        token,
                        impersonatedCustomerId}, this.onEndGetCustomizationsDelegate, this.onGetCustomizationsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. includeStats, pageNumber and pageSize are sent as given, and their
        /// interpretation belongs to the service.
        /// </summary>
        public ActivityElementCollection GetTimeLine(string token, bool includeStats, int pageNumber, int pageSize)
        {
            return base.Channel.GetTimeLine(token, includeStats, pageNumber, pageSize);
        }

        /// <summary>
        /// Starts GetTimeLine asynchronously. Pair it with EndGetTimeLine.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeLine(string token, bool includeStats, int pageNumber, int pageSize, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTimeLine(token, includeStats, pageNumber, pageSize, callback, asyncState);
        }

        /// <summary>
        /// Returns the ActivityElementCollection for the matching call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ActivityElementCollection EndGetTimeLine(System.IAsyncResult result)
        {
            return base.Channel.EndGetTimeLine(result);
        }

        /// <summary>
        /// Reads back the token, a boxed bool, and two boxed int values by position. Example:
        /// GetTimeLineAsync("t", true, 1, 25) yields {"t", true, 1, 25} here.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeLine(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            bool includeStats = ((bool)(inValues[1]));
            int pageNumber = ((int)(inValues[2]));
            int pageSize = ((int)(inValues[3]));
            return this.BeginGetTimeLine(token, includeStats, pageNumber, pageSize, callback, asyncState);
        }

        /// <summary>
        /// Wraps the collection as the single element of Results.
        /// </summary>
        private object[] OnEndGetTimeLine(System.IAsyncResult result)
        {
            ActivityElementCollection retVal = this.EndGetTimeLine(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards completion to GetTimeLineCompleted subscribers. With none, nothing happens.
        /// </summary>
        private void OnGetTimeLineCompleted(object state)
        {
            if ((this.GetTimeLineCompleted != null))
            {
                System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<INetworkService5>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTimeLineCompleted(this, new GetTimeLineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void GetTimeLineAsync(string token, bool includeStats, int pageNumber, int pageSize)
        {
            this.GetTimeLineAsync(token, includeStats, pageNumber, pageSize, null);
        }

        /// <summary>
        /// Creates the GetTimeLine delegates once and reuses them for later calls on this client.
        /// </summary>
        public void GetTimeLineAsync(string token, bool includeStats, int pageNumber, int pageSize, object userState)
        {
            if ((this.onBeginGetTimeLineDelegate == null))
            {
                this.onBeginGetTimeLineDelegate = new System.ServiceModel.ClientBase<INetworkService5>.BeginOperationDelegate(this.OnBeginGetTimeLine);
            }
            if ((this.onEndGetTimeLineDelegate == null))
            {
                this.onEndGetTimeLineDelegate = new System.ServiceModel.ClientBase<INetworkService5>.EndOperationDelegate(this.OnEndGetTimeLine);
            }
            if ((this.onGetTimeLineCompletedDelegate == null))
            {
                this.onGetTimeLineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTimeLineCompleted);
            }
            // The order must stay token, includeStats, pageNumber, pageSize to match the casts in
            // OnBeginGetTimeLine.
            this.InvokeAsync(this.onBeginGetTimeLineDelegate, new object[] {
                        token,
                        includeStats,
                        pageNumber,
                        pageSize}, this.onEndGetTimeLineDelegate, this.onGetTimeLineCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with a date range. fromDate and toDate are forwarded as given, with no
        /// ordering check on this side.
        /// </summary>
        public System.Collections.Generic.List<ActivityElement> GetTimeLineBookmarksDetails(string token, System.DateTime fromDate, System.DateTime toDate)
        {
            return base.Channel.GetTimeLineBookmarksDetails(token, fromDate, toDate);
        }

        /// <summary>
        /// Starts GetTimeLineBookmarksDetails. The returned IAsyncResult identifies the call for
        /// EndGetTimeLineBookmarksDetails.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTimeLineBookmarksDetails(string token, System.DateTime fromDate, System.DateTime toDate, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetTimeLineBookmarksDetails(token, fromDate, toDate, callback, asyncState);
        }

        /// <summary>
        /// Returns the ActivityElement list for the matching Begin call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<ActivityElement> EndGetTimeLineBookmarksDetails(System.IAsyncResult result)
        {
            return base.Channel.EndGetTimeLineBookmarksDetails(result);
        }

        /// <summary>
        /// Expects token in slot 0 and two boxed DateTime values in slots 1 and 2, in from-then-to
        /// order. Swapping the two dates still casts without error and sends a reversed range.
        /// </summary>
        private System.IAsyncResult OnBeginGetTimeLineBookmarksDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string token = ((string)(inValues[0]));
            System.DateTime fromDate = ((System.DateTime)(inValues[1]));
            System.DateTime toDate = ((System.DateTime)(inValues[2]));
            return this.BeginGetTimeLineBookmarksDetails(token, fromDate, toDate, callback, asyncState);
        }
    }
}
