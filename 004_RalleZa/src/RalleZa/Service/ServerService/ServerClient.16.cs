/*
 * Wraps the channel for the IServer service contract and offers three calling styles for each
 * operation: a blocking call, a Begin/End pair, and an event-based ...Async method. The blocking
 * and Begin/End members pass their arguments straight to base.Channel. Each ...Async method builds
 * three delegates once and keeps them in fields. It packs its arguments into an object array and
 * passes them to ClientBase.InvokeAsync. InvokeAsync calls the OnBegin... adapter to unpack the
 * array and start the Begin call, and the OnEnd... adapter to finish it and box any reply. It then
 * posts the On...Completed callback, which raises the matching Completed event. For every
 * operation, the order of the array built in ...Async must match the index casts in its OnBegin...
 * adapter.
 */
namespace RalleZa.Service.ServerService {
    using System;
    using System.ServiceModel;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        /// <summary>
        /// Blocking form. It returns only after the service has handled the call, and it throws
        /// whatever fault or communication exception the channel raises. The operation is void, so
        /// a normal return is the only sign of success.
        /// </summary>
        public void SetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails) {
            // base.Channel is the contract proxy that ClientBase owns. If the client was created
            // but not opened yet, the first use of the channel opens it.
            base.Channel.SetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails);
        }

        /// <summary>
        /// EditorBrowsable Advanced keeps this member out of the default IntelliSense list. Pass
        /// the returned IAsyncResult to EndSetEventLogItemDetails, either from the callback or
        /// after waiting on it, so the call completes and any fault is thrown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the started call finishes. Any service fault is rethrown here, because a
        /// void operation has no other way to report an outcome.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetEventLogItemDetails(System.IAsyncResult result) {
            base.Channel.EndSetEventLogItemDetails(result);
        }
        
        /// <summary>
        /// Matches ClientBase.BeginOperationDelegate. InvokeAsync passes in the array built by
        /// SetEventLogItemDetailsAsync, so the indexes 0 to 6 read below must stay in step with
        /// that array's order.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventLogItemDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string deviceIdentifier = ((string)(inValues[3]));
            string eventLogSourceIdentifier = ((string)(inValues[4]));
            // Position 5 holds a boxed int. The (int) unbox works only on exactly that boxed type,
            // so a long or a null at position 5 would throw an exception here instead of reaching
            // the service.
            int index = ((int)(inValues[5]));
            // Reference casts let null through, so a null details object is sent to the service
            // unchanged.
            RalleZa.Types.EventLogItemDetails eventLogItemDetails = ((RalleZa.Types.EventLogItemDetails)(inValues[6]));
            // The callback and asyncState come from InvokeAsync and are passed back untouched,
            // because InvokeAsync uses them to find the matching End step.
            return this.BeginSetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails, callback, asyncState);
        }

        /// <summary>
        /// Matches ClientBase.EndOperationDelegate. The End call is still needed to finish the
        /// exchange, and an exception it throws is reported by InvokeAsync as the Error of the
        /// completion args. Returning null means there are no results to carry.
        /// </summary>
        private object[] OnEndSetEventLogItemDetails(System.IAsyncResult result) {
            this.EndSetEventLogItemDetails(result);
            return null;
        }

        /// <summary>
        /// InvokeAsync posts this through the SendOrPostCallback to the synchronization context
        /// captured when the Async method was called. In a UI application that context is the UI
        /// thread, so handlers can touch controls directly.
        /// </summary>
        private void OnSetEventLogItemDetailsCompleted(object state) {
            // If no handler is attached, the outcome is dropped, and that includes any error.
            if ((this.SetEventLogItemDetailsCompleted != null)) {
                // ClientBase passes its InvokeAsyncCompletedEventArgs as the state object. Its
                // Results are not used here because this operation returns nothing.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs carry only the error, the cancelled flag and the
                // caller's user state.
                this.SetEventLogItemDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState. Handlers then cannot use UserState to tell apart several calls
        /// of this operation that are in flight at once.
        /// </summary>
        public void SetEventLogItemDetailsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails) {
            this.SetEventLogItemDetailsAsync(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails, null);
        }

        /// <summary>
        /// Returns without waiting. The outcome, including any failure, arrives only through the
        /// SetEventLogItemDetailsCompleted event.
        /// </summary>
        public void SetEventLogItemDetailsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails, object userState) {
            // The three delegates are created on the first Async call and kept in fields, so later
            // calls on the same client reuse the same instances.
            if ((this.onBeginSetEventLogItemDetailsDelegate == null)) {
                this.onBeginSetEventLogItemDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetEventLogItemDetails);
            }
            if ((this.onEndSetEventLogItemDetailsDelegate == null)) {
                this.onEndSetEventLogItemDetailsDelegate = new EndOperationDelegate(this.OnEndSetEventLogItemDetails);
            }
            if ((this.onSetEventLogItemDetailsCompletedDelegate == null)) {
                this.onSetEventLogItemDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventLogItemDetailsCompleted);
            }
            // The order here fixes the indexes read by OnBeginSetEventLogItemDetails: username 0,
            // password 1, computerIdentifier 2, deviceIdentifier 3, eventLogSourceIdentifier 4,
            // index 5 (boxed), details 6. userState is not in the array; InvokeAsync carries it
            // separately into the completion args.
            this.InvokeAsync(this.onBeginSetEventLogItemDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        deviceIdentifier,
                        eventLogSourceIdentifier,
                        index,
                        eventLogItemDetails}, this.onEndSetEventLogItemDetailsDelegate, this.onSetEventLogItemDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one ServiceCurrentInfo and blocks until the service replies with a
        /// ServiceUpdateInfo.
        /// </summary>
        public RalleZa.Types.ServiceUpdateInfo CheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info) {
            return base.Channel.CheckForUpdate2(info);
        }

        /// <summary>
        /// Advanced-only Begin form. EndCheckForUpdate2 must be called with the returned
        /// IAsyncResult to get the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckForUpdate2(info, callback, asyncState);
        }

        /// <summary>
        /// Returns the ServiceUpdateInfo produced by the call started in BeginCheckForUpdate2. It
        /// blocks if that call is still running.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServiceUpdateInfo EndCheckForUpdate2(System.IAsyncResult result) {
            return base.Channel.EndCheckForUpdate2(result);
        }

        /// <summary>
        /// Position 0 is the only input: the info object placed there by CheckForUpdate2Async.
        /// </summary>
        private System.IAsyncResult OnBeginCheckForUpdate2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.ServiceCurrentInfo info = ((RalleZa.Types.ServiceCurrentInfo)(inValues[0]));
            return this.BeginCheckForUpdate2(info, callback, asyncState);
        }

        /// <summary>
        /// Unlike the void operations, this boxes the reply into a one-element array. InvokeAsync
        /// exposes that array as Results, so the ServiceUpdateInfo sits at index 0.
        /// </summary>
        private object[] OnEndCheckForUpdate2(System.IAsyncResult result) {
            RalleZa.Types.ServiceUpdateInfo result1 = this.EndCheckForUpdate2(result);
            return new object[] {
                    result1};
        }

        /// <summary>
        /// Runs on the captured context, like the other completion callbacks.
        /// </summary>
        private void OnCheckForUpdate2Completed(object state) {
            if ((this.CheckForUpdate2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the boxed reply array, together with Error, Cancelled and UserState, into
                // the typed CheckForUpdate2CompletedEventArgs. The typed args class is the only
                // completion path here that carries a return value.
                this.CheckForUpdate2Completed(this, new CheckForUpdate2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void CheckForUpdate2Async(RalleZa.Types.ServiceCurrentInfo info) {
            this.CheckForUpdate2Async(info, null);
        }

        /// <summary>
        /// Follows the same pattern of creating the delegates once and reusing them as
        /// SetEventLogItemDetailsAsync, with its own three fields.
        /// </summary>
        public void CheckForUpdate2Async(RalleZa.Types.ServiceCurrentInfo info, object userState) {
            if ((this.onBeginCheckForUpdate2Delegate == null)) {
                this.onBeginCheckForUpdate2Delegate = new BeginOperationDelegate(this.OnBeginCheckForUpdate2);
            }
            if ((this.onEndCheckForUpdate2Delegate == null)) {
                this.onEndCheckForUpdate2Delegate = new EndOperationDelegate(this.OnEndCheckForUpdate2);
            }
            if ((this.onCheckForUpdate2CompletedDelegate == null)) {
                this.onCheckForUpdate2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckForUpdate2Completed);
            }
            // A one-element array with info at index 0, which matches the single cast in
            // OnBeginCheckForUpdate2.
            this.InvokeAsync(this.onBeginCheckForUpdate2Delegate, new object[] {
                        info}, this.onEndCheckForUpdate2Delegate, this.onCheckForUpdate2CompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the same ServiceUpdateInfo type as CheckForUpdate2, but takes the computer type
        /// and version string as two separate parameters instead of one ServiceCurrentInfo.
        /// </summary>
        public RalleZa.Types.ServiceUpdateInfo CheckForUpdate(int computerType, string currentVersion) {
            return base.Channel.CheckForUpdate(computerType, currentVersion);
        }
        
        /// <summary>
        /// Advanced-only Begin form. Pair it with EndCheckForUpdate to get the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckForUpdate(int computerType, string currentVersion, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckForUpdate(computerType, currentVersion, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServiceUpdateInfo EndCheckForUpdate(System.IAsyncResult result) {
            return base.Channel.EndCheckForUpdate(result);
        }
        
        private System.IAsyncResult OnBeginCheckForUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Example: CheckForUpdateAsync(2, "1.0") builds {boxed 2, "1.0"}. Index 0 unboxes back
            // to 2 and index 1 gives "1.0", then both are passed to BeginCheckForUpdate.
            int computerType = ((int)(inValues[0]));
            string currentVersion = ((string)(inValues[1]));
            return this.BeginCheckForUpdate(computerType, currentVersion, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array so it reaches CheckForUpdateCompletedEventArgs
        /// through Results at index 0.
        /// </summary>
        private object[] OnEndCheckForUpdate(System.IAsyncResult result) {
            RalleZa.Types.ServiceUpdateInfo result1 = this.EndCheckForUpdate(result);
            return new object[] {
                    result1};
        }
        
        /// <summary>
        /// Raises CheckForUpdateCompleted on the captured context. Without handlers, both the reply
        /// and any error are dropped.
        /// </summary>
        private void OnCheckForUpdateCompleted(object state) {
            if ((this.CheckForUpdateCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckForUpdateCompleted(this, new CheckForUpdateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void CheckForUpdateAsync(int computerType, string currentVersion) {
            this.CheckForUpdateAsync(computerType, currentVersion, null);
        }
        
        /// <summary>
        /// Starts the update check without blocking. The result is delivered only through
        /// CheckForUpdateCompleted.
        /// </summary>
        public void CheckForUpdateAsync(int computerType, string currentVersion, object userState) {
            if ((this.onBeginCheckForUpdateDelegate == null)) {
                this.onBeginCheckForUpdateDelegate = new BeginOperationDelegate(this.OnBeginCheckForUpdate);
            }
            if ((this.onEndCheckForUpdateDelegate == null)) {
                this.onEndCheckForUpdateDelegate = new EndOperationDelegate(this.OnEndCheckForUpdate);
            }
            if ((this.onCheckForUpdateCompletedDelegate == null)) {
                this.onCheckForUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckForUpdateCompleted);
            }
            // computerType goes to index 0 as a boxed int and currentVersion to index 1. Swapping
            // them would make the (int) unbox in OnBeginCheckForUpdate throw.
            this.InvokeAsync(this.onBeginCheckForUpdateDelegate, new object[] {
                        computerType,
                        currentVersion}, this.onEndCheckForUpdateDelegate, this.onCheckForUpdateCompletedDelegate, userState);
        }

        /// <summary>
        /// The four history uploads below all take the same shape: username, password,
        /// computerIdentifier and one payload. Each is void, so success shows only as a normal
        /// return.
        /// </summary>
        public void SetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory) {
            base.Channel.SetCPUHistory(username, password, computerIdentifier, cpuHistory);
        }
        
        /// <summary>
        /// Advanced-only Begin form. EndSetCPUHistory must be called with the returned
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCPUHistory(username, password, computerIdentifier, cpuHistory, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCPUHistory(System.IAsyncResult result) {
            base.Channel.EndSetCPUHistory(result);
        }
        
        /// <summary>
        /// Reads indexes 0 to 3 in the order SetCPUHistoryAsync fills them, with the CPUHistory
        /// payload last.
        /// </summary>
        private System.IAsyncResult OnBeginSetCPUHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.CPUHistory cpuHistory = ((RalleZa.Types.CPUHistory)(inValues[3]));
            return this.BeginSetCPUHistory(username, password, computerIdentifier, cpuHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so there are no results. The End call still has to run so that a failure
        /// becomes the Error of the completion args.
        /// </summary>
        private object[] OnEndSetCPUHistory(System.IAsyncResult result) {
            this.EndSetCPUHistory(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetCPUHistoryCompleted with only the error, the cancelled flag and the user
        /// state.
        /// </summary>
        private void OnSetCPUHistoryCompleted(object state) {
            if ((this.SetCPUHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCPUHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void SetCPUHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory) {
            this.SetCPUHistoryAsync(username, password, computerIdentifier, cpuHistory, null);
        }
        
        /// <summary>
        /// Creates the three CPU-history delegates on first use and reuses them on later calls.
        /// </summary>
        public void SetCPUHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory, object userState) {
            if ((this.onBeginSetCPUHistoryDelegate == null)) {
                this.onBeginSetCPUHistoryDelegate = new BeginOperationDelegate(this.OnBeginSetCPUHistory);
            }
            if ((this.onEndSetCPUHistoryDelegate == null)) {
                this.onEndSetCPUHistoryDelegate = new EndOperationDelegate(this.OnEndSetCPUHistory);
            }
            if ((this.onSetCPUHistoryCompletedDelegate == null)) {
                this.onSetCPUHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCPUHistoryCompleted);
            }
            // Packs the credentials at 0 and 1, the computer identifier at 2 and the payload at 3.
            this.InvokeAsync(this.onBeginSetCPUHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        cpuHistory}, this.onEndSetCPUHistoryDelegate, this.onSetCPUHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as SetCPUHistory, with a MemoryHistory payload.
        /// </summary>
        public void SetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory) {
            base.Channel.SetMemoryHistory(username, password, computerIdentifier, memoryHistory);
        }
        
        /// <summary>
        /// Advanced-only Begin form for the memory upload. Pair it with EndSetMemoryHistory.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMemoryHistory(username, password, computerIdentifier, memoryHistory, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetMemoryHistory(System.IAsyncResult result) {
            base.Channel.EndSetMemoryHistory(result);
        }
        
        /// <summary>
        /// Index 3 must hold a MemoryHistory, or null. A payload of any other type would fail this
        /// cast.
        /// </summary>
        private System.IAsyncResult OnBeginSetMemoryHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.MemoryHistory memoryHistory = ((RalleZa.Types.MemoryHistory)(inValues[3]));
            return this.BeginSetMemoryHistory(username, password, computerIdentifier, memoryHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation is void. Errors still flow through the End call.
        /// </summary>
        private object[] OnEndSetMemoryHistory(System.IAsyncResult result) {
            this.EndSetMemoryHistory(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetMemoryHistoryCompleted on the captured context, when a handler is attached.
        /// </summary>
        private void OnSetMemoryHistoryCompleted(object state) {
            if ((this.SetMemoryHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMemoryHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetMemoryHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory) {
            this.SetMemoryHistoryAsync(username, password, computerIdentifier, memoryHistory, null);
        }

        /// <summary>
        /// Keeps its own delegate fields, separate from the other operations, so each operation's
        /// callbacks stay bound to its own adapters.
        /// </summary>
        public void SetMemoryHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory, object userState) {
            if ((this.onBeginSetMemoryHistoryDelegate == null)) {
                this.onBeginSetMemoryHistoryDelegate = new BeginOperationDelegate(this.OnBeginSetMemoryHistory);
            }
            if ((this.onEndSetMemoryHistoryDelegate == null)) {
                this.onEndSetMemoryHistoryDelegate = new EndOperationDelegate(this.OnEndSetMemoryHistory);
            }
            if ((this.onSetMemoryHistoryCompletedDelegate == null)) {
                this.onSetMemoryHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMemoryHistoryCompleted);
            }
            // Array order matches the casts in OnBeginSetMemoryHistory.
            this.InvokeAsync(this.onBeginSetMemoryHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        memoryHistory}, this.onEndSetMemoryHistoryDelegate, this.onSetMemoryHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as the other history uploads, with a NetworkHistory payload.
        /// </summary>
        public void SetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory) {
            base.Channel.SetNetworkHistory(username, password, computerIdentifier, networkHistory);
        }

        /// <summary>
        /// Advanced-only Begin form. Pair it with EndSetNetworkHistory.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNetworkHistory(username, password, computerIdentifier, networkHistory, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetNetworkHistory(System.IAsyncResult result) {
            base.Channel.EndSetNetworkHistory(result);
        }
        
        /// <summary>
        /// Unpacks the credentials, the computer identifier and the NetworkHistory from indexes 0
        /// to 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetNetworkHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkHistory networkHistory = ((RalleZa.Types.NetworkHistory)(inValues[3]));
            return this.BeginSetNetworkHistory(username, password, computerIdentifier, networkHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null results are returned after the End call.
        /// </summary>
        private object[] OnEndSetNetworkHistory(System.IAsyncResult result) {
            this.EndSetNetworkHistory(result);
            return null;
        }
        
        /// <summary>
        /// Forwards only the error, the cancelled flag and the user state to the handlers.
        /// </summary>
        private void OnSetNetworkHistoryCompleted(object state) {
            if ((this.SetNetworkHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetNetworkHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetNetworkHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory) {
            this.SetNetworkHistoryAsync(username, password, computerIdentifier, networkHistory, null);
        }

        /// <summary>
        /// Creates the three network-history delegates on first use and reuses them.
        /// </summary>
        public void SetNetworkHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory, object userState) {
            if ((this.onBeginSetNetworkHistoryDelegate == null)) {
                this.onBeginSetNetworkHistoryDelegate = new BeginOperationDelegate(this.OnBeginSetNetworkHistory);
            }
            if ((this.onEndSetNetworkHistoryDelegate == null)) {
                this.onEndSetNetworkHistoryDelegate = new EndOperationDelegate(this.OnEndSetNetworkHistory);
            }
            if ((this.onSetNetworkHistoryCompletedDelegate == null)) {
                this.onSetNetworkHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetNetworkHistoryCompleted);
            }
            // Array order matches the casts in OnBeginSetNetworkHistory.
            this.InvokeAsync(this.onBeginSetNetworkHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        networkHistory}, this.onEndSetNetworkHistoryDelegate, this.onSetNetworkHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Uploads a single PingHistory. SetPingHistories below sends several in one call.
        /// </summary>
        public void SetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory) {
            base.Channel.SetPingHistory(username, password, computerIdentifier, pingHistory);
        }
        
        /// <summary>
        /// Advanced-only Begin form. Pair it with EndSetPingHistory.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPingHistory(username, password, computerIdentifier, pingHistory, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingHistory(System.IAsyncResult result) {
            base.Channel.EndSetPingHistory(result);
        }
        
        /// <summary>
        /// Unpacks indexes 0 to 3, with the single PingHistory at 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.PingHistory pingHistory = ((RalleZa.Types.PingHistory)(inValues[3]));
            return this.BeginSetPingHistory(username, password, computerIdentifier, pingHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null results for this void operation.
        /// </summary>
        private object[] OnEndSetPingHistory(System.IAsyncResult result) {
            this.EndSetPingHistory(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetPingHistoryCompleted on the captured context, when a handler is attached.
        /// </summary>
        private void OnSetPingHistoryCompleted(object state) {
            if ((this.SetPingHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPingHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetPingHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory) {
            this.SetPingHistoryAsync(username, password, computerIdentifier, pingHistory, null);
        }

        /// <summary>
        /// Creates the single-ping delegates on first use and reuses them.
        /// </summary>
        public void SetPingHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory, object userState) {
            if ((this.onBeginSetPingHistoryDelegate == null)) {
                this.onBeginSetPingHistoryDelegate = new BeginOperationDelegate(this.OnBeginSetPingHistory);
            }
            if ((this.onEndSetPingHistoryDelegate == null)) {
                this.onEndSetPingHistoryDelegate = new EndOperationDelegate(this.OnEndSetPingHistory);
            }
            if ((this.onSetPingHistoryCompletedDelegate == null)) {
                this.onSetPingHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPingHistoryCompleted);
            }
            // Array order matches the casts in OnBeginSetPingHistory.
            this.InvokeAsync(this.onBeginSetPingHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pingHistory}, this.onEndSetPingHistoryDelegate, this.onSetPingHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a whole PingHistory array in one request. The array is passed through as given,
        /// whether it is empty or null.
        /// </summary>
        public void SetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories) {
            base.Channel.SetPingHistories(username, password, computerIdentifier, pingHistories);
        }

        /// <summary>
        /// Advanced-only Begin form for the batch upload. Pair it with EndSetPingHistories.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPingHistories(username, password, computerIdentifier, pingHistories, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingHistories(System.IAsyncResult result) {
            base.Channel.EndSetPingHistories(result);
        }
        
        /// <summary>
        /// The whole array sits at index 3 as one element, not spread across positions. For
        /// example, three histories still give a four-element inValues.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingHistories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The cast also accepts an array whose runtime element type derives from PingHistory,
            // because reference-type arrays are covariant.
            RalleZa.Types.PingHistory[] pingHistories = ((RalleZa.Types.PingHistory[])(inValues[3]));
            return this.BeginSetPingHistories(username, password, computerIdentifier, pingHistories, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null results are returned after the End call.
        /// </summary>
        private object[] OnEndSetPingHistories(System.IAsyncResult result) {
            this.EndSetPingHistories(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetPingHistoriesCompleted with only the error, the cancelled flag and the user
        /// state.
        /// </summary>
        private void OnSetPingHistoriesCompleted(object state) {
            if ((this.SetPingHistoriesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPingHistoriesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPingHistoriesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories) {
            this.SetPingHistoriesAsync(username, password, computerIdentifier, pingHistories, null);
        }
        
        /// <summary>
        /// Creates the batch-ping delegates on first use and reuses them.
        /// </summary>
        public void SetPingHistoriesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories, object userState) {
            if ((this.onBeginSetPingHistoriesDelegate == null)) {
                this.onBeginSetPingHistoriesDelegate = new BeginOperationDelegate(this.OnBeginSetPingHistories);
            }
            if ((this.onEndSetPingHistoriesDelegate == null)) {
                this.onEndSetPingHistoriesDelegate = new EndOperationDelegate(this.OnEndSetPingHistories);
            }
            if ((this.onSetPingHistoriesCompletedDelegate == null)) {
                this.onSetPingHistoriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPingHistoriesCompleted);
            }
            // pingHistories is stored as one object at index 3. Spreading its items into this
            // array would shift the positions OnBeginSetPingHistories reads.
            this.InvokeAsync(this.onBeginSetPingHistoriesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pingHistories}, this.onEndSetPingHistoriesDelegate, this.onSetPingHistoriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes only credentials and blocks until the service returns an AssociatedAccount array.
        /// </summary>
        public RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password) {
            return base.Channel.GetAssociatedAccounts(username, password);
        }
        
        /// <summary>
        /// Advanced-only Begin form. EndGetAssociatedAccounts returns the array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAssociatedAccounts(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAssociatedAccounts(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AssociatedAccount[] EndGetAssociatedAccounts(System.IAsyncResult result) {
            return base.Channel.EndGetAssociatedAccounts(result);
        }

        /// <summary>
        /// Only two inputs: username at index 0 and password at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetAssociatedAccounts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetAssociatedAccounts(username, password, callback, asyncState);
        }

        /// <summary>
        /// The returned array is itself boxed as the single element of Results. Results[0] is
        /// therefore the AssociatedAccount array, not its first account.
        /// </summary>
        private object[] OnEndGetAssociatedAccounts(System.IAsyncResult result) {
            RalleZa.Types.AssociatedAccount[] result1 = this.EndGetAssociatedAccounts(result);
            return new object[] {
                    result1};
        }

        /// <summary>
        /// Builds GetAssociatedAccountsCompletedEventArgs from Results and raises the event on the
        /// captured context, when a handler is attached.
        /// </summary>
        private void OnGetAssociatedAccountsCompleted(object state) {
            if ((this.GetAssociatedAccountsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAssociatedAccountsCompleted(this, new GetAssociatedAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the overload that takes one.
        /// </summary>
        public void GetAssociatedAccountsAsync(string username, string password) {
            this.GetAssociatedAccountsAsync(username, password, null);
        }
    }
}
