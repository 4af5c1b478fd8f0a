/*
 * A client proxy forwards monitoring data uploads from this machine to a remote IServer service:
 * assets, and SCOM overview, alerts, search results, monitored object details, favorites, tasks,
 * task details, task results and task result details. Each call sends a username, password and
 * computer identifier along with one payload object, and no operation returns a value. An
 * operation can appear in up to three forms: a blocking call on base.Channel, a Begin/End pair
 * over the channel's asynchronous methods, and an event-based Async method. The event-based path
 * runs XAsync, then ClientBase.InvokeAsync, then OnBeginX (which unpacks the arguments and calls
 * BeginX), then OnEndX (which calls EndX). OnXCompleted is posted last and raises the XCompleted
 * event. The three delegates per operation are cached in instance fields and shared by all
 * event-based calls made through the same client.
 */
namespace RalleZa.Service.ServerService {
    /// <remarks/>
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        /// <remarks/>
        public void SetAssetsAsync(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets, object userState) {
            // Each delegate is built only on the first call on this client and reused afterwards,
            // so repeated uploads allocate just the argument array and the operation state inside
            // InvokeAsync.
            if ((this.onBeginSetAssetsDelegate == null)) {
                this.onBeginSetAssetsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAssets);
            }
            // The end delegate is what InvokeAsync calls once the channel's asynchronous call
            // finishes, so exceptions from the service surface there rather than in this method.
            if ((this.onEndSetAssetsDelegate == null)) {
                this.onEndSetAssetsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAssets);
            }
            // The completion callback is a SendOrPostCallback because ClientBase posts it through
            // the asynchronous operation it creates at call time, so the SetAssetsCompleted
            // handlers run in the caller's synchronization context (for example a UI thread) when
            // one exists.
            if ((this.onSetAssetsCompletedDelegate == null)) {
                this.onSetAssetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAssetsCompleted);
            }
            // Returns as soon as the operation is queued. The four values are packed positionally
            // as username, password, computerIdentifier and assets, and the begin delegate reads
            // them back by index, so this order must not change.
            base.InvokeAsync(this.onBeginSetAssetsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        assets}, this.onEndSetAssetsDelegate, this.onSetAssetsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks the calling thread until the service replies. Any fault or communication error is
        /// thrown straight to the caller here instead of being reported through
        /// SetSCOMOverviewCompleted.
        /// </summary>
        public void SetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview) {
            base.Channel.SetSCOMOverview(username, password, computerIdentifier, overview);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview, System.AsyncCallback callback, object asyncState) {
            // Starts the call without blocking and hands callback and asyncState unchanged to the
            // channel. The returned IAsyncResult must later be passed to EndSetSCOMOverview, or
            // errors from the service go unobserved.
            return base.Channel.BeginSetSCOMOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMOverview(System.IAsyncResult result) {
            // Waits for the call started by BeginSetSCOMOverview to finish if it has not yet done
            // so, and rethrows any error the service or transport produced.
            base.Channel.EndSetSCOMOverview(result);
        }

        /// <summary>
        /// Unpacks the array built by SetSCOMOverviewAsync. For example, {"u", "p", "pc1",
        /// overview} becomes BeginSetSCOMOverview("u", "p", "pc1", overview, callback, asyncState).
        /// A value of the wrong type at any index would throw InvalidCastException here.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMOverview overview = ((RalleZa.Types.SCOMOverview)(inValues[3]));
            return this.BeginSetSCOMOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }

        /// <summary>
        /// Ending the call is what surfaces a failure to InvokeAsync, which stores it as the Error
        /// of the completion arguments. The operation has no return or out values, so null is given
        /// back as the result array.
        /// </summary>
        private object[] OnEndSetSCOMOverview(System.IAsyncResult result) {
            this.EndSetSCOMOverview(result);
            return null;
        }

        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs that ClientBase built from the end step.
        /// Without subscribers the method does nothing, so a failed upload with no handler passes
        /// silently.
        /// </summary>
        private void OnSetSCOMOverviewCompleted(object state) {
            if ((this.SetSCOMOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are carried over. The Results array is
                // dropped because the end step always returns null for this operation.
                this.SetSCOMOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview) {
            // Passes a null userState, so a SetSCOMOverviewCompleted handler cannot use UserState
            // to tell several overlapping overview uploads apart.
            this.SetSCOMOverviewAsync(username, password, computerIdentifier, overview, null);
        }

        public void SetSCOMOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview, object userState) {
            // The same lazy creation as for assets applies here. Three separate fields per
            // operation keep the overview callbacks from being mixed with those of other
            // operations on the shared client.
            if ((this.onBeginSetSCOMOverviewDelegate == null)) {
                this.onBeginSetSCOMOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMOverview);
            }
            if ((this.onEndSetSCOMOverviewDelegate == null)) {
                this.onEndSetSCOMOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMOverview);
            }
            if ((this.onSetSCOMOverviewCompletedDelegate == null)) {
                this.onSetSCOMOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMOverviewCompleted);
            }
            // Positions 0 to 3 of this array are exactly the indexes OnBeginSetSCOMOverview casts.
            // Adding a parameter means changing both places together.
            base.InvokeAsync(this.onBeginSetSCOMOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetSCOMOverviewDelegate, this.onSetSCOMOverviewCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the alerts payload synchronously. The thread waits for the reply, and errors
        /// propagate as exceptions rather than through SetSCOMAlertsCompleted.
        /// </summary>
        public void SetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts) {
            base.Channel.SetSCOMAlerts(username, password, computerIdentifier, alerts);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the alerts upload. callback fires when the channel completes,
            // and the caller must then call EndSetSCOMAlerts with the same IAsyncResult.
            return base.Channel.BeginSetSCOMAlerts(username, password, computerIdentifier, alerts, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMAlerts(System.IAsyncResult result) {
            // Completes the alerts upload. This is the point where service faults or transport
            // errors are thrown for the Begin/End style of call.
            base.Channel.EndSetSCOMAlerts(result);
        }

        /// <summary>
        /// Reads the packed arguments back in the fixed order username, password,
        /// computerIdentifier, alerts. The fourth slot must hold a SCOMAlerts instance (or null) or
        /// the cast fails.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMAlerts alerts = ((RalleZa.Types.SCOMAlerts)(inValues[3]));
            return this.BeginSetSCOMAlerts(username, password, computerIdentifier, alerts, callback, asyncState);
        }

        /// <summary>
        /// Null is returned because the alerts operation yields no values. Any exception from
        /// EndSetSCOMAlerts is caught by ClientBase and reported as the completion Error.
        /// </summary>
        private object[] OnEndSetSCOMAlerts(System.IAsyncResult result) {
            this.EndSetSCOMAlerts(result);
            return null;
        }

        /// <summary>
        /// Runs in the context captured when SetSCOMAlertsAsync was called. The event is read once
        /// for the null test and again for the invocation.
        /// </summary>
        private void OnSetSCOMAlertsCompleted(object state) {
            if ((this.SetSCOMAlertsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The sender is this client. A handler should check e.Error before assuming the
                // alerts reached the server, since failures arrive here rather than as thrown
                // exceptions.
                this.SetSCOMAlertsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMAlertsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts) {
            // Convenience overload; a null userState means completions of concurrent alert uploads
            // cannot be distinguished by state.
            this.SetSCOMAlertsAsync(username, password, computerIdentifier, alerts, null);
        }

        /// <summary>
        /// Caches the begin, end and completed delegates for alerts the first time this overload
        /// runs on the client.
        /// </summary>
        public void SetSCOMAlertsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts, object userState) {
            if ((this.onBeginSetSCOMAlertsDelegate == null)) {
                this.onBeginSetSCOMAlertsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMAlerts);
            }
            if ((this.onEndSetSCOMAlertsDelegate == null)) {
                this.onEndSetSCOMAlertsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMAlerts);
            }
            if ((this.onSetSCOMAlertsCompletedDelegate == null)) {
                this.onSetSCOMAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMAlertsCompleted);
            }
            // Hands the packed alerts call to ClientBase, which drives begin, end and the posted
            // completion and returns immediately to the caller.
            base.InvokeAsync(this.onBeginSetSCOMAlertsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        alerts}, this.onEndSetSCOMAlertsDelegate, this.onSetSCOMAlertsCompletedDelegate, userState);
        }

        /// <summary>
        /// The parameter named result is the payload being uploaded, not an asynchronous handle.
        /// The call blocks until the server acknowledges it.
        /// </summary>
        public void SetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result) {
            base.Channel.SetSCOMSearchResults(username, password, computerIdentifier, result);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result, System.AsyncCallback callback, object asyncState) {
            // Begins the search-results upload. The result argument here is still the
            // SCOMSearchResult payload, and the returned IAsyncResult is what
            // EndSetSCOMSearchResults needs.
            return base.Channel.BeginSetSCOMSearchResults(username, password, computerIdentifier, result, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMSearchResults(System.IAsyncResult result) {
            // Finishes the search-results upload and throws if it failed. Calling it before
            // completion blocks until the channel is done.
            base.Channel.EndSetSCOMSearchResults(result);
        }

        /// <summary>
        /// Index 3 is cast to SCOMSearchResult and reused under the name result before being passed
        /// to BeginSetSCOMSearchResults.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMSearchResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMSearchResult result = ((RalleZa.Types.SCOMSearchResult)(inValues[3]));
            return this.BeginSetSCOMSearchResults(username, password, computerIdentifier, result, callback, asyncState);
        }

        /// <summary>
        /// result here is the asynchronous handle, which differs from the payload of the same name
        /// in the other search-results methods. Null is returned since there is no reply data.
        /// </summary>
        private object[] OnEndSetSCOMSearchResults(System.IAsyncResult result) {
            this.EndSetSCOMSearchResults(result);
            return null;
        }

        /// <summary>
        /// Raises SetSCOMSearchResultsCompleted only when at least one handler is attached,
        /// converting ClientBase's arguments to a plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnSetSCOMSearchResultsCompleted(object state) {
            if ((this.SetSCOMSearchResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMSearchResultsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMSearchResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result) {
            // Forwards with a null userState to the overload that sets up the delegates.
            this.SetSCOMSearchResultsAsync(username, password, computerIdentifier, result, null);
        }

        /// <summary>
        /// Lazily builds the three search-results delegates; later calls find them non-null and
        /// skip straight to InvokeAsync.
        /// </summary>
        public void SetSCOMSearchResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result, object userState) {
            if ((this.onBeginSetSCOMSearchResultsDelegate == null)) {
                this.onBeginSetSCOMSearchResultsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMSearchResults);
            }
            if ((this.onEndSetSCOMSearchResultsDelegate == null)) {
                this.onEndSetSCOMSearchResultsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMSearchResults);
            }
            if ((this.onSetSCOMSearchResultsCompletedDelegate == null)) {
                this.onSetSCOMSearchResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMSearchResultsCompleted);
            }
            // The payload goes last in the array, matching the cast at index 3 in
            // OnBeginSetSCOMSearchResults.
            base.InvokeAsync(this.onBeginSetSCOMSearchResultsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        result}, this.onEndSetSCOMSearchResultsDelegate, this.onSetSCOMSearchResultsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of monitored object details for the given computer identifier.
        /// </summary>
        public void SetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details) {
            base.Channel.SetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details, System.AsyncCallback callback, object asyncState) {
            // Starts the details upload asynchronously. The callback and asyncState pass through
            // to the channel, and EndSetSCOMMonitoredObjectDetails must be called to finish it.
            return base.Channel.BeginSetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectDetails(System.IAsyncResult result) {
            // Completes the details upload and rethrows any failure that occurred during it.
            base.Channel.EndSetSCOMMonitoredObjectDetails(result);
        }

        /// <summary>
        /// Unpacks the four values for the details upload in the fixed order set by
        /// SetSCOMMonitoredObjectDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectDetails details = ((RalleZa.Types.SCOMMonitoredObjectDetails)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// The end step exists only to observe completion and errors; its result is discarded and
        /// null returned.
        /// </summary>
        private object[] OnEndSetSCOMMonitoredObjectDetails(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectDetails(result);
            return null;
        }

        /// <summary>
        /// Translates the completion into SetSCOMMonitoredObjectDetailsCompleted, passing along any
        /// error, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnSetSCOMMonitoredObjectDetailsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details) {
            // Overload that supplies null as userState.
            this.SetSCOMMonitoredObjectDetailsAsync(username, password, computerIdentifier, details, null);
        }

        /// <summary>
        /// Same lazy delegate setup as the other operations, using the monitored-object-details
        /// fields.
        /// </summary>
        public void SetSCOMMonitoredObjectDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectDetailsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectDetails);
            }
            if ((this.onEndSetSCOMMonitoredObjectDetailsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectDetails);
            }
            if ((this.onSetSCOMMonitoredObjectDetailsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectDetailsCompleted);
            }
            // Queues the details upload. The array order username, password, computerIdentifier,
            // details matches the indexes read in OnBeginSetSCOMMonitoredObjectDetails.
            base.InvokeAsync(this.onBeginSetSCOMMonitoredObjectDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMMonitoredObjectDetailsDelegate, this.onSetSCOMMonitoredObjectDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Uploads favorites synchronously; any exception reaches the caller directly.
        /// </summary>
        public void SetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites) {
            base.Channel.SetSCOMFavorites(username, password, computerIdentifier, favorites);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites, System.AsyncCallback callback, object asyncState) {
            // Starts the favorites upload on the channel without blocking the caller.
            return base.Channel.BeginSetSCOMFavorites(username, password, computerIdentifier, favorites, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMFavorites(System.IAsyncResult result) {
            // Ends the favorites upload; it must receive the IAsyncResult that
            // BeginSetSCOMFavorites returned.
            base.Channel.EndSetSCOMFavorites(result);
        }

        /// <summary>
        /// Index 3 must hold a SCOMFavorites value; the first three slots are the credential and
        /// computer strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMFavorites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMFavorites favorites = ((RalleZa.Types.SCOMFavorites)(inValues[3]));
            return this.BeginSetSCOMFavorites(username, password, computerIdentifier, favorites, callback, asyncState);
        }

        /// <summary>
        /// The favorites operation returns nothing, so the result array is null and only success or
        /// failure matters.
        /// </summary>
        private object[] OnEndSetSCOMFavorites(System.IAsyncResult result) {
            this.EndSetSCOMFavorites(result);
            return null;
        }

        /// <summary>
        /// Forwards the outcome to SetSCOMFavoritesCompleted subscribers; with none attached the
        /// result is discarded.
        /// </summary>
        private void OnSetSCOMFavoritesCompleted(object state) {
            if ((this.SetSCOMFavoritesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMFavoritesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMFavoritesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites) {
            // Delegates to the userState overload with null.
            this.SetSCOMFavoritesAsync(username, password, computerIdentifier, favorites, null);
        }

        /// <summary>
        /// Creates the favorites delegates on first use so that all favorites calls on this client
        /// share them.
        /// </summary>
        public void SetSCOMFavoritesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites, object userState) {
            if ((this.onBeginSetSCOMFavoritesDelegate == null)) {
                this.onBeginSetSCOMFavoritesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMFavorites);
            }
            if ((this.onEndSetSCOMFavoritesDelegate == null)) {
                this.onEndSetSCOMFavoritesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMFavorites);
            }
            if ((this.onSetSCOMFavoritesCompletedDelegate == null)) {
                this.onSetSCOMFavoritesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMFavoritesCompleted);
            }
            // Passes the packed favorites arguments and cached delegates to ClientBase.InvokeAsync
            // and returns at once.
            base.InvokeAsync(this.onBeginSetSCOMFavoritesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        favorites}, this.onEndSetSCOMFavoritesDelegate, this.onSetSCOMFavoritesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of the task list for a monitored object.
        /// </summary>
        public void SetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks) {
            base.Channel.SetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks, System.AsyncCallback callback, object asyncState) {
            // Begins the tasks upload. The caller owns the returned IAsyncResult and must complete
            // it with EndSetSCOMMonitoredObjectTasks.
            return base.Channel.BeginSetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTasks(System.IAsyncResult result) {
            // Completes the tasks upload; failures are thrown here in the Begin/End style.
            base.Channel.EndSetSCOMMonitoredObjectTasks(result);
        }

        /// <summary>
        /// Rebuilds the typed arguments for the tasks upload from the object array by position.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTasks tasks = ((RalleZa.Types.SCOMMonitoredObjectTasks)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }

        /// <summary>
        /// Observes completion of the tasks upload and yields no values.
        /// </summary>
        private object[] OnEndSetSCOMMonitoredObjectTasks(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTasks(result);
            return null;
        }

        /// <summary>
        /// Raises SetSCOMMonitoredObjectTasksCompleted with the error, cancellation and userState
        /// taken from ClientBase's completion arguments.
        /// </summary>
        private void OnSetSCOMMonitoredObjectTasksCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTasksCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTasksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTasksAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks) {
            // Null userState overload for the tasks upload.
            this.SetSCOMMonitoredObjectTasksAsync(username, password, computerIdentifier, tasks, null);
        }

        /// <summary>
        /// Lazily initialises the tasks delegates before queuing the call.
        /// </summary>
        public void SetSCOMMonitoredObjectTasksAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTasksDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTasksDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTasks);
            }
            if ((this.onEndSetSCOMMonitoredObjectTasksDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTasksDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTasks);
            }
            if ((this.onSetSCOMMonitoredObjectTasksCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTasksCompleted);
            }
            // The tasks payload is packed fourth, which is the slot
            // OnBeginSetSCOMMonitoredObjectTasks casts to SCOMMonitoredObjectTasks.
            base.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTasksDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        tasks}, this.onEndSetSCOMMonitoredObjectTasksDelegate, this.onSetSCOMMonitoredObjectTasksCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of task details; the thread waits for the reply.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details) {
            base.Channel.SetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details, System.AsyncCallback callback, object asyncState) {
            // Starts the task-details upload asynchronously with the caller's callback and state.
            return base.Channel.BeginSetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTaskDetails(System.IAsyncResult result) {
            // Finishes the task-details upload and surfaces any error.
            base.Channel.EndSetSCOMMonitoredObjectTaskDetails(result);
        }

        /// <summary>
        /// Index-based unpacking for task details; the order must stay in step with
        /// SetSCOMMonitoredObjectTaskDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTaskDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskDetails details = ((RalleZa.Types.SCOMMonitoredObjectTaskDetails)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the task-details operation has no reply values.
        /// </summary>
        private object[] OnEndSetSCOMMonitoredObjectTaskDetails(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTaskDetails(result);
            return null;
        }

        /// <summary>
        /// Raises SetSCOMMonitoredObjectTaskDetailsCompleted only when handlers are attached.
        /// </summary>
        private void OnSetSCOMMonitoredObjectTaskDetailsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTaskDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTaskDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTaskDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details) {
            // Supplies null as userState.
            this.SetSCOMMonitoredObjectTaskDetailsAsync(username, password, computerIdentifier, details, null);
        }

        /// <summary>
        /// Creates the three task-details delegates on the first call and reuses them afterwards.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTaskDetailsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTaskDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTaskDetails);
            }
            if ((this.onEndSetSCOMMonitoredObjectTaskDetailsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTaskDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTaskDetails);
            }
            if ((this.onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTaskDetailsCompleted);
            }
            // Queues the task-details upload through ClientBase without waiting for it.
            base.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTaskDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMMonitoredObjectTaskDetailsDelegate, this.onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of task results for a monitored object.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results) {
            base.Channel.SetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results, System.AsyncCallback callback, object asyncState) {
            // Begins the task-results upload; complete it with
            // EndSetSCOMMonitoredObjectTaskResults.
            return base.Channel.BeginSetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTaskResults(System.IAsyncResult result) {
            // Ends the task-results upload and rethrows any failure.
            base.Channel.EndSetSCOMMonitoredObjectTaskResults(result);
        }

        /// <summary>
        /// Reads username, password, computerIdentifier and the SCOMMonitoredObjectTaskResults
        /// payload from slots 0 to 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTaskResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskResults results = ((RalleZa.Types.SCOMMonitoredObjectTaskResults)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results, callback, asyncState);
        }

        /// <summary>
        /// The end step only confirms completion or records the error; no values are returned.
        /// </summary>
        private object[] OnEndSetSCOMMonitoredObjectTaskResults(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTaskResults(result);
            return null;
        }

        /// <summary>
        /// Converts the completion of a task-results upload into the public event for subscribers.
        /// </summary>
        private void OnSetSCOMMonitoredObjectTaskResultsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTaskResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTaskResultsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTaskResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results) {
            // Null userState convenience overload.
            this.SetSCOMMonitoredObjectTaskResultsAsync(username, password, computerIdentifier, results, null);
        }

        /// <summary>
        /// Lazy creation of the task-results delegates, stored in their own fields.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTaskResultsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTaskResultsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTaskResults);
            }
            if ((this.onEndSetSCOMMonitoredObjectTaskResultsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTaskResultsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTaskResults);
            }
            if ((this.onSetSCOMMonitoredObjectTaskResultsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTaskResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTaskResultsCompleted);
            }
            // The array order here fixes what OnBeginSetSCOMMonitoredObjectTaskResults reads back.
            base.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTaskResultsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        results}, this.onEndSetSCOMMonitoredObjectTaskResultsDelegate, this.onSetSCOMMonitoredObjectTaskResultsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of the details of a single task result, sent with the same credentials
        /// and computer identifier as every other call.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details) {
            base.Channel.SetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, System.AsyncCallback callback, object asyncState) {
            // Starts the task-result-details upload asynchronously; the returned handle goes to
            // EndSetSCOMMonitoredObjectTaskResultDetails.
            return base.Channel.BeginSetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            // Completes the task-result-details upload and throws if it failed.
            base.Channel.EndSetSCOMMonitoredObjectTaskResultDetails(result);
        }

        /// <summary>
        /// Unpacks the four positional values for task result details. The fourth must be a
        /// SCOMMonitoredObjectTaskResultDetails or the cast throws.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTaskResultDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details = ((RalleZa.Types.SCOMMonitoredObjectTaskResultDetails)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// Ends the call for its error reporting only; null stands in for the empty result set of
        /// this void operation.
        /// </summary>
        private object[] OnEndSetSCOMMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTaskResultDetails(result);
            return null;
        }
    }
}
