/*
 * Exposes a set of remote operations through the WCF client base, and each one can be called in
 * three ways: as a blocking call, as a Begin/End pair, or as an Async method that returns at once
 * and later raises a Completed event. The blocking and Begin/End members hand their arguments
 * straight to base.Channel. In the event style, the Async method packs its arguments into an
 * object array and passes three cached delegates to ClientBase.InvokeAsync. The OnBegin delegate
 * unpacks the array and calls the Begin member. The OnEnd delegate calls End and wraps the result
 * in a one-element array. The Completed callback turns the base completion args into a typed args
 * object and raises the event. The delegates live in instance fields and are created the first
 * time each Async method runs.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// Unpacks the argument array built by SetAutomationWorkflowActionStatusAsync. Indices 0 to
        /// 3 must stay in the same order as that array, because a mismatch only shows up at run
        /// time, as an InvalidCastException from the casts below.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutomationWorkflowActionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            // A null entry casts to a null reference without error, so a null actionStatus is
            // carried through to the channel unchanged.
            RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus = ((RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters)(inValues[3]));
            return this.BeginSetAutomationWorkflowActionStatus(username, password, systemIdentifier, actionStatus, callback, asyncState);
        }

        /// <summary>
        /// Runs after the channel operation completes. If the call failed, End rethrows the error
        /// here, and InvokeAsync catches it and places it in the Error of the completion args
        /// instead of letting it escape.
        /// </summary>
        private object[] OnEndSetAutomationWorkflowActionStatus(System.IAsyncResult result) {
            RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse retVal = this.EndSetAutomationWorkflowActionStatus(result);
            // The end-delegate signature must return object[], so the single result is wrapped
            // here. This array is what the completion callback later receives as e.Results.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this through the synchronization context that was current when the
        /// call started. In a UI application, handlers therefore run on the thread that made the
        /// call and not on a pool thread.
        /// </summary>
        private void OnSetAutomationWorkflowActionStatusCompleted(object state) {
            // When nothing has subscribed, the result is discarded here, and so is any error
            // carried in e.Error, without notice.
            if ((this.SetAutomationWorkflowActionStatusCompleted != null)) {
                // The state posted by ClientBase is its InvokeAsyncCompletedEventArgs, so a direct
                // cast recovers it.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the raw result array, the error, the cancellation flag and the caller's
                // state into the typed args that subscribers receive.
                this.SetAutomationWorkflowActionStatusCompleted(this, new SetAutomationWorkflowActionStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state. If several calls are in flight at once, a handler then cannot
        /// tell them apart by UserState.
        /// </summary>
        public void SetAutomationWorkflowActionStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus) {
            this.SetAutomationWorkflowActionStatusAsync(username, password, systemIdentifier, actionStatus, null);
        }

        /// <summary>
        /// Returns as soon as the call is queued; the outcome is reported only through
        /// SetAutomationWorkflowActionStatusCompleted. Passing a distinct userState for each call
        /// lets one handler match each result to the call that produced it.
        /// </summary>
        public void SetAutomationWorkflowActionStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus, object userState) {
            // Each delegate is created once per client instance and reused by every later call to
            // this operation, so repeated calls do not allocate new ones.
            if ((this.onBeginSetAutomationWorkflowActionStatusDelegate == null)) {
                this.onBeginSetAutomationWorkflowActionStatusDelegate = new BeginOperationDelegate(this.OnBeginSetAutomationWorkflowActionStatus);
            }
            if ((this.onEndSetAutomationWorkflowActionStatusDelegate == null)) {
                this.onEndSetAutomationWorkflowActionStatusDelegate = new EndOperationDelegate(this.OnEndSetAutomationWorkflowActionStatus);
            }
            if ((this.onSetAutomationWorkflowActionStatusCompletedDelegate == null)) {
                this.onSetAutomationWorkflowActionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutomationWorkflowActionStatusCompleted);
            }
            // The order of this array fixes the indices that
            // OnBeginSetAutomationWorkflowActionStatus reads back. Reordering one side without the
            // other breaks the casts at run time.
            base.InvokeAsync(this.onBeginSetAutomationWorkflowActionStatusDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        actionStatus}, this.onEndSetAutomationWorkflowActionStatusDelegate, this.onSetAutomationWorkflowActionStatusCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns the channel's result directly. Here fileId is an int, while
        /// the V2 operation below takes a long.
        /// </summary>
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId) {
            return base.Channel.GetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId);
        }

        /// <summary>
        /// The Advanced editor-browsable flag hides this from completion lists under default
        /// settings. The IAsyncResult it returns must later be passed to
        /// EndGetManagedStorageFileDownloadInfo to collect the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId, callback, asyncState);
        }

        /// <summary>
        /// If the operation has not finished, this waits until it does. Any error raised during the
        /// call is rethrown here rather than at Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo EndGetManagedStorageFileDownloadInfo(System.IAsyncResult result) {
            return base.Channel.EndGetManagedStorageFileDownloadInfo(result);
        }

        /// <summary>
        /// Recovers the four arguments packed by GetManagedStorageFileDownloadInfoAsync, in the
        /// same index order.
        /// </summary>
        private System.IAsyncResult OnBeginGetManagedStorageFileDownloadInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Unboxing needs the boxed value to be exactly an int. The Async method boxes its int
            // parameter, so the types match, but a long placed at index 3 would throw
            // InvalidCastException here.
            int fileId = ((int)(inValues[3]));
            return this.BeginGetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId, callback, asyncState);
        }

        /// <summary>
        /// Completes the call started by OnBeginGetManagedStorageFileDownloadInfo. Errors thrown by
        /// End are captured by InvokeAsync into the completion args.
        /// </summary>
        private object[] OnEndGetManagedStorageFileDownloadInfo(System.IAsyncResult result) {
            RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo retVal = this.EndGetManagedStorageFileDownloadInfo(result);
            // The download-info object, which may be null, goes at index 0 of the array that later
            // becomes e.Results.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetManagedStorageFileDownloadInfoCompleted on the captured synchronization
        /// context, or does nothing if no handler is attached.
        /// </summary>
        private void OnGetManagedStorageFileDownloadInfoCompleted(object state) {
            if ((this.GetManagedStorageFileDownloadInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetManagedStorageFileDownloadInfoCompleted(this, new GetManagedStorageFileDownloadInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Same as the overload below, with a null user state.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoAsync(string username, string password, string computerIdentifier, int fileId) {
            this.GetManagedStorageFileDownloadInfoAsync(username, password, computerIdentifier, fileId, null);
        }

        /// <summary>
        /// The first call creates the three delegates and stores them in fields. Each later call
        /// goes straight to InvokeAsync with the cached instances.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoAsync(string username, string password, string computerIdentifier, int fileId, object userState) {
            if ((this.onBeginGetManagedStorageFileDownloadInfoDelegate == null)) {
                this.onBeginGetManagedStorageFileDownloadInfoDelegate = new BeginOperationDelegate(this.OnBeginGetManagedStorageFileDownloadInfo);
            }
            if ((this.onEndGetManagedStorageFileDownloadInfoDelegate == null)) {
                this.onEndGetManagedStorageFileDownloadInfoDelegate = new EndOperationDelegate(this.OnEndGetManagedStorageFileDownloadInfo);
            }
            if ((this.onGetManagedStorageFileDownloadInfoCompletedDelegate == null)) {
                this.onGetManagedStorageFileDownloadInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetManagedStorageFileDownloadInfoCompleted);
            }
            // The argument order must match the indices read in
            // OnBeginGetManagedStorageFileDownloadInfo, and fileId is boxed here as an int.
            base.InvokeAsync(this.onBeginGetManagedStorageFileDownloadInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileId}, this.onEndGetManagedStorageFileDownloadInfoDelegate, this.onGetManagedStorageFileDownloadInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Same shape as GetManagedStorageFileDownloadInfo, but the file id is a long, so ids above
        /// int.MaxValue (2147483647) can be passed.
        /// </summary>
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId) {
            return base.Channel.GetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId);
        }

        /// <summary>
        /// Begin half of the V2 pair. The returned IAsyncResult goes to
        /// EndGetManagedStorageFileDownloadInfoV2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId, callback, asyncState);
        }

        /// <summary>
        /// Waits for and returns the V2 result, and rethrows any failure from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo EndGetManagedStorageFileDownloadInfoV2(System.IAsyncResult result) {
            return base.Channel.EndGetManagedStorageFileDownloadInfoV2(result);
        }

        /// <summary>
        /// Unpacks the array built by GetManagedStorageFileDownloadInfoV2Async. Index 3 holds the
        /// long file id.
        /// </summary>
        private System.IAsyncResult OnBeginGetManagedStorageFileDownloadInfoV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Unboxing requires the boxed value to be exactly a long. The V2Async methods box
            // their long parameter, so this works. If an int such as 5 were placed in the array
            // instead, this line would throw even though 5 fits in a long.
            long fileId = ((long)(inValues[3]));
            return this.BeginGetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId, callback, asyncState);
        }

        /// <summary>
        /// Wraps the V2 result in a one-element array for InvokeAsync. It returns the same
        /// download-info type as the int-based operation.
        /// </summary>
        private object[] OnEndGetManagedStorageFileDownloadInfoV2(System.IAsyncResult result) {
            RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo retVal = this.EndGetManagedStorageFileDownloadInfoV2(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises the V2 completed event with the typed args, and is skipped when no handler is
        /// attached.
        /// </summary>
        private void OnGetManagedStorageFileDownloadInfoV2Completed(object state) {
            if ((this.GetManagedStorageFileDownloadInfoV2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetManagedStorageFileDownloadInfoV2Completed(this, new GetManagedStorageFileDownloadInfoV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoV2Async(string username, string password, string computerIdentifier, long fileId) {
            this.GetManagedStorageFileDownloadInfoV2Async(username, password, computerIdentifier, fileId, null);
        }

        /// <summary>
        /// Uses its own set of three cached delegates, separate from the int-based operation, so
        /// calls to the two versions never share callbacks.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoV2Async(string username, string password, string computerIdentifier, long fileId, object userState) {
            if ((this.onBeginGetManagedStorageFileDownloadInfoV2Delegate == null)) {
                this.onBeginGetManagedStorageFileDownloadInfoV2Delegate = new BeginOperationDelegate(this.OnBeginGetManagedStorageFileDownloadInfoV2);
            }
            if ((this.onEndGetManagedStorageFileDownloadInfoV2Delegate == null)) {
                this.onEndGetManagedStorageFileDownloadInfoV2Delegate = new EndOperationDelegate(this.OnEndGetManagedStorageFileDownloadInfoV2);
            }
            if ((this.onGetManagedStorageFileDownloadInfoV2CompletedDelegate == null)) {
                this.onGetManagedStorageFileDownloadInfoV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetManagedStorageFileDownloadInfoV2Completed);
            }
            // fileId is boxed as a long here, which matches the cast in
            // OnBeginGetManagedStorageFileDownloadInfoV2.
            base.InvokeAsync(this.onBeginGetManagedStorageFileDownloadInfoV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileId}, this.onEndGetManagedStorageFileDownloadInfoV2Delegate, this.onGetManagedStorageFileDownloadInfoV2CompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the bool from the server as is. A failure to reach the server surfaces as an
        /// exception from the channel, not as false.
        /// </summary>
        public bool IsValidAccount(string username, string password) {
            return base.Channel.IsValidAccount(username, password);
        }

        /// <summary>
        /// Begin half of the account check. It takes only the two credential strings plus the
        /// callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsValidAccount(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsValidAccount(username, password, callback, asyncState);
        }

        /// <summary>
        /// Returns the bool result, and rethrows any error captured while the call ran.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsValidAccount(System.IAsyncResult result) {
            return base.Channel.EndIsValidAccount(result);
        }

        /// <summary>
        /// Two-element unpack that mirrors the array built in IsValidAccountAsync.
        /// </summary>
        private System.IAsyncResult OnBeginIsValidAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginIsValidAccount(username, password, callback, asyncState);
        }

        /// <summary>
        /// The bool is boxed into index 0 of the result array, which is later handed on as
        /// e.Results.
        /// </summary>
        private object[] OnEndIsValidAccount(System.IAsyncResult result) {
            bool retVal = this.EndIsValidAccount(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises IsValidAccountCompleted on the captured context. The typed args receive the raw
        /// results together with the error and cancellation state.
        /// </summary>
        private void OnIsValidAccountCompleted(object state) {
            if ((this.IsValidAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.IsValidAccountCompleted(this, new IsValidAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void IsValidAccountAsync(string username, string password) {
            this.IsValidAccountAsync(username, password, null);
        }

        /// <summary>
        /// Creates the delegates on first use, then starts the call. The verdict arrives only
        /// through IsValidAccountCompleted.
        /// </summary>
        public void IsValidAccountAsync(string username, string password, object userState) {
            if ((this.onBeginIsValidAccountDelegate == null)) {
                this.onBeginIsValidAccountDelegate = new BeginOperationDelegate(this.OnBeginIsValidAccount);
            }
            if ((this.onEndIsValidAccountDelegate == null)) {
                this.onEndIsValidAccountDelegate = new EndOperationDelegate(this.OnEndIsValidAccount);
            }
            if ((this.onIsValidAccountCompletedDelegate == null)) {
                this.onIsValidAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsValidAccountCompleted);
            }
            base.InvokeAsync(this.onBeginIsValidAccountDelegate, new object[] {
                        username,
                        password}, this.onEndIsValidAccountDelegate, this.onIsValidAccountCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the server's string unchanged. This client gives no meaning to its contents and
        /// does not check it for null or empty.
        /// </summary>
        public string ValidateAccountWithErrorMessage(string username, string password) {
            return base.Channel.ValidateAccountWithErrorMessage(username, password);
        }

        /// <summary>
        /// Begin half of the string-returning validation call, paired with
        /// EndValidateAccountWithErrorMessage.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAccountWithErrorMessage(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAccountWithErrorMessage(username, password, callback, asyncState);
        }

        /// <summary>
        /// Waits for completion and returns the string, rethrowing any failure from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndValidateAccountWithErrorMessage(System.IAsyncResult result) {
            return base.Channel.EndValidateAccountWithErrorMessage(result);
        }

        /// <summary>
        /// Recovers the username and password from indices 0 and 1, in the same order as the Async
        /// method's array.
        /// </summary>
        private System.IAsyncResult OnBeginValidateAccountWithErrorMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginValidateAccountWithErrorMessage(username, password, callback, asyncState);
        }

        /// <summary>
        /// Places the string result, possibly null, at index 0 of the completion results.
        /// </summary>
        private object[] OnEndValidateAccountWithErrorMessage(System.IAsyncResult result) {
            string retVal = this.EndValidateAccountWithErrorMessage(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Forwards completion to ValidateAccountWithErrorMessageCompleted when a handler is
        /// attached.
        /// </summary>
        private void OnValidateAccountWithErrorMessageCompleted(object state) {
            if ((this.ValidateAccountWithErrorMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateAccountWithErrorMessageCompleted(this, new ValidateAccountWithErrorMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void ValidateAccountWithErrorMessageAsync(string username, string password) {
            this.ValidateAccountWithErrorMessageAsync(username, password, null);
        }

        /// <summary>
        /// Lazily creates this operation's three delegates, then hands the two-element argument
        /// array to InvokeAsync.
        /// </summary>
        public void ValidateAccountWithErrorMessageAsync(string username, string password, object userState) {
            if ((this.onBeginValidateAccountWithErrorMessageDelegate == null)) {
                this.onBeginValidateAccountWithErrorMessageDelegate = new BeginOperationDelegate(this.OnBeginValidateAccountWithErrorMessage);
            }
            if ((this.onEndValidateAccountWithErrorMessageDelegate == null)) {
                this.onEndValidateAccountWithErrorMessageDelegate = new EndOperationDelegate(this.OnEndValidateAccountWithErrorMessage);
            }
            if ((this.onValidateAccountWithErrorMessageCompletedDelegate == null)) {
                this.onValidateAccountWithErrorMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateAccountWithErrorMessageCompleted);
            }
            base.InvokeAsync(this.onBeginValidateAccountWithErrorMessageDelegate, new object[] {
                        username,
                        password}, this.onEndValidateAccountWithErrorMessageDelegate, this.onValidateAccountWithErrorMessageCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking fetch of account details. The returned object comes straight from the channel,
        /// and this client does not check it for null.
        /// </summary>
        public RalleZa.Types.AccountInfo GetAccountInfo(string username, string password) {
            return base.Channel.GetAccountInfo(username, password);
        }

        /// <summary>
        /// Begin half of the account-info fetch.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountInfo(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountInfo(username, password, callback, asyncState);
        }

        /// <summary>
        /// Returns the fetched account info, or rethrows the failure recorded for the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AccountInfo EndGetAccountInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAccountInfo(result);
        }

        /// <summary>
        /// Unpacks the credentials in the order set by GetAccountInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAccountInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetAccountInfo(username, password, callback, asyncState);
        }

        /// <summary>
        /// Wraps the account info for InvokeAsync, which passes it on as e.Results.
        /// </summary>
        private object[] OnEndGetAccountInfo(System.IAsyncResult result) {
            RalleZa.Types.AccountInfo retVal = this.EndGetAccountInfo(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetAccountInfoCompleted on the synchronization context captured when the call
        /// began.
        /// </summary>
        private void OnGetAccountInfoCompleted(object state) {
            if ((this.GetAccountInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountInfoCompleted(this, new GetAccountInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void GetAccountInfoAsync(string username, string password) {
            this.GetAccountInfoAsync(username, password, null);
        }

        /// <summary>
        /// Uses its own cached delegates, then starts the call and returns without waiting for the
        /// result.
        /// </summary>
        public void GetAccountInfoAsync(string username, string password, object userState) {
            if ((this.onBeginGetAccountInfoDelegate == null)) {
                this.onBeginGetAccountInfoDelegate = new BeginOperationDelegate(this.OnBeginGetAccountInfo);
            }
            if ((this.onEndGetAccountInfoDelegate == null)) {
                this.onEndGetAccountInfoDelegate = new EndOperationDelegate(this.OnEndGetAccountInfo);
            }
            if ((this.onGetAccountInfoCompletedDelegate == null)) {
                this.onGetAccountInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountInfoDelegate, new object[] {
                        username,
                        password}, this.onEndGetAccountInfoDelegate, this.onGetAccountInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Unlike the operations above, this takes no separate username and password parameters;
        /// only the accountDetails object is sent. The bool from the server is returned unchanged.
        /// </summary>
        public bool UpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails) {
            return base.Channel.UpdateAccountInfo(accountDetails);
        }

        /// <summary>
        /// Begin half of the update, carrying the single details argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAccountInfo(accountDetails, callback, asyncState);
        }

        /// <summary>
        /// Returns the update's bool, and rethrows any failure from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateAccountInfo(System.IAsyncResult result) {
            return base.Channel.EndUpdateAccountInfo(result);
        }

        /// <summary>
        /// The argument array has one element, so only index 0 is read.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateAccountInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.AccountDetails accountDetails = ((RalleZa.Types.AccountDetails)(inValues[0]));
            return this.BeginUpdateAccountInfo(accountDetails, callback, asyncState);
        }

        /// <summary>
        /// Boxes the bool result into a one-element array.
        /// </summary>
        private object[] OnEndUpdateAccountInfo(System.IAsyncResult result) {
            bool retVal = this.EndUpdateAccountInfo(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises UpdateAccountInfoCompleted when a handler is attached. Otherwise the result and
        /// any error are dropped.
        /// </summary>
        private void OnUpdateAccountInfoCompleted(object state) {
            if ((this.UpdateAccountInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAccountInfoCompleted(this, new UpdateAccountInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void UpdateAccountInfoAsync(RalleZa.Types.AccountDetails accountDetails) {
            this.UpdateAccountInfoAsync(accountDetails, null);
        }

        /// <summary>
        /// Creates the delegates on first use, then queues the update with the details object as
        /// the only packed argument.
        /// </summary>
        public void UpdateAccountInfoAsync(RalleZa.Types.AccountDetails accountDetails, object userState) {
            if ((this.onBeginUpdateAccountInfoDelegate == null)) {
                this.onBeginUpdateAccountInfoDelegate = new BeginOperationDelegate(this.OnBeginUpdateAccountInfo);
            }
            if ((this.onEndUpdateAccountInfoDelegate == null)) {
                this.onEndUpdateAccountInfoDelegate = new EndOperationDelegate(this.OnEndUpdateAccountInfo);
            }
            if ((this.onUpdateAccountInfoCompletedDelegate == null)) {
                this.onUpdateAccountInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAccountInfoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAccountInfoDelegate, new object[] {
                        accountDetails}, this.onEndUpdateAccountInfoDelegate, this.onUpdateAccountInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the server's Request array unchanged, including a null or empty array, without
        /// further checks here.
        /// </summary>
        public RalleZa.Types.Request[] RegisterOnline(string username, string password, string computerIdentifier) {
            return base.Channel.RegisterOnline(username, password, computerIdentifier);
        }

        /// <summary>
        /// Begin half of the online registration, taking the computer identifier as a third string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterOnline(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterOnline(username, password, computerIdentifier, callback, asyncState);
        }

        /// <summary>
        /// Returns the Request array once the call finishes, and rethrows any error from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterOnline(System.IAsyncResult result) {
            return base.Channel.EndRegisterOnline(result);
        }

        /// <summary>
        /// Three-element unpack: the username, the password and then the computer identifier,
        /// matching RegisterOnlineAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterOnline(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginRegisterOnline(username, password, computerIdentifier, callback, asyncState);
        }

        /// <summary>
        /// The array result sits as a single element inside the outer object array, so e.Results
        /// holds the Request array at index 0 rather than being the Request array itself.
        /// </summary>
        private object[] OnEndRegisterOnline(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterOnline(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises RegisterOnlineCompleted on the captured context.
        /// </summary>
        private void OnRegisterOnlineCompleted(object state) {
            if ((this.RegisterOnlineCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterOnlineCompleted(this, new RegisterOnlineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void RegisterOnlineAsync(string username, string password, string computerIdentifier) {
            this.RegisterOnlineAsync(username, password, computerIdentifier, null);
        }

        /// <summary>
        /// Creates this operation's delegates once, then queues the call with the three arguments
        /// in the order OnBeginRegisterOnline expects.
        /// </summary>
        public void RegisterOnlineAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginRegisterOnlineDelegate == null)) {
                this.onBeginRegisterOnlineDelegate = new BeginOperationDelegate(this.OnBeginRegisterOnline);
            }
            if ((this.onEndRegisterOnlineDelegate == null)) {
                this.onEndRegisterOnlineDelegate = new EndOperationDelegate(this.OnEndRegisterOnline);
            }
            if ((this.onRegisterOnlineCompletedDelegate == null)) {
                this.onRegisterOnlineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterOnlineCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterOnlineDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndRegisterOnlineDelegate, this.onRegisterOnlineCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a ComputerInformation object instead of a plain identifier string and returns the
        /// server's Request array unchanged.
        /// </summary>
        public RalleZa.Types.Request[] RegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterComputer(username, password, computer);
        }

        /// <summary>
        /// Begin half of RegisterComputer. The object passed in is the one serialized for the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterComputer(username, password, computer, callback, asyncState);
        }

        /// <summary>
        /// Returns the Request array, and rethrows any failure from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterComputer(result);
        }

        /// <summary>
        /// Index 2 must hold a ComputerInformation or null; any other type throws
        /// InvalidCastException on the cast.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ComputerInformation computer = ((RalleZa.Types.ComputerInformation)(inValues[2]));
            return this.BeginRegisterComputer(username, password, computer, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned Request array as the single completion result.
        /// </summary>
        private object[] OnEndRegisterComputer(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterComputer(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises RegisterComputerCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnRegisterComputerCompleted(object state) {
            if ((this.RegisterComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterComputerCompleted(this, new RegisterComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void RegisterComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer) {
            this.RegisterComputerAsync(username, password, computer, null);
        }

        /// <summary>
        /// Lazily creates the delegates, then queues the call with the credentials and the computer
        /// object.
        /// </summary>
        public void RegisterComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer, object userState) {
            if ((this.onBeginRegisterComputerDelegate == null)) {
                this.onBeginRegisterComputerDelegate = new BeginOperationDelegate(this.OnBeginRegisterComputer);
            }
            if ((this.onEndRegisterComputerDelegate == null)) {
                this.onEndRegisterComputerDelegate = new EndOperationDelegate(this.OnEndRegisterComputer);
            }
            if ((this.onRegisterComputerCompletedDelegate == null)) {
                this.onRegisterComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterComputerDelegate, new object[] {
                        username,
                        password,
                        computer}, this.onEndRegisterComputerDelegate, this.onRegisterComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Same signature as RegisterComputer, but calls the channel's RegisterWindowsComputer
        /// operation instead.
        /// </summary>
        public RalleZa.Types.Request[] RegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterWindowsComputer(username, password, computer);
        }

        /// <summary>
        /// Begin half of the Windows registration, paired with EndRegisterWindowsComputer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterWindowsComputer(username, password, computer, callback, asyncState);
        }

        /// <summary>
        /// Returns the Request array from the Windows registration, or rethrows the failure
        /// recorded for the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterWindowsComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterWindowsComputer(result);
        }

        /// <summary>
        /// Unpacks the same three-element layout as OnBeginRegisterComputer, in the same order.
        /// </summary>
        private System.IAsyncResult OnBeginRegisterWindowsComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ComputerInformation computer = ((RalleZa.Types.ComputerInformation)(inValues[2]));
            return this.BeginRegisterWindowsComputer(username, password, computer, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned Request array as the single result.
        /// </summary>
        private object[] OnEndRegisterWindowsComputer(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterWindowsComputer(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises RegisterWindowsComputerCompleted when a handler is attached.
        /// </summary>
        private void OnRegisterWindowsComputerCompleted(object state) {
            if ((this.RegisterWindowsComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterWindowsComputerCompleted(this, new RegisterWindowsComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void RegisterWindowsComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer) {
            this.RegisterWindowsComputerAsync(username, password, computer, null);
        }

        /// <summary>
        /// Uses delegates separate from RegisterComputer's, so completion is reported only through
        /// RegisterWindowsComputerCompleted.
        /// </summary>
        public void RegisterWindowsComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer, object userState) {
            if ((this.onBeginRegisterWindowsComputerDelegate == null)) {
                this.onBeginRegisterWindowsComputerDelegate = new BeginOperationDelegate(this.OnBeginRegisterWindowsComputer);
            }
            if ((this.onEndRegisterWindowsComputerDelegate == null)) {
                this.onEndRegisterWindowsComputerDelegate = new EndOperationDelegate(this.OnEndRegisterWindowsComputer);
            }
            if ((this.onRegisterWindowsComputerCompletedDelegate == null)) {
                this.onRegisterWindowsComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterWindowsComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterWindowsComputerDelegate, new object[] {
                        username,
                        password,
                        computer}, this.onEndRegisterWindowsComputerDelegate, this.onRegisterWindowsComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Same signature again, but routed to the channel's RegisterLinuxComputer operation. The
        /// returned Request array is passed back unchanged.
        /// </summary>
        public RalleZa.Types.Request[] RegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterLinuxComputer(username, password, computer);
        }

        /// <summary>
        /// Begin half of the Linux registration. The IAsyncResult it returns must go to
        /// EndRegisterLinuxComputer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterLinuxComputer(username, password, computer, callback, asyncState);
        }

        /// <summary>
        /// Waits for the Linux registration to finish and returns its Request array, rethrowing any
        /// error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterLinuxComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterLinuxComputer(result);
        }
    }
}
