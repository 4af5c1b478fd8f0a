/*
 * Sends a computer's status and settings data to a WCF service that implements IServer. Each
 * operation passes a username, password, computer identifier and one payload object, and can be
 * called in three ways: synchronously, as a Begin/End pair, or as an Async method that reports
 * back through a completion callback. An Async call packs its four arguments into an object array
 * and hands three lazily cached delegates to ClientBase.InvokeAsync. ClientBase then calls the
 * OnBegin adapter, which unpacks the array by position and calls the Begin method on the channel.
 * When the channel finishes, the OnEnd adapter runs, and then the completion handler turns
 * ClientBase's result into AsyncCompletedEventArgs and raises the operation's Completed event.
 */
namespace RalleZa.Service.ServerService
{
    using RalleZa.Types;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        /// <summary>
        /// This is the userState overload of the event-based SNMP call. It returns right away. The
        /// outcome arrives later through the callback stored in
        /// onSetSNMPNotificationVariablesCompletedDelegate, carrying userState so that a caller
        /// with several calls in flight can match each result to its request.
        /// </summary>
        public void SetSNMPNotificationVariablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, object userState) {
            // Each of the three delegates is built on the first call and stored in a field. Later
            // calls reuse the same instances instead of allocating a new delegate per call.
            if ((this.onBeginSetSNMPNotificationVariablesDelegate == null)) {
                this.onBeginSetSNMPNotificationVariablesDelegate = new BeginOperationDelegate(this.OnBeginSetSNMPNotificationVariables);
            }
            if ((this.onEndSetSNMPNotificationVariablesDelegate == null)) {
                this.onEndSetSNMPNotificationVariablesDelegate = new EndOperationDelegate(this.OnEndSetSNMPNotificationVariables);
            }
            if ((this.onSetSNMPNotificationVariablesCompletedDelegate == null)) {
                this.onSetSNMPNotificationVariablesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSNMPNotificationVariablesCompleted);
            }
            // The array order is a contract with the Begin adapter, which reads the values by
            // index: username at 0, password at 1, computerIdentifier at 2, agentVariables at 3.
            // Reordering the array without changing the adapter breaks its casts.
            base.InvokeAsync(this.onBeginSetSNMPNotificationVariablesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agentVariables}, this.onEndSetSNMPNotificationVariablesDelegate, this.onSetSNMPNotificationVariablesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This blocking form waits on the channel until the service replies. Any fault or
        /// communication failure surfaces as an exception thrown from this call.
        /// </summary>
        public void SetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security) {
            base.Channel.SetSecurity(username, password, computerIdentifier, security);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this method from the default member lists in
        /// editors. It still works for callers who want the Begin/End pattern directly, and
        /// OnBeginSetSecurity uses it internally.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult identifies this pending call and must be handed to
            // EndSetSecurity later to complete it and collect any error. The callback and
            // asyncState values travel with it unchanged.
            return base.Channel.BeginSetSecurity(username, password, computerIdentifier, security, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSecurity(System.IAsyncResult result) {
            // This completes the call started by BeginSetSecurity. A fault raised by the service
            // is thrown here, not in Begin, so errors go unobserved if End is never called.
            base.Channel.EndSetSecurity(result);
        }
        
        /// <summary>
        /// This adapter has the BeginOperationDelegate shape that ClientBase.InvokeAsync needs. It
        /// recovers the typed arguments from the array that SetSecurityAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginSetSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The cast relies on index 3 holding the Security payload. If SetSecurityAsync put a
            // string there instead, this line would throw InvalidCastException inside the
            // asynchronous machinery.
            RalleZa.Types.Security security = ((RalleZa.Types.Security)(inValues[3]));
            return this.BeginSetSecurity(username, password, computerIdentifier, security, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no return or out values, so there is nothing to pass back. Returning
        /// null leaves the Results of ClientBase's completed args empty. Exceptions from
        /// EndSetSecurity propagate to ClientBase, which records them as the error instead of
        /// throwing them to the caller.
        /// </summary>
        private object[] OnEndSetSecurity(System.IAsyncResult result) {
            this.EndSetSecurity(result);
            return null;
        }
        
        /// <summary>
        /// ClientBase posts this handler through the AsyncOperation it created for the call.
        /// Handlers therefore run on the synchronization context that was current when
        /// SetSecurityAsync was invoked, such as a UI thread, when one exists.
        /// </summary>
        private void OnSetSecurityCompleted(object state) {
            // With no subscriber, the result, including any error, is dropped, and the caller gets
            // no signal that the call failed.
            if ((this.SetSecurityCompleted != null)) {
                // ClientBase passes its own InvokeAsyncCompletedEventArgs as the untyped state, so
                // this cast matches what InvokeAsync supplies.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are carried over, because the operation
                // returns no data. Error is non-null when Begin or End threw. UserState is the
                // object given to SetSecurityAsync.
                this.SetSecurityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState. Callers that start several SetSecurity calls at
        /// once with it cannot tell the completions apart by UserState.
        /// </summary>
        public void SetSecurityAsync(string username, string password, string computerIdentifier, RalleZa.Types.Security security) {
            this.SetSecurityAsync(username, password, computerIdentifier, security, null);
        }
        
        /// <summary>
        /// Each call creates a separate asynchronous operation inside ClientBase, and the cached
        /// delegates are shared by all of them. Per-call data lives only in the argument array and
        /// userState.
        /// </summary>
        public void SetSecurityAsync(string username, string password, string computerIdentifier, RalleZa.Types.Security security, object userState) {
            // The three checks are independent, so any delegate still null is created here
            // regardless of the others.
            if ((this.onBeginSetSecurityDelegate == null)) {
                this.onBeginSetSecurityDelegate = new BeginOperationDelegate(this.OnBeginSetSecurity);
            }
            if ((this.onEndSetSecurityDelegate == null)) {
                this.onEndSetSecurityDelegate = new EndOperationDelegate(this.OnEndSetSecurity);
            }
            if ((this.onSetSecurityCompletedDelegate == null)) {
                this.onSetSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSecurityCompleted);
            }
            // This passes the Begin adapter, the arguments in index order, the End adapter, the
            // completion callback and userState to ClientBase. That class then drives the begin,
            // end and post-completion steps.
            base.InvokeAsync(this.onBeginSetSecurityDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        security}, this.onEndSetSecurityDelegate, this.onSetSecurityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends the Windows backup overview for computerIdentifier and blocks until the
        /// service accepts it or the channel throws.
        /// </summary>
        public void SetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview) {
            base.Channel.SetWindowsBackupOverview(username, password, computerIdentifier, overview);
        }
        
        /// <summary>
        /// This is the asynchronous start for the backup overview. OnBeginSetWindowsBackupOverview
        /// calls it with arguments unpacked from the Async method's array.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWindowsBackupOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetWindowsBackupOverview(System.IAsyncResult result) {
            // A failure reported by the service for this upload appears as an exception thrown
            // here.
            base.Channel.EndSetWindowsBackupOverview(result);
        }
        
        /// <summary>
        /// The adapter reads positions 0 to 2 as strings and 3 as WinBackupOverview. Together these
        /// mirror the array built in SetWindowsBackupOverviewAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetWindowsBackupOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WinBackupOverview overview = ((RalleZa.Types.WinBackupOverview)(inValues[3]));
            return this.BeginSetWindowsBackupOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// This adapter finishes the call and returns null because the operation yields no values
        /// for the completed event.
        /// </summary>
        private object[] OnEndSetWindowsBackupOverview(System.IAsyncResult result) {
            this.EndSetWindowsBackupOverview(result);
            return null;
        }
        
        /// <summary>
        /// This runs after the End step, on the context captured at the start of the call, and
        /// forwards the outcome to SetWindowsBackupOverviewCompleted subscribers.
        /// </summary>
        private void OnSetWindowsBackupOverviewCompleted(object state) {
            // The subscriber check means a call made with no handler attached completes without
            // any notification.
            if ((this.SetWindowsBackupOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The new event args copy Error, Cancelled and UserState from ClientBase's result.
                // Handlers should check Error before assuming the overview reached the service.
                this.SetWindowsBackupOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This forwards to the userState overload with null.
        /// </summary>
        public void SetWindowsBackupOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview) {
            this.SetWindowsBackupOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        /// <summary>
        /// The flow matches SetSecurityAsync, using the Windows-backup-overview adapters and its
        /// own cached delegate fields.
        /// </summary>
        public void SetWindowsBackupOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview, object userState) {
            if ((this.onBeginSetWindowsBackupOverviewDelegate == null)) {
                this.onBeginSetWindowsBackupOverviewDelegate = new BeginOperationDelegate(this.OnBeginSetWindowsBackupOverview);
            }
            if ((this.onEndSetWindowsBackupOverviewDelegate == null)) {
                this.onEndSetWindowsBackupOverviewDelegate = new EndOperationDelegate(this.OnEndSetWindowsBackupOverview);
            }
            if ((this.onSetWindowsBackupOverviewCompletedDelegate == null)) {
                this.onSetWindowsBackupOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWindowsBackupOverviewCompleted);
            }
            // The overview must stay at index 3, where OnBeginSetWindowsBackupOverview expects it.
            base.InvokeAsync(this.onBeginSetWindowsBackupOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetWindowsBackupOverviewDelegate, this.onSetWindowsBackupOverviewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends the Windows backup job list for the computer and blocks until the service
        /// replies or the channel throws.
        /// </summary>
        public void SetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs) {
            base.Channel.SetWindowsBackupJobs(username, password, computerIdentifier, jobs);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs, System.AsyncCallback callback, object asyncState) {
            // The caller's callback is invoked by the channel when the call finishes. It should
            // call EndSetWindowsBackupJobs with the IAsyncResult it receives.
            return base.Channel.BeginSetWindowsBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetWindowsBackupJobs(System.IAsyncResult result) {
            // This completes the jobs upload and rethrows any service fault.
            base.Channel.EndSetWindowsBackupJobs(result);
        }
        
        /// <summary>
        /// This converts the positional array back into typed arguments. For example, inValues of
        /// {user, pass, id, jobs} becomes BeginSetWindowsBackupJobs(user, pass, id, jobs, callback,
        /// asyncState).
        /// </summary>
        private System.IAsyncResult OnBeginSetWindowsBackupJobs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WinBackupJobs jobs = ((RalleZa.Types.WinBackupJobs)(inValues[3]));
            return this.BeginSetWindowsBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }
        
        /// <summary>
        /// The null return tells ClientBase that no result values exist.
        /// </summary>
        private object[] OnEndSetWindowsBackupJobs(System.IAsyncResult result) {
            this.EndSetWindowsBackupJobs(result);
            return null;
        }
        
        /// <summary>
        /// This completion handler is invoked with ClientBase's InvokeAsyncCompletedEventArgs as
        /// state.
        /// </summary>
        private void OnSetWindowsBackupJobsCompleted(object state) {
            if ((this.SetWindowsBackupJobsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Cancelled is copied through so handlers can distinguish a cancelled operation
                // from a failed or successful one.
                this.SetWindowsBackupJobsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWindowsBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs) {
            this.SetWindowsBackupJobsAsync(username, password, computerIdentifier, jobs, null);
        }
        
        /// <summary>
        /// The event-based jobs upload returns immediately. All the delegates it needs are created
        /// on first use and kept for the client's lifetime.
        /// </summary>
        public void SetWindowsBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs, object userState) {
            if ((this.onBeginSetWindowsBackupJobsDelegate == null)) {
                this.onBeginSetWindowsBackupJobsDelegate = new BeginOperationDelegate(this.OnBeginSetWindowsBackupJobs);
            }
            if ((this.onEndSetWindowsBackupJobsDelegate == null)) {
                this.onEndSetWindowsBackupJobsDelegate = new EndOperationDelegate(this.OnEndSetWindowsBackupJobs);
            }
            if ((this.onSetWindowsBackupJobsCompletedDelegate == null)) {
                this.onSetWindowsBackupJobsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWindowsBackupJobsCompleted);
            }
            // The jobs payload goes last, at index 3, matching the cast in
            // OnBeginSetWindowsBackupJobs.
            base.InvokeAsync(this.onBeginSetWindowsBackupJobsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        jobs}, this.onEndSetWindowsBackupJobsDelegate, this.onSetWindowsBackupJobsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends the computer's asset data synchronously through the channel.
        /// </summary>
        public void SetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets) {
            base.Channel.SetAssets(username, password, computerIdentifier, assets);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets, System.AsyncCallback callback, object asyncState) {
            // This starts the asset upload without blocking. The IAsyncResult returned must be
            // passed to EndSetAssets.
            return base.Channel.BeginSetAssets(username, password, computerIdentifier, assets, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetAssets(System.IAsyncResult result) {
            // Exceptions raised by the service for the asset upload are thrown from this End call.
            base.Channel.EndSetAssets(result);
        }
        
        /// <summary>
        /// This unpacks the four arguments in the order SetAssetsAsync wrote them. Index 3 must
        /// hold an Assets instance.
        /// </summary>
        private System.IAsyncResult OnBeginSetAssets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Assets assets = ((RalleZa.Types.Assets)(inValues[3]));
            return this.BeginSetAssets(username, password, computerIdentifier, assets, callback, asyncState);
        }
        
        /// <summary>
        /// There are no outputs to report, so the adapter returns null after completing the call.
        /// </summary>
        private object[] OnEndSetAssets(System.IAsyncResult result) {
            this.EndSetAssets(result);
            return null;
        }
        
        /// <summary>
        /// When SetAssetsCompleted has no handlers, the outcome of the upload is dropped.
        /// </summary>
        private void OnSetAssetsCompleted(object state) {
            if ((this.SetAssetsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The event args carry only completion status and the caller's UserState, with no
                // result data.
                this.SetAssetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAssetsAsync(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets) {
            this.SetAssetsAsync(username, password, computerIdentifier, assets, null);
        }
        
        /// <summary>
        /// This is the asset upload in event-based form. Completion is reported through
        /// SetAssetsCompleted on the captured synchronization context.
        /// </summary>
        public void SetAssetsAsync(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets, object userState) {
            if ((this.onBeginSetAssetsDelegate == null)) {
                this.onBeginSetAssetsDelegate = new BeginOperationDelegate(this.OnBeginSetAssets);
            }
            if ((this.onEndSetAssetsDelegate == null)) {
                this.onEndSetAssetsDelegate = new EndOperationDelegate(this.OnEndSetAssets);
            }
            if ((this.onSetAssetsCompletedDelegate == null)) {
                this.onSetAssetsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAssetsCompleted);
            }
            // The argument order here and the index reads in OnBeginSetAssets must change
            // together.
            base.InvokeAsync(this.onBeginSetAssetsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        assets}, this.onEndSetAssetsDelegate, this.onSetAssetsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends a SCOM overview for the computer and blocks until the channel call returns.
        /// </summary>
        public void SetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview) {
            base.Channel.SetSCOMOverview(username, password, computerIdentifier, overview);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview, System.AsyncCallback callback, object asyncState) {
            // This is the Begin half of the SCOM overview upload. It forwards the callback and
            // asyncState to the channel untouched.
            return base.Channel.BeginSetSCOMOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSCOMOverview(System.IAsyncResult result) {
            // This ends the SCOM overview call and surfaces any fault.
            base.Channel.EndSetSCOMOverview(result);
        }
        
        /// <summary>
        /// The SCOMOverview payload is read from index 3. The first three entries are the
        /// credential and identifier strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMOverview overview = ((RalleZa.Types.SCOMOverview)(inValues[3]));
            return this.BeginSetSCOMOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// The null return signals that there are no result values.
        /// </summary>
        private object[] OnEndSetSCOMOverview(System.IAsyncResult result) {
            this.EndSetSCOMOverview(result);
            return null;
        }
        
        /// <summary>
        /// This handler raises SetSCOMOverviewCompleted, but only if something is subscribed.
        /// </summary>
        private void OnSetSCOMOverviewCompleted(object state) {
            if ((this.SetSCOMOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Error holds any exception from the Begin or End step.
                this.SetSCOMOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSCOMOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview) {
            this.SetSCOMOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        /// <summary>
        /// This is the SCOM overview in event-based form, sharing its cached delegates across all
        /// calls on this client instance.
        /// </summary>
        public void SetSCOMOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview, object userState) {
            if ((this.onBeginSetSCOMOverviewDelegate == null)) {
                this.onBeginSetSCOMOverviewDelegate = new BeginOperationDelegate(this.OnBeginSetSCOMOverview);
            }
            if ((this.onEndSetSCOMOverviewDelegate == null)) {
                this.onEndSetSCOMOverviewDelegate = new EndOperationDelegate(this.OnEndSetSCOMOverview);
            }
            if ((this.onSetSCOMOverviewCompletedDelegate == null)) {
                this.onSetSCOMOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMOverviewCompleted);
            }
            // The overview sits at index 3 as OnBeginSetSCOMOverview requires.
            base.InvokeAsync(this.onBeginSetSCOMOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetSCOMOverviewDelegate, this.onSetSCOMOverviewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends SCOM alerts for the computer and blocks until the channel call completes or
        /// throws.
        /// </summary>
        public void SetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts) {
            base.Channel.SetSCOMAlerts(username, password, computerIdentifier, alerts);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts, System.AsyncCallback callback, object asyncState) {
            // This starts the alerts upload asynchronously through the channel.
            return base.Channel.BeginSetSCOMAlerts(username, password, computerIdentifier, alerts, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSCOMAlerts(System.IAsyncResult result) {
            // This finishes the alerts call. Service faults are rethrown here.
            base.Channel.EndSetSCOMAlerts(result);
        }
        
        /// <summary>
        /// This unpacks the argument array built in SetSCOMAlertsAsync, reading SCOMAlerts from
        /// index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMAlerts alerts = ((RalleZa.Types.SCOMAlerts)(inValues[3]));
            return this.BeginSetSCOMAlerts(username, password, computerIdentifier, alerts, callback, asyncState);
        }
        
        /// <summary>
        /// This completes the call and returns null, since alerts uploads produce no values.
        /// </summary>
        private object[] OnEndSetSCOMAlerts(System.IAsyncResult result) {
            this.EndSetSCOMAlerts(result);
            return null;
        }
        
        /// <summary>
        /// Subscribers to SetSCOMAlertsCompleted are notified here once the End step has run.
        /// </summary>
        private void OnSetSCOMAlertsCompleted(object state) {
            if ((this.SetSCOMAlertsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMAlertsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSCOMAlertsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts) {
            this.SetSCOMAlertsAsync(username, password, computerIdentifier, alerts, null);
        }
        
        /// <summary>
        /// This is the alerts upload in event-based form. userState flows through unchanged to the
        /// completed event's UserState.
        /// </summary>
        public void SetSCOMAlertsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts, object userState) {
            if ((this.onBeginSetSCOMAlertsDelegate == null)) {
                this.onBeginSetSCOMAlertsDelegate = new BeginOperationDelegate(this.OnBeginSetSCOMAlerts);
            }
            if ((this.onEndSetSCOMAlertsDelegate == null)) {
                this.onEndSetSCOMAlertsDelegate = new EndOperationDelegate(this.OnEndSetSCOMAlerts);
            }
            if ((this.onSetSCOMAlertsCompletedDelegate == null)) {
                this.onSetSCOMAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMAlertsCompleted);
            }
            // The alerts object must stay at index 3 in this array.
            base.InvokeAsync(this.onBeginSetSCOMAlertsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        alerts}, this.onEndSetSCOMAlertsDelegate, this.onSetSCOMAlertsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends a SCOM search result for the computer synchronously. The parameter named
        /// result is the payload, not a return value.
        /// </summary>
        public void SetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result) {
            base.Channel.SetSCOMSearchResults(username, password, computerIdentifier, result);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result, System.AsyncCallback callback, object asyncState) {
            // This starts the search-result upload and returns the channel's IAsyncResult.
            return base.Channel.BeginSetSCOMSearchResults(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSCOMSearchResults(System.IAsyncResult result) {
            // Here result is the IAsyncResult from BeginSetSCOMSearchResults, not the payload.
            base.Channel.EndSetSCOMSearchResults(result);
        }
        
        /// <summary>
        /// Index 3 holds the SCOMSearchResult payload placed there by SetSCOMSearchResultsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMSearchResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMSearchResult result = ((RalleZa.Types.SCOMSearchResult)(inValues[3]));
            return this.BeginSetSCOMSearchResults(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        /// <summary>
        /// The null return means no output values are reported.
        /// </summary>
        private object[] OnEndSetSCOMSearchResults(System.IAsyncResult result) {
            this.EndSetSCOMSearchResults(result);
            return null;
        }
        
        /// <summary>
        /// This completion handler forwards status and UserState to SetSCOMSearchResultsCompleted
        /// subscribers.
        /// </summary>
        private void OnSetSCOMSearchResultsCompleted(object state) {
            if ((this.SetSCOMSearchResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMSearchResultsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSCOMSearchResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result) {
            this.SetSCOMSearchResultsAsync(username, password, computerIdentifier, result, null);
        }
        
        /// <summary>
        /// This is the search-result upload in event-based form, using the shared pattern of cached
        /// delegates plus ClientBase.InvokeAsync.
        /// </summary>
        public void SetSCOMSearchResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result, object userState) {
            if ((this.onBeginSetSCOMSearchResultsDelegate == null)) {
                this.onBeginSetSCOMSearchResultsDelegate = new BeginOperationDelegate(this.OnBeginSetSCOMSearchResults);
            }
            if ((this.onEndSetSCOMSearchResultsDelegate == null)) {
                this.onEndSetSCOMSearchResultsDelegate = new EndOperationDelegate(this.OnEndSetSCOMSearchResults);
            }
            if ((this.onSetSCOMSearchResultsCompletedDelegate == null)) {
                this.onSetSCOMSearchResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMSearchResultsCompleted);
            }
            // The payload named result goes to index 3, matching the adapter's cast.
            base.InvokeAsync(this.onBeginSetSCOMSearchResultsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        result}, this.onEndSetSCOMSearchResultsDelegate, this.onSetSCOMSearchResultsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends details of a SCOM monitored object for the computer and blocks until the
        /// service responds.
        /// </summary>
        public void SetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details) {
            base.Channel.SetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details, System.AsyncCallback callback, object asyncState) {
            // This is the Begin half of the monitored-object-details upload.
            return base.Channel.BeginSetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectDetails(System.IAsyncResult result) {
            // This completes the details upload and rethrows any service fault.
            base.Channel.EndSetSCOMMonitoredObjectDetails(result);
        }
        
        /// <summary>
        /// This rebuilds the typed arguments, with SCOMMonitoredObjectDetails read from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectDetails details = ((RalleZa.Types.SCOMMonitoredObjectDetails)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// No values return from the details upload, so the adapter yields null.
        /// </summary>
        private object[] OnEndSetSCOMMonitoredObjectDetails(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectDetails(result);
            return null;
        }
        
        /// <summary>
        /// This handler raises SetSCOMMonitoredObjectDetailsCompleted with the status of the
        /// finished call.
        /// </summary>
        private void OnSetSCOMMonitoredObjectDetailsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSCOMMonitoredObjectDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details) {
            this.SetSCOMMonitoredObjectDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// This is the details upload in event-based form. Errors reach the caller only through the
        /// completed event's Error property.
        /// </summary>
        public void SetSCOMMonitoredObjectDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectDetailsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectDetails);
            }
            if ((this.onEndSetSCOMMonitoredObjectDetailsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectDetailsDelegate = new EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectDetails);
            }
            if ((this.onSetSCOMMonitoredObjectDetailsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectDetailsCompleted);
            }
            // The details payload must stay at index 3 to match
            // OnBeginSetSCOMMonitoredObjectDetails.
            base.InvokeAsync(this.onBeginSetSCOMMonitoredObjectDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMMonitoredObjectDetailsDelegate, this.onSetSCOMMonitoredObjectDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends the SCOM favorites for the computer and blocks until the call returns.
        /// </summary>
        public void SetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites) {
            base.Channel.SetSCOMFavorites(username, password, computerIdentifier, favorites);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites, System.AsyncCallback callback, object asyncState) {
            // This starts the favorites upload asynchronously through the channel.
            return base.Channel.BeginSetSCOMFavorites(username, password, computerIdentifier, favorites, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSCOMFavorites(System.IAsyncResult result) {
            // This completes the favorites call and surfaces any fault.
            base.Channel.EndSetSCOMFavorites(result);
        }
        
        /// <summary>
        /// This reads SCOMFavorites from index 3 of the array built by SetSCOMFavoritesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMFavorites(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMFavorites favorites = ((RalleZa.Types.SCOMFavorites)(inValues[3]));
            return this.BeginSetSCOMFavorites(username, password, computerIdentifier, favorites, callback, asyncState);
        }
        
        /// <summary>
        /// The favorites upload produces no values, so the adapter returns null.
        /// </summary>
        private object[] OnEndSetSCOMFavorites(System.IAsyncResult result) {
            this.EndSetSCOMFavorites(result);
            return null;
        }
        
        /// <summary>
        /// SetSCOMFavoritesCompleted subscribers receive the outcome here. Without subscribers,
        /// nothing is reported.
        /// </summary>
        private void OnSetSCOMFavoritesCompleted(object state) {
            if ((this.SetSCOMFavoritesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMFavoritesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSCOMFavoritesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites) {
            this.SetSCOMFavoritesAsync(username, password, computerIdentifier, favorites, null);
        }
        
        /// <summary>
        /// This is the favorites upload in event-based form, with the same delegate caching and
        /// argument packing as the other Async methods.
        /// </summary>
        public void SetSCOMFavoritesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites, object userState) {
            if ((this.onBeginSetSCOMFavoritesDelegate == null)) {
                this.onBeginSetSCOMFavoritesDelegate = new BeginOperationDelegate(this.OnBeginSetSCOMFavorites);
            }
            if ((this.onEndSetSCOMFavoritesDelegate == null)) {
                this.onEndSetSCOMFavoritesDelegate = new EndOperationDelegate(this.OnEndSetSCOMFavorites);
            }
            if ((this.onSetSCOMFavoritesCompletedDelegate == null)) {
                this.onSetSCOMFavoritesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMFavoritesCompleted);
            }
            // The favorites object goes to index 3 as the adapter expects.
            base.InvokeAsync(this.onBeginSetSCOMFavoritesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        favorites}, this.onEndSetSCOMFavoritesDelegate, this.onSetSCOMFavoritesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This sends the tasks of a SCOM monitored object for the computer and blocks until the
        /// channel call finishes.
        /// </summary>
        public void SetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks) {
            base.Channel.SetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks, System.AsyncCallback callback, object asyncState) {
            // This starts the monitored-object-tasks upload. The returned IAsyncResult must be
            // passed to EndSetSCOMMonitoredObjectTasks.
            return base.Channel.BeginSetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTasks(System.IAsyncResult result) {
            // This ends the tasks upload and rethrows any fault the service returned.
            base.Channel.EndSetSCOMMonitoredObjectTasks(result);
        }
    }
}
