/*
 * Exposes the server's operations as thin proxies over the WCF channel: password reset, feature
 * checks, agent communication data, server and module info, and reporting of port, IIS and account
 * data. Each operation comes in three forms. The synchronous and Begin/End forms call base.Channel
 * directly. The event-based XxxAsync form caches three delegates per operation, packs its
 * arguments into a positional object array and hands everything to ClientBase.InvokeAsync.
 * InvokeAsync calls OnBeginXxx, which unpacks the array by index, then OnEndXxx, which wraps any
 * return value in an object array, and finally posts OnXxxCompleted to raise the matching
 * Completed event.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        public void SetAssociatedAccountsAsync(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts, object userState) {
            // Each of the three delegates is created on first use and then kept in its field, so
            // later calls on this client reuse the same instances instead of allocating new ones.
            if ((this.onBeginSetAssociatedAccountsDelegate == null)) {
                this.onBeginSetAssociatedAccountsDelegate = new BeginOperationDelegate(this.OnBeginSetAssociatedAccounts);
            }
            if ((this.onEndSetAssociatedAccountsDelegate == null)) {
                this.onEndSetAssociatedAccountsDelegate = new EndOperationDelegate(this.OnEndSetAssociatedAccounts);
            }
            if ((this.onSetAssociatedAccountsCompletedDelegate == null)) {
                this.onSetAssociatedAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAssociatedAccountsCompleted);
            }
            // Arguments travel by position: username at index 0, password at 1 and
            // associatedAccounts at 2 form the inValues array that InvokeAsync hands to the begin
            // delegate, so this order must match the indexes that delegate reads.
            base.InvokeAsync(this.onBeginSetAssociatedAccountsDelegate, new object[] {
                        username,
                        password,
                        associatedAccounts}, this.onEndSetAssociatedAccountsDelegate, this.onSetAssociatedAccountsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: waits for the server's reply and returns its boolean, and exceptions
        /// raised by the channel reach the caller directly.
        /// </summary>
        public bool SendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode) {
            return base.Channel.SendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode);
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this method from default IntelliSense listings, but it
        /// stays public and is the method OnBeginSendPasswordResetCode calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode, System.AsyncCallback callback, object asyncState) {
            // Starts the call on the channel and returns at once; callback runs when the reply
            // arrives, and asyncState travels with the returned IAsyncResult.
            return base.Channel.BeginSendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendPasswordResetCode(System.IAsyncResult result) {
            // Must be given the IAsyncResult from the matching BeginSendPasswordResetCode; it
            // waits for that call to finish and rethrows any failure that occurred during it.
            return base.Channel.EndSendPasswordResetCode(result);
        }
        
        /// <summary>
        /// Runs inside InvokeAsync, where inValues is the array built in
        /// SendPasswordResetCodeAsync, so indexes 0 to 3 map to username, emailAddress,
        /// computerIdentifier and requestCode in that order.
        /// </summary>
        private System.IAsyncResult OnBeginSendPasswordResetCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A cast of null to string succeeds, so a null argument given to the Async method
            // reaches the server as null instead of failing here.
            string username = ((string)(inValues[0]));
            string emailAddress = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string requestCode = ((string)(inValues[3]));
            return this.BeginSendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode, callback, asyncState);
        }
        
        private object[] OnEndSendPasswordResetCode(System.IAsyncResult result) {
            // InvokeAsync calls this after the begin step; an exception thrown by
            // EndSendPasswordResetCode is captured there and surfaces as Error on the completed
            // event args, not as an exception to the original caller.
            bool retVal = this.EndSendPasswordResetCode(result);
            // The single-element array becomes Results on the event args, so the boolean reply
            // sits at index 0; a reply of true, for example, yields Results = { true }.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this through the synchronization context captured when the call
        /// started, so in a UI application the handlers run on the thread that made the Async call.
        /// </summary>
        private void OnSendPasswordResetCodeCompleted(object state) {
            // With no handler attached the method simply returns, and the outcome, including any
            // Error, is not reported anywhere from here.
            if ((this.SendPasswordResetCodeCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase built for this call,
                // and the cast is what exposes its Results, Error, Cancelled and UserState.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Passing the four values into the operation-specific args type gives handlers a
                // typed view of the reply together with the error and cancellation status.
                this.SendPasswordResetCodeCompleted(this, new SendPasswordResetCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendPasswordResetCodeAsync(string username, string emailAddress, string computerIdentifier, string requestCode) {
            // Convenience overload with a null userState; the other overload is needed when
            // several outstanding calls must be told apart in the Completed handler.
            this.SendPasswordResetCodeAsync(username, emailAddress, computerIdentifier, requestCode, null);
        }
        
        public void SendPasswordResetCodeAsync(string username, string emailAddress, string computerIdentifier, string requestCode, object userState) {
            // The begin, end and completion delegates are cached per operation, so these fields
            // are independent of the fields used by every other operation in the class.
            if ((this.onBeginSendPasswordResetCodeDelegate == null)) {
                this.onBeginSendPasswordResetCodeDelegate = new BeginOperationDelegate(this.OnBeginSendPasswordResetCode);
            }
            if ((this.onEndSendPasswordResetCodeDelegate == null)) {
                this.onEndSendPasswordResetCodeDelegate = new EndOperationDelegate(this.OnEndSendPasswordResetCode);
            }
            if ((this.onSendPasswordResetCodeCompletedDelegate == null)) {
                this.onSendPasswordResetCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendPasswordResetCodeCompleted);
            }
            // The four strings go into inValues in the order OnBeginSendPasswordResetCode reads
            // them, while userState goes to InvokeAsync separately and comes back as UserState on
            // the completed event.
            base.InvokeAsync(this.onBeginSendPasswordResetCodeDelegate, new object[] {
                        username,
                        emailAddress,
                        computerIdentifier,
                        requestCode}, this.onEndSendPasswordResetCodeDelegate, this.onSendPasswordResetCodeCompletedDelegate, userState);
        }
        
        public bool ResetPassword(string username, string resetCode, string computerIdentifier, string newPassword) {
            // Synchronous reset: the server's boolean is returned unchanged, and no check on the
            // reset code or new password is made here before sending.
            return base.Channel.ResetPassword(username, resetCode, computerIdentifier, newPassword);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetPassword(string username, string resetCode, string computerIdentifier, string newPassword, System.AsyncCallback callback, object asyncState) {
            // Same asynchronous pattern as the other Begin methods; the returned IAsyncResult must
            // later be passed to EndResetPassword.
            return base.Channel.BeginResetPassword(username, resetCode, computerIdentifier, newPassword, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResetPassword(System.IAsyncResult result) {
            // Waits for the matching BeginResetPassword call and returns the server's boolean or
            // rethrows the call's failure.
            return base.Channel.EndResetPassword(result);
        }
        
        /// <summary>
        /// Unpacks the array built in ResetPasswordAsync: index 1 is resetCode and index 3 is
        /// newPassword, so swapping entries in either method would send the code in place of the
        /// new password.
        /// </summary>
        private System.IAsyncResult OnBeginResetPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string resetCode = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string newPassword = ((string)(inValues[3]));
            return this.BeginResetPassword(username, resetCode, computerIdentifier, newPassword, callback, asyncState);
        }
        
        private object[] OnEndResetPassword(System.IAsyncResult result) {
            // Wraps the boolean reply for InvokeAsync; an exception from EndResetPassword becomes
            // Error on ResetPasswordCompletedEventArgs instead.
            bool retVal = this.EndResetPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResetPasswordCompleted(object state) {
            // Raises ResetPasswordCompleted only when it has subscribers, building the typed args
            // from the state InvokeAsync posted.
            if ((this.ResetPasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResetPasswordCompleted(this, new ResetPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetPasswordAsync(string username, string resetCode, string computerIdentifier, string newPassword) {
            // Passes a null userState, so handlers cannot tell this call apart from other
            // ResetPasswordAsync calls by UserState.
            this.ResetPasswordAsync(username, resetCode, computerIdentifier, newPassword, null);
        }
        
        public void ResetPasswordAsync(string username, string resetCode, string computerIdentifier, string newPassword, object userState) {
            if ((this.onBeginResetPasswordDelegate == null)) {
                this.onBeginResetPasswordDelegate = new BeginOperationDelegate(this.OnBeginResetPassword);
            }
            if ((this.onEndResetPasswordDelegate == null)) {
                this.onEndResetPasswordDelegate = new EndOperationDelegate(this.OnEndResetPassword);
            }
            if ((this.onResetPasswordCompletedDelegate == null)) {
                this.onResetPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPasswordCompleted);
            }
            // The order username, resetCode, computerIdentifier, newPassword here must stay in
            // step with the indexes read in OnBeginResetPassword.
            base.InvokeAsync(this.onBeginResetPasswordDelegate, new object[] {
                        username,
                        resetCode,
                        computerIdentifier,
                        newPassword}, this.onEndResetPasswordDelegate, this.onResetPasswordCompletedDelegate, userState);
        }
        
        public RalleZa.Types.FeatureType[] HasFeatures(RalleZa.Types.FeatureType[] features) {
            // Sends the requested feature array and returns whatever array the server replies
            // with; this method makes no comparison between the two.
            return base.Channel.HasFeatures(features);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHasFeatures(RalleZa.Types.FeatureType[] features, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasFeatures(features, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.FeatureType[] EndHasFeatures(System.IAsyncResult result) {
            return base.Channel.EndHasFeatures(result);
        }
        
        private System.IAsyncResult OnBeginHasFeatures(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A cast of null to the array type succeeds, so a null features argument is forwarded
            // to BeginHasFeatures unchanged.
            RalleZa.Types.FeatureType[] features = ((RalleZa.Types.FeatureType[])(inValues[0]));
            return this.BeginHasFeatures(features, callback, asyncState);
        }
        
        private object[] OnEndHasFeatures(System.IAsyncResult result) {
            RalleZa.Types.FeatureType[] retVal = this.EndHasFeatures(result);
            // The reply array is wrapped as one element, so Results[0] holds the whole FeatureType
            // array, not its first feature.
            return new object[] {
                    retVal};
        }
        
        private void OnHasFeaturesCompleted(object state) {
            if ((this.HasFeaturesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive the raw Results array; the FeatureType array the server
                // returned is its only element.
                this.HasFeaturesCompleted(this, new HasFeaturesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HasFeaturesAsync(RalleZa.Types.FeatureType[] features) {
            // Null userState overload of HasFeaturesAsync.
            this.HasFeaturesAsync(features, null);
        }
        
        public void HasFeaturesAsync(RalleZa.Types.FeatureType[] features, object userState) {
            if ((this.onBeginHasFeaturesDelegate == null)) {
                this.onBeginHasFeaturesDelegate = new BeginOperationDelegate(this.OnBeginHasFeatures);
            }
            if ((this.onEndHasFeaturesDelegate == null)) {
                this.onEndHasFeaturesDelegate = new EndOperationDelegate(this.OnEndHasFeatures);
            }
            if ((this.onHasFeaturesCompletedDelegate == null)) {
                this.onHasFeaturesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasFeaturesCompleted);
            }
            // The features array is placed as a single element of inValues, not spread across it,
            // which is why OnBeginHasFeatures reads the whole array back from index 0.
            base.InvokeAsync(this.onBeginHasFeaturesDelegate, new object[] {
                        features}, this.onEndHasFeaturesDelegate, this.onHasFeaturesCompletedDelegate, userState);
        }
        
        public RalleZa.Types.AgentCommunicationData GetAgentCommunicationData(string username, string password, string computerIdentifier) {
            // Username, password and computer identifier are sent together as arguments of this
            // single call, and the server's AgentCommunicationData is returned as received.
            return base.Channel.GetAgentCommunicationData(username, password, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAgentCommunicationData(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentCommunicationData(username, password, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AgentCommunicationData EndGetAgentCommunicationData(System.IAsyncResult result) {
            return base.Channel.EndGetAgentCommunicationData(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentCommunicationData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0, 1 and 2 hold username, password and computerIdentifier, matching the
            // array built in GetAgentCommunicationDataAsync.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetAgentCommunicationData(username, password, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetAgentCommunicationData(System.IAsyncResult result) {
            // The AgentCommunicationData reply becomes element 0 of Results, and it may be null if
            // the server returns none.
            RalleZa.Types.AgentCommunicationData retVal = this.EndGetAgentCommunicationData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentCommunicationDataCompleted(object state) {
            // Skips event construction entirely when GetAgentCommunicationDataCompleted has no
            // subscribers.
            if ((this.GetAgentCommunicationDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentCommunicationDataCompleted(this, new GetAgentCommunicationDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAgentCommunicationDataAsync(string username, string password, string computerIdentifier) {
            // Null userState overload of GetAgentCommunicationDataAsync.
            this.GetAgentCommunicationDataAsync(username, password, computerIdentifier, null);
        }
        
        public void GetAgentCommunicationDataAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetAgentCommunicationDataDelegate == null)) {
                this.onBeginGetAgentCommunicationDataDelegate = new BeginOperationDelegate(this.OnBeginGetAgentCommunicationData);
            }
            if ((this.onEndGetAgentCommunicationDataDelegate == null)) {
                this.onEndGetAgentCommunicationDataDelegate = new EndOperationDelegate(this.OnEndGetAgentCommunicationData);
            }
            if ((this.onGetAgentCommunicationDataCompletedDelegate == null)) {
                this.onGetAgentCommunicationDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentCommunicationDataCompleted);
            }
            // Three arguments are packed here, so OnBeginGetAgentCommunicationData reads exactly
            // three indexes.
            base.InvokeAsync(this.onBeginGetAgentCommunicationDataDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetAgentCommunicationDataDelegate, this.onGetAgentCommunicationDataCompletedDelegate, userState);
        }
        
        public RalleZa.Types.ServerInfo GetServerInfo() {
            // Takes no arguments and returns the ServerInfo the channel produces from the server's
            // reply.
            return base.Channel.GetServerInfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServerInfo EndGetServerInfo(System.IAsyncResult result) {
            return base.Channel.EndGetServerInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetServerInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null for this operation and is never read; only callback and asyncState
            // are forwarded.
            return this.BeginGetServerInfo(callback, asyncState);
        }
        
        private object[] OnEndGetServerInfo(System.IAsyncResult result) {
            // The ServerInfo reply is wrapped as the single element of Results, as with the other
            // operations that return a value.
            RalleZa.Types.ServerInfo retVal = this.EndGetServerInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServerInfoCompleted(object state) {
            // Raises GetServerInfoCompleted with typed args when it has subscribers.
            if ((this.GetServerInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServerInfoCompleted(this, new GetServerInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServerInfoAsync() {
            // Null userState overload of GetServerInfoAsync.
            this.GetServerInfoAsync(null);
        }
        
        public void GetServerInfoAsync(object userState) {
            if ((this.onBeginGetServerInfoDelegate == null)) {
                this.onBeginGetServerInfoDelegate = new BeginOperationDelegate(this.OnBeginGetServerInfo);
            }
            if ((this.onEndGetServerInfoDelegate == null)) {
                this.onEndGetServerInfoDelegate = new EndOperationDelegate(this.OnEndGetServerInfo);
            }
            if ((this.onGetServerInfoCompletedDelegate == null)) {
                this.onGetServerInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerInfoCompleted);
            }
            // With no parameters, null is passed instead of an argument array, which works because
            // OnBeginGetServerInfo never reads inValues.
            base.InvokeAsync(this.onBeginGetServerInfoDelegate, null, this.onEndGetServerInfoDelegate, this.onGetServerInfoCompletedDelegate, userState);
        }
        
        public RalleZa.Types.ServerModulesInfo GetServerModulesInfo(RalleZa.Types.AgentOSType osType) {
            // Asks for module information for one AgentOSType and returns the server's
            // ServerModulesInfo.
            return base.Channel.GetServerModulesInfo(osType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerModulesInfo(RalleZa.Types.AgentOSType osType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerModulesInfo(osType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServerModulesInfo EndGetServerModulesInfo(System.IAsyncResult result) {
            return base.Channel.EndGetServerModulesInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetServerModulesInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The enum value was boxed at index 0 by GetServerModulesInfoAsync, and unboxing to
            // the same enum type recovers that exact value.
            RalleZa.Types.AgentOSType osType = ((RalleZa.Types.AgentOSType)(inValues[0]));
            return this.BeginGetServerModulesInfo(osType, callback, asyncState);
        }
        
        private object[] OnEndGetServerModulesInfo(System.IAsyncResult result) {
            // The ServerModulesInfo reply becomes element 0 of Results.
            RalleZa.Types.ServerModulesInfo retVal = this.EndGetServerModulesInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServerModulesInfoCompleted(object state) {
            // Raises GetServerModulesInfoCompleted with typed args when it has subscribers.
            if ((this.GetServerModulesInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServerModulesInfoCompleted(this, new GetServerModulesInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServerModulesInfoAsync(RalleZa.Types.AgentOSType osType) {
            this.GetServerModulesInfoAsync(osType, null);
        }
        
        public void GetServerModulesInfoAsync(RalleZa.Types.AgentOSType osType, object userState) {
            if ((this.onBeginGetServerModulesInfoDelegate == null)) {
                this.onBeginGetServerModulesInfoDelegate = new BeginOperationDelegate(this.OnBeginGetServerModulesInfo);
            }
            if ((this.onEndGetServerModulesInfoDelegate == null)) {
                this.onEndGetServerModulesInfoDelegate = new EndOperationDelegate(this.OnEndGetServerModulesInfo);
            }
            if ((this.onGetServerModulesInfoCompletedDelegate == null)) {
                this.onGetServerModulesInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerModulesInfoCompleted);
            }
            // osType is boxed as the only element of inValues.
            base.InvokeAsync(this.onBeginGetServerModulesInfoDelegate, new object[] {
                        osType}, this.onEndGetServerModulesInfoDelegate, this.onGetServerModulesInfoCompletedDelegate, userState);
        }
        
        public RalleZa.Types.ServerModuleInfo GetServerModuleInfo(int serverModuleType) {
            // Looks up one server module by its integer type and returns the server's
            // ServerModuleInfo.
            return base.Channel.GetServerModuleInfo(serverModuleType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerModuleInfo(int serverModuleType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerModuleInfo(serverModuleType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServerModuleInfo EndGetServerModuleInfo(System.IAsyncResult result) {
            return base.Channel.EndGetServerModuleInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetServerModuleInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing requires the boxed value to be exactly an int; GetServerModuleInfoAsync
            // boxes an int, so this succeeds, whereas a boxed long would throw
            // InvalidCastException.
            int serverModuleType = ((int)(inValues[0]));
            return this.BeginGetServerModuleInfo(serverModuleType, callback, asyncState);
        }
        
        private object[] OnEndGetServerModuleInfo(System.IAsyncResult result) {
            // The ServerModuleInfo reply becomes element 0 of Results.
            RalleZa.Types.ServerModuleInfo retVal = this.EndGetServerModuleInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServerModuleInfoCompleted(object state) {
            // Raises GetServerModuleInfoCompleted with typed args when it has subscribers.
            if ((this.GetServerModuleInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServerModuleInfoCompleted(this, new GetServerModuleInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServerModuleInfoAsync(int serverModuleType) {
            this.GetServerModuleInfoAsync(serverModuleType, null);
        }
        
        public void GetServerModuleInfoAsync(int serverModuleType, object userState) {
            if ((this.onBeginGetServerModuleInfoDelegate == null)) {
                this.onBeginGetServerModuleInfoDelegate = new BeginOperationDelegate(this.OnBeginGetServerModuleInfo);
            }
            if ((this.onEndGetServerModuleInfoDelegate == null)) {
                this.onEndGetServerModuleInfoDelegate = new EndOperationDelegate(this.OnEndGetServerModuleInfo);
            }
            if ((this.onGetServerModuleInfoCompletedDelegate == null)) {
                this.onGetServerModuleInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerModuleInfoCompleted);
            }
            // The int argument is boxed here and unboxed again in OnBeginGetServerModuleInfo.
            base.InvokeAsync(this.onBeginGetServerModuleInfoDelegate, new object[] {
                        serverModuleType}, this.onEndGetServerModuleInfoDelegate, this.onGetServerModuleInfoCompletedDelegate, userState);
        }
        
        public RalleZa.Types.ServerInfo GetServerInfoForAccount(string username, string password) {
            // Account-specific variant of GetServerInfo; the username and password are sent with
            // the request and a ServerInfo is returned.
            return base.Channel.GetServerInfoForAccount(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerInfoForAccount(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerInfoForAccount(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServerInfo EndGetServerInfoForAccount(System.IAsyncResult result) {
            return base.Channel.EndGetServerInfoForAccount(result);
        }
        
        private System.IAsyncResult OnBeginGetServerInfoForAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0 and 1 hold username and password, matching the two-element array built in
            // GetServerInfoForAccountAsync.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetServerInfoForAccount(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetServerInfoForAccount(System.IAsyncResult result) {
            // The ServerInfo reply becomes element 0 of Results.
            RalleZa.Types.ServerInfo retVal = this.EndGetServerInfoForAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServerInfoForAccountCompleted(object state) {
            // Raises GetServerInfoForAccountCompleted with typed args when it has subscribers.
            if ((this.GetServerInfoForAccountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServerInfoForAccountCompleted(this, new GetServerInfoForAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServerInfoForAccountAsync(string username, string password) {
            this.GetServerInfoForAccountAsync(username, password, null);
        }
        
        public void GetServerInfoForAccountAsync(string username, string password, object userState) {
            if ((this.onBeginGetServerInfoForAccountDelegate == null)) {
                this.onBeginGetServerInfoForAccountDelegate = new BeginOperationDelegate(this.OnBeginGetServerInfoForAccount);
            }
            if ((this.onEndGetServerInfoForAccountDelegate == null)) {
                this.onEndGetServerInfoForAccountDelegate = new EndOperationDelegate(this.OnEndGetServerInfoForAccount);
            }
            if ((this.onGetServerInfoForAccountCompletedDelegate == null)) {
                this.onGetServerInfoForAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerInfoForAccountCompleted);
            }
            // The two-element order here must match the indexes read in
            // OnBeginGetServerInfoForAccount.
            base.InvokeAsync(this.onBeginGetServerInfoForAccountDelegate, new object[] {
                        username,
                        password}, this.onEndGetServerInfoForAccountDelegate, this.onGetServerInfoForAccountCompletedDelegate, userState);
        }
        
        public void SetPortStatuses(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues) {
            // Void operation: the caller receives no value, but the call still passes through the
            // channel and exceptions raised there propagate.
            base.Channel.SetPortStatuses(username, password, computerIdentifier, portStatues);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPortStatuses(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues, System.AsyncCallback callback, object asyncState) {
            // Starts the void call; the returned IAsyncResult must still be passed to
            // EndSetPortStatuses to learn whether the call failed.
            return base.Channel.BeginSetPortStatuses(username, password, computerIdentifier, portStatues, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPortStatuses(System.IAsyncResult result) {
            // Has no result to return, but it still completes the call and rethrows any failure
            // from it.
            base.Channel.EndSetPortStatuses(result);
        }
        
        private System.IAsyncResult OnBeginSetPortStatuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 holds the PortStatuses object given as portStatues to SetPortStatusesAsync.
            RalleZa.Types.PortStatuses portStatues = ((RalleZa.Types.PortStatuses)(inValues[3]));
            return this.BeginSetPortStatuses(username, password, computerIdentifier, portStatues, callback, asyncState);
        }
        
        private object[] OnEndSetPortStatuses(System.IAsyncResult result) {
            // EndSetPortStatuses runs before returning, so a failed call is raised here and
            // reported as Error by InvokeAsync.
            this.EndSetPortStatuses(result);
            // There is no reply to wrap, so null is returned and the completed event has no
            // Results.
            return null;
        }
        
        private void OnSetPortStatusesCompleted(object state) {
            if ((this.SetPortStatusesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The base AsyncCompletedEventArgs is used because there is no result to expose;
                // handlers see only Error, Cancelled and UserState.
                this.SetPortStatusesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPortStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues) {
            // Null userState overload of SetPortStatusesAsync.
            this.SetPortStatusesAsync(username, password, computerIdentifier, portStatues, null);
        }
        
        public void SetPortStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues, object userState) {
            if ((this.onBeginSetPortStatusesDelegate == null)) {
                this.onBeginSetPortStatusesDelegate = new BeginOperationDelegate(this.OnBeginSetPortStatuses);
            }
            if ((this.onEndSetPortStatusesDelegate == null)) {
                this.onEndSetPortStatusesDelegate = new EndOperationDelegate(this.OnEndSetPortStatuses);
            }
            if ((this.onSetPortStatusesCompletedDelegate == null)) {
                this.onSetPortStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPortStatusesCompleted);
            }
            // The order username, password, computerIdentifier, portStatues matches the indexes
            // read in OnBeginSetPortStatuses.
            base.InvokeAsync(this.onBeginSetPortStatusesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        portStatues}, this.onEndSetPortStatusesDelegate, this.onSetPortStatusesCompletedDelegate, userState);
        }
        
        public void SetIISDetails(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails) {
            // Sends the IIS details for one computer with no reply value; exceptions from the
            // channel reach the caller.
            base.Channel.SetIISDetails(username, password, computerIdentifier, iisDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetIISDetails(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails, System.AsyncCallback callback, object asyncState) {
            // Starts the void IIS details call; the call's outcome is known only through
            // EndSetIISDetails.
            return base.Channel.BeginSetIISDetails(username, password, computerIdentifier, iisDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetIISDetails(System.IAsyncResult result) {
            // Waits for the matching BeginSetIISDetails call and rethrows its failure, if any.
            base.Channel.EndSetIISDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetIISDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 holds the IISDetails object packed by SetIISDetailsAsync.
            RalleZa.Types.IISDetails iisDetails = ((RalleZa.Types.IISDetails)(inValues[3]));
            return this.BeginSetIISDetails(username, password, computerIdentifier, iisDetails, callback, asyncState);
        }
        
        private object[] OnEndSetIISDetails(System.IAsyncResult result) {
            // Completing the call first lets a failure reach InvokeAsync as Error, and null is
            // returned because there is no reply value.
            this.EndSetIISDetails(result);
            return null;
        }
        
        private void OnSetIISDetailsCompleted(object state) {
            if ((this.SetIISDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Uses the untyped AsyncCompletedEventArgs, as with the other operations that
                // return no value.
                this.SetIISDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetIISDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails) {
            // Null userState overload of SetIISDetailsAsync.
            this.SetIISDetailsAsync(username, password, computerIdentifier, iisDetails, null);
        }
        
        public void SetIISDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails, object userState) {
            if ((this.onBeginSetIISDetailsDelegate == null)) {
                this.onBeginSetIISDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetIISDetails);
            }
            if ((this.onEndSetIISDetailsDelegate == null)) {
                this.onEndSetIISDetailsDelegate = new EndOperationDelegate(this.OnEndSetIISDetails);
            }
            if ((this.onSetIISDetailsCompletedDelegate == null)) {
                this.onSetIISDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIISDetailsCompleted);
            }
            // The four values are packed in the order OnBeginSetIISDetails reads them.
            base.InvokeAsync(this.onBeginSetIISDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        iisDetails}, this.onEndSetIISDetailsDelegate, this.onSetIISDetailsCompletedDelegate, userState);
        }
        
        public void SetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites) {
            // Sends the IIS web sites for one computer; as with the other Set operations, no value
            // comes back.
            base.Channel.SetIISWebSites(username, password, computerIdentifier, iisWebSites);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites, System.AsyncCallback callback, object asyncState) {
            // Starts the void web sites call; pair it with EndSetIISWebSites.
            return base.Channel.BeginSetIISWebSites(username, password, computerIdentifier, iisWebSites, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetIISWebSites(System.IAsyncResult result) {
            // Completes the matching BeginSetIISWebSites call and rethrows its failure, if any.
            base.Channel.EndSetIISWebSites(result);
        }
        
        private System.IAsyncResult OnBeginSetIISWebSites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 holds the IISWebSites object; indexes 0 to 2 carry the same account and
            // computer values as the other Set operations.
            RalleZa.Types.IISWebSites iisWebSites = ((RalleZa.Types.IISWebSites)(inValues[3]));
            return this.BeginSetIISWebSites(username, password, computerIdentifier, iisWebSites, callback, asyncState);
        }
        
        private object[] OnEndSetIISWebSites(System.IAsyncResult result) {
            // Completing the call here lets InvokeAsync capture any failure, and the null return
            // means there are no Results to report.
            this.EndSetIISWebSites(result);
            return null;
        }
    }
}
