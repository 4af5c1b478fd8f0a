/*
 * Continues the WCF client proxy for IServer with the members behind a run of void server
 * operations: the SCOM monitored-object task-result calls, the ERA overview, license, client,
 * client-detail, scan and scan-detail calls, and the StorageCraft overview and backup-job calls.
 * Every operation here takes a username, a password, a computer identifier and one payload object,
 * and most appear as a full set: a blocking call on base.Channel, a Begin/End pair on the same
 * channel, and an event-based Async method. The event-based path packs the four arguments into an
 * object array and hands ClientBase.InvokeAsync three delegates. OnBegin unpacks the array and
 * calls Begin, OnEnd calls End and returns no outputs, and OnCompleted raises the matching
 * Completed event. Those delegates are cached in instance fields, so all Async calls of one
 * operation on one client share them, while each call gets its own argument array.
 */
namespace RalleZa.Service.ServerService
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using RalleZa.Types;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// ClientBase.InvokeAsync posts this callback through the synchronization context that was
        /// current when the Async call started. With a UI context, handlers therefore run on that
        /// thread rather than on the I/O thread that finished the call.
        /// </summary>
        private void OnSetSCOMMonitoredObjectTaskResultDetailsCompleted(object state) {
            // With no handler attached this method does nothing more. The error held in the state
            // is not rethrown, so a failed call is only seen by subscribers of this event.
            if ((this.SetSCOMMonitoredObjectTaskResultDetailsCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs that ClientBase builds after
                // running the end delegate. Any exception thrown by End is in its Error property,
                // and a cancellation sets Cancelled.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are passed on. A void operation has no
                // output values, so Results carries nothing that a handler would need.
                this.SetSCOMMonitoredObjectTaskResultDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState, so every completion started through this overload reaches
        /// handlers with UserState null. Use the other overload when overlapping calls must be told
        /// apart.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details) {
            this.SetSCOMMonitoredObjectTaskResultDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Event-based entry point: it returns as soon as the call is started and reports the
        /// outcome through SetSCOMMonitoredObjectTaskResultDetailsCompleted. Any exception from the
        /// call arrives in that event's Error property and is not thrown here.
        /// </summary>
        public void SetSCOMMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details, object userState) {
            // The begin, end and completion delegates are created on first use and kept in fields.
            // Later calls reuse the same instances instead of allocating three delegates per call.
            if ((this.onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTaskResultDetails);
            }
            if ((this.onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTaskResultDetails);
            }
            if ((this.onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTaskResultDetailsCompleted);
            }
            // The array order is a contract with the OnBegin method, which reads username at 0,
            // password at 1, computerIdentifier at 2 and the details object at 3. Reordering
            // either side swaps arguments or fails the cast at index 3.
            base.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate, this.onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call through the channel: it returns once the server has replied. A
        /// communication error or a fault returned by the service is thrown to the caller as an
        /// exception.
        /// </summary>
        public void SetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details) {
            base.Channel.SetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details);
        }
        
        /// <summary>
        /// Starts the operation on the channel's asynchronous contract and returns at once. The
        /// IAsyncResult it returns must later be handed to
        /// EndSetSCOMLatestMonitoredObjectTaskResultDetails to finish the call and observe any
        /// error. The Advanced browsable state hides this pair from default IntelliSense in favour
        /// of the Async method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by the Begin method, blocking if it has not finished yet.
        /// Errors raised during the call are rethrown here, not in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMLatestMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            base.Channel.EndSetSCOMLatestMonitoredObjectTaskResultDetails(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape that ClientBase needs. It turns the
        /// untyped argument array back into typed parameters. For example,
        /// SetSCOMLatestMonitoredObjectTaskResultDetailsAsync("u1", "pw", "PC-07", d) builds {"u1",
        /// "pw", "PC-07", d}, and this method reads d back from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetSCOMLatestMonitoredObjectTaskResultDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The cast only succeeds because the Async method put a
            // SCOMMonitoredObjectTaskResultDetails at index 3. A null at that index casts without
            // error and is sent as null.
            SCOMMonitoredObjectTaskResultDetails details = ((SCOMMonitoredObjectTaskResultDetails)(inValues[3]));
            return this.BeginSetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no return value or out parameters to hand back to
        /// ClientBase. An exception from End propagates out of this method, and ClientBase records
        /// it as the completion's Error.
        /// </summary>
        private object[] OnEndSetSCOMLatestMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            this.EndSetSCOMLatestMonitoredObjectTaskResultDetails(result);
            return null;
        }
        
        /// <summary>
        /// Runs on the captured synchronization context once ClientBase has finished the end step.
        /// It converts ClientBase's internal event arguments into the public
        /// AsyncCompletedEventArgs type.
        /// </summary>
        private void OnSetSCOMLatestMonitoredObjectTaskResultDetailsCompleted(object state) {
            // The event is raised only when a handler exists. A null result is never used here
            // because the operation produces none.
            if ((this.SetSCOMLatestMonitoredObjectTaskResultDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMLatestMonitoredObjectTaskResultDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shortcut that forwards with a null userState. Completions from this overload cannot be
        /// matched to their call by UserState.
        /// </summary>
        public void SetSCOMLatestMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details) {
            this.SetSCOMLatestMonitoredObjectTaskResultDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Non-blocking form of SetSCOMLatestMonitoredObjectTaskResultDetails. It follows the same
        /// three-delegate pattern as the other Async methods in this class, with its own set of
        /// cached fields.
        /// </summary>
        public void SetSCOMLatestMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details, object userState) {
            // Lazily caches the delegates so that the same instances go to every InvokeAsync for
            // this operation.
            if ((this.onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMLatestMonitoredObjectTaskResultDetails);
            }
            if ((this.onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMLatestMonitoredObjectTaskResultDetails);
            }
            if ((this.onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate == null)) {
                this.onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMLatestMonitoredObjectTaskResultDetailsCompleted);
            }
            // A new array is built per call, so overlapping calls do not share argument storage.
            // The payload object itself is passed by reference and is serialized when the begin
            // delegate sends the request.
            base.InvokeAsync(this.onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate, this.onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an ERAOverview synchronously for the given computer identifier. It blocks until
        /// the reply arrives and throws on communication errors or service faults.
        /// </summary>
        public void SetERAOverview(string username, string password, string computerIdentifier, ERAOverview overview) {
            base.Channel.SetERAOverview(username, password, computerIdentifier, overview);
        }
        
        /// <summary>
        /// Asynchronous start for SetERAOverview via the channel. The callback, if given, is
        /// invoked when the call finishes, and asyncState comes back on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAOverview(string username, string password, string computerIdentifier, ERAOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the IAsyncResult from BeginSetERAOverview. It waits if needed and
        /// rethrows any failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAOverview(System.IAsyncResult result) {
            base.Channel.EndSetERAOverview(result);
        }
        
        /// <summary>
        /// Unpacks the argument array for the ERAOverview call in the fixed order set by
        /// SetERAOverviewAsync. The overview is read from index 3, and the three strings from
        /// indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ERAOverview overview = ((ERAOverview)(inValues[3]));
            return this.BeginSetERAOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// No output values exist, so null is returned. Failures surface from EndSetERAOverview and
        /// reach SetERAOverviewCompleted as Error.
        /// </summary>
        private object[] OnEndSetERAOverview(System.IAsyncResult result) {
            this.EndSetERAOverview(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback for SetERAOverviewAsync. It raises SetERAOverviewCompleted with the
        /// error, the cancel flag and the caller's userState.
        /// </summary>
        private void OnSetERAOverviewCompleted(object state) {
            if ((this.SetERAOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null. Handlers then receive UserState null.
        /// </summary>
        public void SetERAOverviewAsync(string username, string password, string computerIdentifier, ERAOverview overview) {
            this.SetERAOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        /// <summary>
        /// Starts SetERAOverview without blocking, and reports the outcome only through
        /// SetERAOverviewCompleted.
        /// </summary>
        public void SetERAOverviewAsync(string username, string password, string computerIdentifier, ERAOverview overview, object userState) {
            if ((this.onBeginSetERAOverviewDelegate == null)) {
                this.onBeginSetERAOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAOverview);
            }
            if ((this.onEndSetERAOverviewDelegate == null)) {
                this.onEndSetERAOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAOverview);
            }
            if ((this.onSetERAOverviewCompletedDelegate == null)) {
                this.onSetERAOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAOverviewCompleted);
            }
            // Arguments go in as username, password, computerIdentifier, overview, matching the
            // reads in OnBeginSetERAOverview.
            base.InvokeAsync(this.onBeginSetERAOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetERAOverviewDelegate, this.onSetERAOverviewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous upload of ERALicenseInfo. The call blocks, and any fault is thrown directly.
        /// </summary>
        public void SetERALicenseInfo(string username, string password, string computerIdentifier, ERALicenseInfo licenseInfo) {
            base.Channel.SetERALicenseInfo(username, password, computerIdentifier, licenseInfo);
        }
        
        /// <summary>
        /// Begins the ERALicenseInfo call on the channel. Pair it with EndSetERALicenseInfo to
        /// complete it and see any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERALicenseInfo(string username, string password, string computerIdentifier, ERALicenseInfo licenseInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERALicenseInfo(username, password, computerIdentifier, licenseInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginSetERALicenseInfo call. If the call failed, the exception is raised
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERALicenseInfo(System.IAsyncResult result) {
            base.Channel.EndSetERALicenseInfo(result);
        }
        
        /// <summary>
        /// Rebuilds typed arguments from the array created in SetERALicenseInfoAsync. For
        /// SetERALicenseInfoAsync("u1", "pw", "PC-07", info), index 3 holds info, which is cast
        /// back to ERALicenseInfo and passed on.
        /// </summary>
        private System.IAsyncResult OnBeginSetERALicenseInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ERALicenseInfo licenseInfo = ((ERALicenseInfo)(inValues[3]));
            return this.BeginSetERALicenseInfo(username, password, computerIdentifier, licenseInfo, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and returns null, because there is nothing to pass back for a void
        /// operation.
        /// </summary>
        private object[] OnEndSetERALicenseInfo(System.IAsyncResult result) {
            this.EndSetERALicenseInfo(result);
            return null;
        }
        
        /// <summary>
        /// Delivers the SetERALicenseInfo completion to subscribers on the captured context. When
        /// no handler is attached, the outcome is dropped.
        /// </summary>
        private void OnSetERALicenseInfoCompleted(object state) {
            if ((this.SetERALicenseInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERALicenseInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without state. It passes null as userState.
        /// </summary>
        public void SetERALicenseInfoAsync(string username, string password, string computerIdentifier, ERALicenseInfo licenseInfo) {
            this.SetERALicenseInfoAsync(username, password, computerIdentifier, licenseInfo, null);
        }
        
        /// <summary>
        /// Event-based form of SetERALicenseInfo. Its three delegates are created once and reused
        /// by later calls on this client.
        /// </summary>
        public void SetERALicenseInfoAsync(string username, string password, string computerIdentifier, ERALicenseInfo licenseInfo, object userState) {
            if ((this.onBeginSetERALicenseInfoDelegate == null)) {
                this.onBeginSetERALicenseInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERALicenseInfo);
            }
            if ((this.onEndSetERALicenseInfoDelegate == null)) {
                this.onEndSetERALicenseInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERALicenseInfo);
            }
            if ((this.onSetERALicenseInfoCompletedDelegate == null)) {
                this.onSetERALicenseInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERALicenseInfoCompleted);
            }
            // The object array order must stay in step with OnBeginSetERALicenseInfo.
            base.InvokeAsync(this.onBeginSetERALicenseInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        licenseInfo}, this.onEndSetERALicenseInfoDelegate, this.onSetERALicenseInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of an ERAClients payload. Exceptions from the channel reach the caller
        /// unchanged.
        /// </summary>
        public void SetERAClients(string username, string password, string computerIdentifier, ERAClients clients) {
            base.Channel.SetERAClients(username, password, computerIdentifier, clients);
        }
        
        /// <summary>
        /// Starts SetERAClients asynchronously. Call EndSetERAClients with the returned
        /// IAsyncResult to complete it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClients(string username, string password, string computerIdentifier, ERAClients clients, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAClients(username, password, computerIdentifier, clients, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the SetERAClients call if it is still running, and rethrows any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClients(System.IAsyncResult result) {
            base.Channel.EndSetERAClients(result);
        }
        
        /// <summary>
        /// Converts the untyped inValues array back into the four SetERAClients parameters. Index 3
        /// must hold an ERAClients or null.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAClients(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ERAClients clients = ((ERAClients)(inValues[3]));
            return this.BeginSetERAClients(username, password, computerIdentifier, clients, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there are no outputs. An exception from End becomes the Error of
        /// SetERAClientsCompleted.
        /// </summary>
        private object[] OnEndSetERAClients(System.IAsyncResult result) {
            this.EndSetERAClients(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetERAClientsCompleted after the call ends, passing on error, cancellation and
        /// userState.
        /// </summary>
        private void OnSetERAClientsCompleted(object state) {
            if ((this.SetERAClientsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAClientsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-state convenience overload of SetERAClientsAsync.
        /// </summary>
        public void SetERAClientsAsync(string username, string password, string computerIdentifier, ERAClients clients) {
            this.SetERAClientsAsync(username, password, computerIdentifier, clients, null);
        }
        
        /// <summary>
        /// Non-blocking SetERAClients. Completion and errors are reported only through the
        /// SetERAClientsCompleted event.
        /// </summary>
        public void SetERAClientsAsync(string username, string password, string computerIdentifier, ERAClients clients, object userState) {
            if ((this.onBeginSetERAClientsDelegate == null)) {
                this.onBeginSetERAClientsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAClients);
            }
            if ((this.onEndSetERAClientsDelegate == null)) {
                this.onEndSetERAClientsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAClients);
            }
            if ((this.onSetERAClientsCompletedDelegate == null)) {
                this.onSetERAClientsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientsCompleted);
            }
            // Packs clients as the fourth element, where OnBeginSetERAClients expects it.
            base.InvokeAsync(this.onBeginSetERAClientsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        clients}, this.onEndSetERAClientsDelegate, this.onSetERAClientsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronously sends ERAClientDetails for one computer identifier. It returns only after
        /// the server responds.
        /// </summary>
        public void SetERAClientDetails(string username, string password, string computerIdentifier, ERAClientDetails details) {
            base.Channel.SetERAClientDetails(username, password, computerIdentifier, details);
        }
        
        /// <summary>
        /// Asynchronous start of SetERAClientDetails. The returned IAsyncResult is needed by
        /// EndSetERAClientDetails.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClientDetails(string username, string password, string computerIdentifier, ERAClientDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAClientDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SetERAClientDetails and surfaces any error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClientDetails(System.IAsyncResult result) {
            base.Channel.EndSetERAClientDetails(result);
        }
        
        /// <summary>
        /// Unpacks username, password and computerIdentifier from indexes 0 to 2, and the details
        /// from index 3, as written by SetERAClientDetailsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAClientDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ERAClientDetails details = ((ERAClientDetails)(inValues[3]));
            return this.BeginSetERAClientDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so the end step yields null for ClientBase's results.
        /// </summary>
        private object[] OnEndSetERAClientDetails(System.IAsyncResult result) {
            this.EndSetERAClientDetails(result);
            return null;
        }
        
        /// <summary>
        /// Posts the SetERAClientDetails outcome to handlers on the context captured at start.
        /// Nothing is raised when there are no subscribers.
        /// </summary>
        private void OnSetERAClientDetailsCompleted(object state) {
            if ((this.SetERAClientDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAClientDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calls the full overload with a null userState.
        /// </summary>
        public void SetERAClientDetailsAsync(string username, string password, string computerIdentifier, ERAClientDetails details) {
            this.SetERAClientDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Event-based SetERAClientDetails. It caches its delegates on first use and then starts
        /// the call through InvokeAsync.
        /// </summary>
        public void SetERAClientDetailsAsync(string username, string password, string computerIdentifier, ERAClientDetails details, object userState) {
            if ((this.onBeginSetERAClientDetailsDelegate == null)) {
                this.onBeginSetERAClientDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAClientDetails);
            }
            if ((this.onEndSetERAClientDetailsDelegate == null)) {
                this.onEndSetERAClientDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAClientDetails);
            }
            if ((this.onSetERAClientDetailsCompletedDelegate == null)) {
                this.onSetERAClientDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientDetailsCompleted);
            }
            // A new argument array for each call. Its order matches OnBeginSetERAClientDetails.
            base.InvokeAsync(this.onBeginSetERAClientDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetERAClientDetailsDelegate, this.onSetERAClientDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of ERAClientScans. Faults are thrown to the caller.
        /// </summary>
        public void SetERAClientScans(string username, string password, string computerIdentifier, ERAClientScans scans) {
            base.Channel.SetERAClientScans(username, password, computerIdentifier, scans);
        }
        
        /// <summary>
        /// Begins SetERAClientScans on the channel. The optional callback fires when the operation
        /// finishes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClientScans(string username, string password, string computerIdentifier, ERAClientScans scans, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAClientScans(username, password, computerIdentifier, scans, callback, asyncState);
        }
        
        /// <summary>
        /// Ends SetERAClientScans, waiting if necessary, and rethrows any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClientScans(System.IAsyncResult result) {
            base.Channel.EndSetERAClientScans(result);
        }
        
        /// <summary>
        /// Reads the scans payload from index 3 and casts it to ERAClientScans. The three strings
        /// come from indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAClientScans(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ERAClientScans scans = ((ERAClientScans)(inValues[3]));
            return this.BeginSetERAClientScans(username, password, computerIdentifier, scans, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return for this void call, so null.
        /// </summary>
        private object[] OnEndSetERAClientScans(System.IAsyncResult result) {
            this.EndSetERAClientScans(result);
            return null;
        }
        
        /// <summary>
        /// Turns ClientBase's completion state into SetERAClientScansCompleted for subscribers.
        /// </summary>
        private void OnSetERAClientScansCompleted(object state) {
            if ((this.SetERAClientScansCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAClientScansCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the full overload with null userState.
        /// </summary>
        public void SetERAClientScansAsync(string username, string password, string computerIdentifier, ERAClientScans scans) {
            this.SetERAClientScansAsync(username, password, computerIdentifier, scans, null);
        }
        
        /// <summary>
        /// Starts SetERAClientScans without blocking, and reports through
        /// SetERAClientScansCompleted.
        /// </summary>
        public void SetERAClientScansAsync(string username, string password, string computerIdentifier, ERAClientScans scans, object userState) {
            if ((this.onBeginSetERAClientScansDelegate == null)) {
                this.onBeginSetERAClientScansDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAClientScans);
            }
            if ((this.onEndSetERAClientScansDelegate == null)) {
                this.onEndSetERAClientScansDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAClientScans);
            }
            if ((this.onSetERAClientScansCompletedDelegate == null)) {
                this.onSetERAClientScansCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientScansCompleted);
            }
            // The argument order here is the one OnBeginSetERAClientScans relies on.
            base.InvokeAsync(this.onBeginSetERAClientScansDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        scans}, this.onEndSetERAClientScansDelegate, this.onSetERAClientScansCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous send of ERAClientScanDetails. The caller blocks until the reply arrives, and
        /// errors are thrown.
        /// </summary>
        public void SetERAClientScanDetails(string username, string password, string computerIdentifier, ERAClientScanDetails details) {
            base.Channel.SetERAClientScanDetails(username, password, computerIdentifier, details);
        }
        
        /// <summary>
        /// Asynchronous start of SetERAClientScanDetails. Finish it with
        /// EndSetERAClientScanDetails.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClientScanDetails(string username, string password, string computerIdentifier, ERAClientScanDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAClientScanDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SetERAClientScanDetails and raises any error from the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClientScanDetails(System.IAsyncResult result) {
            base.Channel.EndSetERAClientScanDetails(result);
        }
        
        /// <summary>
        /// Unpacks the scan-detail arguments. For example, {"u1", "pw", "PC-07", sd} yields
        /// username "u1", password "pw", computerIdentifier "PC-07" and details sd.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAClientScanDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            ERAClientScanDetails details = ((ERAClientScanDetails)(inValues[3]));
            return this.BeginSetERAClientScanDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no results.
        /// </summary>
        private object[] OnEndSetERAClientScanDetails(System.IAsyncResult result) {
            this.EndSetERAClientScanDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetERAClientScanDetailsCompleted with error, cancellation and userState taken
        /// from ClientBase's arguments.
        /// </summary>
        private void OnSetERAClientScanDetailsCompleted(object state) {
            if ((this.SetERAClientScanDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAClientScanDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null userState.
        /// </summary>
        public void SetERAClientScanDetailsAsync(string username, string password, string computerIdentifier, ERAClientScanDetails details) {
            this.SetERAClientScanDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        /// <summary>
        /// Event-based SetERAClientScanDetails. It uses its own cached begin, end and completion
        /// delegates.
        /// </summary>
        public void SetERAClientScanDetailsAsync(string username, string password, string computerIdentifier, ERAClientScanDetails details, object userState) {
            if ((this.onBeginSetERAClientScanDetailsDelegate == null)) {
                this.onBeginSetERAClientScanDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAClientScanDetails);
            }
            if ((this.onEndSetERAClientScanDetailsDelegate == null)) {
                this.onEndSetERAClientScanDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAClientScanDetails);
            }
            if ((this.onSetERAClientScanDetailsCompletedDelegate == null)) {
                this.onSetERAClientScanDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientScanDetailsCompleted);
            }
            // Fourth element is the details object read back by OnBeginSetERAClientScanDetails.
            base.InvokeAsync(this.onBeginSetERAClientScanDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetERAClientScanDetailsDelegate, this.onSetERAClientScanDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of a StorageCraftOverview for the given computer identifier. Exceptions
        /// propagate to the caller.
        /// </summary>
        public void SetStorageCraftOverview(string username, string password, string computerIdentifier, StorageCraftOverview overview) {
            base.Channel.SetStorageCraftOverview(username, password, computerIdentifier, overview);
        }
        
        /// <summary>
        /// Starts SetStorageCraftOverview asynchronously. The returned IAsyncResult must go to
        /// EndSetStorageCraftOverview.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftOverview(string username, string password, string computerIdentifier, StorageCraftOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetStorageCraftOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes SetStorageCraftOverview and rethrows any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftOverview(System.IAsyncResult result) {
            base.Channel.EndSetStorageCraftOverview(result);
        }
        
        /// <summary>
        /// Turns the array from SetStorageCraftOverviewAsync back into typed arguments. The
        /// overview is read from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetStorageCraftOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            StorageCraftOverview overview = ((StorageCraftOverview)(inValues[3]));
            return this.BeginSetStorageCraftOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so the end step reports no outputs.
        /// </summary>
        private object[] OnEndSetStorageCraftOverview(System.IAsyncResult result) {
            this.EndSetStorageCraftOverview(result);
            return null;
        }
        
        /// <summary>
        /// Delivers SetStorageCraftOverviewCompleted on the captured synchronization context, only
        /// when a handler is attached.
        /// </summary>
        private void OnSetStorageCraftOverviewCompleted(object state) {
            if ((this.SetStorageCraftOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState shortcut for SetStorageCraftOverviewAsync.
        /// </summary>
        public void SetStorageCraftOverviewAsync(string username, string password, string computerIdentifier, StorageCraftOverview overview) {
            this.SetStorageCraftOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        /// <summary>
        /// Non-blocking SetStorageCraftOverview. The outcome, including any exception, is reported
        /// through SetStorageCraftOverviewCompleted.
        /// </summary>
        public void SetStorageCraftOverviewAsync(string username, string password, string computerIdentifier, StorageCraftOverview overview, object userState) {
            if ((this.onBeginSetStorageCraftOverviewDelegate == null)) {
                this.onBeginSetStorageCraftOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftOverview);
            }
            if ((this.onEndSetStorageCraftOverviewDelegate == null)) {
                this.onEndSetStorageCraftOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetStorageCraftOverview);
            }
            if ((this.onSetStorageCraftOverviewCompletedDelegate == null)) {
                this.onSetStorageCraftOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftOverviewCompleted);
            }
            // Order username, password, computerIdentifier, overview matches
            // OnBeginSetStorageCraftOverview.
            base.InvokeAsync(this.onBeginSetStorageCraftOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetStorageCraftOverviewDelegate, this.onSetStorageCraftOverviewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous send of StorageCraftBackupJobs. It blocks until the server replies and
        /// throws on failure.
        /// </summary>
        public void SetStorageCraftBackupJobs(string username, string password, string computerIdentifier, StorageCraftBackupJobs jobs) {
            base.Channel.SetStorageCraftBackupJobs(username, password, computerIdentifier, jobs);
        }
        
        /// <summary>
        /// Begins SetStorageCraftBackupJobs on the channel. Complete it with
        /// EndSetStorageCraftBackupJobs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftBackupJobs(string username, string password, string computerIdentifier, StorageCraftBackupJobs jobs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetStorageCraftBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }
        
        /// <summary>
        /// Ends SetStorageCraftBackupJobs, waiting if it is still running, and rethrows any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftBackupJobs(System.IAsyncResult result) {
            base.Channel.EndSetStorageCraftBackupJobs(result);
        }
        
        /// <summary>
        /// Unpacks the backup-job arguments, with the jobs object cast from index 3 and the three
        /// strings from indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetStorageCraftBackupJobs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            StorageCraftBackupJobs jobs = ((StorageCraftBackupJobs)(inValues[3]));
            return this.BeginSetStorageCraftBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there are no output values. A failure from End becomes the
        /// completion's Error.
        /// </summary>
        private object[] OnEndSetStorageCraftBackupJobs(System.IAsyncResult result) {
            this.EndSetStorageCraftBackupJobs(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetStorageCraftBackupJobsCompleted with the error, cancel flag and userState of
        /// the finished call.
        /// </summary>
        private void OnSetStorageCraftBackupJobsCompleted(object state) {
            if ((this.SetStorageCraftBackupJobsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftBackupJobsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the five-argument overload with userState null, so handlers see UserState
        /// null.
        /// </summary>
        public void SetStorageCraftBackupJobsAsync(string username, string password, string computerIdentifier, StorageCraftBackupJobs jobs) {
            this.SetStorageCraftBackupJobsAsync(username, password, computerIdentifier, jobs, null);
        }
    }
}
