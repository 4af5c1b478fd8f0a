#pragma warning disable 1591

namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        
        /// <summary>
        /// Blocking call that returns only after the service replies. A fault or communication
        /// error raised by the channel reaches the caller as an exception. The credentials are sent
        /// as plain arguments on every call, and nothing here keeps a login session between calls.
        /// </summary>
        public void SetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails) {
            base.Channel.SetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this method from IntelliSense when the editor is set
        /// to hide advanced members, but it can still be called. A caller using this pair must pass
        /// the returned IAsyncResult to EndSetEventLogItemDetails to finish the call and to observe
        /// any error.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginSetEventLogItemDetails. If the remote operation
        /// failed, the exception is thrown here rather than from Begin. Nothing is returned because
        /// the operation has no result.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetEventLogItemDetails(System.IAsyncResult result) {
            base.Channel.EndSetEventLogItemDetails(result);
        }
        
        /// <summary>
        /// Adapter with the BeginOperationDelegate shape that InvokeAsync expects. It reads
        /// inValues by position, so its indexes must match the order SetEventLogItemDetailsAsync
        /// used to build the array: username 0, password 1, computerIdentifier 2, deviceIdentifier
        /// 3, eventLogSourceIdentifier 4, index 5, eventLogItemDetails 6. Swapping the index and
        /// details entries there would make a cast here throw InvalidCastException. Swapping two of
        /// the string entries would silently send each value in the other's parameter.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventLogItemDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string deviceIdentifier = ((string)(inValues[3]));
            string eventLogSourceIdentifier = ((string)(inValues[4]));
            // inValues[5] holds a boxed int, and this unboxing cast accepts only an int. A boxed
            // long or short in that slot would throw InvalidCastException.
            int index = ((int)(inValues[5]));
            RalleZa.Types.EventLogItemDetails eventLogItemDetails = ((RalleZa.Types.EventLogItemDetails)(inValues[6]));
            return this.BeginSetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails, callback, asyncState);
        }
        
        /// <summary>
        /// EndOperationDelegate adapter. It calls End so that any remote error is raised here,
        /// where InvokeAsync catches it and hands it to the completion callback as e.Error. Because
        /// the operation returns nothing, the results array is null.
        /// </summary>
        private object[] OnEndSetEventLogItemDetails(System.IAsyncResult result) {
            this.EndSetEventLogItemDetails(result);
            return null;
        }
        
        /// <summary>
        /// SendOrPostCallback that runs once the call has finished; state is the
        /// InvokeAsyncCompletedEventArgs that InvokeAsync built. The operation has no result, so
        /// only Error, Cancelled and UserState are copied into a plain AsyncCompletedEventArgs. If
        /// no handler is attached, the outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnSetEventLogItemDetailsCompleted(object state) {
            if ((this.SetEventLogItemDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEventLogItemDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Handlers of
        /// SetEventLogItemDetailsCompleted therefore see UserState as null and cannot use it to
        /// tell overlapping calls apart.
        /// </summary>
        public void SetEventLogItemDetailsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails) {
            this.SetEventLogItemDetailsAsync(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails, null);
        }
        
        /// <summary>
        /// Each of the three delegates is created on the first call and stored in its field, so
        /// later calls reuse the same instances instead of allocating new ones.
        /// </summary>
        public void SetEventLogItemDetailsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails, object userState) {
            if ((this.onBeginSetEventLogItemDetailsDelegate == null)) {
                this.onBeginSetEventLogItemDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetEventLogItemDetails);
            }
            if ((this.onEndSetEventLogItemDetailsDelegate == null)) {
                this.onEndSetEventLogItemDetailsDelegate = new EndOperationDelegate(this.OnEndSetEventLogItemDetails);
            }
            if ((this.onSetEventLogItemDetailsCompletedDelegate == null)) {
                this.onSetEventLogItemDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventLogItemDetailsCompleted);
            }
            // InvokeAsync returns at once. It calls the begin delegate with this array; when the
            // reply arrives it calls the end delegate, then posts the completion delegate through
            // the synchronization context captured at this call. As a result,
            // SetEventLogItemDetailsCompleted is raised on the caller's context, such as a UI
            // thread, when one exists. The order of the array is the layout
            // OnBeginSetEventLogItemDetails unpacks by index.
            base.InvokeAsync(this.onBeginSetEventLogItemDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        deviceIdentifier,
                        eventLogSourceIdentifier,
                        index,
                        eventLogItemDetails}, this.onEndSetEventLogItemDetailsDelegate, this.onSetEventLogItemDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form of the update check. It sends one ServiceCurrentInfo and returns the
        /// ServiceUpdateInfo from the reply; errors reach the caller as exceptions.
        /// </summary>
        public RalleZa.Types.ServiceUpdateInfo CheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info) {
            return base.Channel.CheckForUpdate2(info);
        }
        
        /// <summary>
        /// Starts CheckForUpdate2 without blocking. The ServiceUpdateInfo can be obtained only by
        /// passing the returned IAsyncResult to EndCheckForUpdate2.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckForUpdate2(info, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ServiceUpdateInfo of the call begun by BeginCheckForUpdate2, or throws the
        /// error that call ended with.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServiceUpdateInfo EndCheckForUpdate2(System.IAsyncResult result) {
            return base.Channel.EndCheckForUpdate2(result);
        }
        
        /// <summary>
        /// Single-argument adapter that reads info from index 0 of the array built in
        /// CheckForUpdate2Async. A value of any other type in that slot makes the cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginCheckForUpdate2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.ServiceCurrentInfo info = ((RalleZa.Types.ServiceCurrentInfo)(inValues[0]));
            return this.BeginCheckForUpdate2(info, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the return value in a one-element array. InvokeAsync stores this array as
        /// e.Results, which OnCheckForUpdate2Completed passes on. If End throws, this array is
        /// never built, and the exception becomes e.Error with e.Results left null.
        /// </summary>
        private object[] OnEndCheckForUpdate2(System.IAsyncResult result) {
            RalleZa.Types.ServiceUpdateInfo retVal = this.EndCheckForUpdate2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the handlers for void operations, this one passes e.Results along, so the
        /// returned ServiceUpdateInfo reaches the handler inside CheckForUpdate2CompletedEventArgs
        /// together with the error, cancellation flag and user state.
        /// </summary>
        private void OnCheckForUpdate2Completed(object state) {
            if ((this.CheckForUpdate2Completed != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckForUpdate2Completed(this, new CheckForUpdate2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState; it forwards to the overload that takes one.
        /// </summary>
        public void CheckForUpdate2Async(RalleZa.Types.ServiceCurrentInfo info) {
            this.CheckForUpdate2Async(info, null);
        }
        
        /// <summary>
        /// Follows the same lazy caching of three delegates and the same InvokeAsync hand-off as
        /// SetEventLogItemDetailsAsync, with a one-element array that holds info.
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
            base.InvokeAsync(this.onBeginCheckForUpdate2Delegate, new object[] {
                        info}, this.onEndCheckForUpdate2Delegate, this.onCheckForUpdate2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Variant of the update check that takes computerType and currentVersion as separate
        /// values instead of one ServiceCurrentInfo; like CheckForUpdate2, it returns a
        /// ServiceUpdateInfo.
        /// </summary>
        public RalleZa.Types.ServiceUpdateInfo CheckForUpdate(int computerType, string currentVersion) {
            return base.Channel.CheckForUpdate(computerType, currentVersion);
        }
        
        /// <summary>
        /// Begin half of CheckForUpdate. Pair it with EndCheckForUpdate, passing the returned
        /// IAsyncResult.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckForUpdate(int computerType, string currentVersion, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckForUpdate(computerType, currentVersion, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ServiceUpdateInfo from the call started by BeginCheckForUpdate, or throws
        /// the error it ended with.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ServiceUpdateInfo EndCheckForUpdate(System.IAsyncResult result) {
            return base.Channel.EndCheckForUpdate(result);
        }
        
        /// <summary>
        /// computerType is read from index 0 and currentVersion from index 1, matching the order in
        /// CheckForUpdateAsync. The int is unboxed, so slot 0 must hold exactly a boxed int.
        /// </summary>
        private System.IAsyncResult OnBeginCheckForUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int computerType = ((int)(inValues[0]));
            string currentVersion = ((string)(inValues[1]));
            return this.BeginCheckForUpdate(computerType, currentVersion, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the ServiceUpdateInfo as the only element of the results array, which reaches
        /// OnCheckForUpdateCompleted as e.Results.
        /// </summary>
        private object[] OnEndCheckForUpdate(System.IAsyncResult result) {
            RalleZa.Types.ServiceUpdateInfo retVal = this.EndCheckForUpdate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CheckForUpdateCompleted with the results array, error, cancellation flag and user
        /// state. Nothing happens when no handler is attached.
        /// </summary>
        private void OnCheckForUpdateCompleted(object state) {
            if ((this.CheckForUpdateCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckForUpdateCompleted(this, new CheckForUpdateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void CheckForUpdateAsync(int computerType, string currentVersion) {
            this.CheckForUpdateAsync(computerType, currentVersion, null);
        }
        
        /// <summary>
        /// computerType is boxed into the object array here, and OnBeginCheckForUpdate unboxes it
        /// before calling BeginCheckForUpdate. Changing its type on only one side would break that
        /// cast.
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
            base.InvokeAsync(this.onBeginCheckForUpdateDelegate, new object[] {
                        computerType,
                        currentVersion}, this.onEndCheckForUpdateDelegate, this.onCheckForUpdateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a CPUHistory for the computer named by computerIdentifier. The method is void, so
        /// success is shown only by the absence of an exception.
        /// </summary>
        public void SetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory) {
            base.Channel.SetCPUHistory(username, password, computerIdentifier, cpuHistory);
        }
        
        /// <summary>
        /// Begin half of SetCPUHistory. The upload is confirmed only when EndSetCPUHistory returns
        /// without throwing.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCPUHistory(username, password, computerIdentifier, cpuHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the upload begun by BeginSetCPUHistory and throws here if it failed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCPUHistory(System.IAsyncResult result) {
            base.Channel.EndSetCPUHistory(result);
        }
        
        /// <summary>
        /// Unpacks four values in the order SetCPUHistoryAsync stores them: username 0, password 1,
        /// computerIdentifier 2, cpuHistory 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetCPUHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.CPUHistory cpuHistory = ((RalleZa.Types.CPUHistory)(inValues[3]));
            return this.BeginSetCPUHistory(username, password, computerIdentifier, cpuHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is nothing to report beyond success or failure. Calling End
        /// still matters, because that is where a remote error is raised and captured for the
        /// completion callback.
        /// </summary>
        private object[] OnEndSetCPUHistory(System.IAsyncResult result) {
            this.EndSetCPUHistory(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetCPUHistoryCompleted with a plain AsyncCompletedEventArgs. Handlers need to
        /// check Error, because a failed upload arrives here rather than as a thrown exception.
        /// </summary>
        private void OnSetCPUHistoryCompleted(object state) {
            if ((this.SetCPUHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetCPUHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetCPUHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory) {
            this.SetCPUHistoryAsync(username, password, computerIdentifier, cpuHistory, null);
        }
        
        /// <summary>
        /// Same pattern as SetEventLogItemDetailsAsync. The order of the array built below must
        /// match the indexes read in OnBeginSetCPUHistory.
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
            base.InvokeAsync(this.onBeginSetCPUHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        cpuHistory}, this.onEndSetCPUHistoryDelegate, this.onSetCPUHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as SetCPUHistory, but the payload is a MemoryHistory for the given computer.
        /// </summary>
        public void SetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory) {
            base.Channel.SetMemoryHistory(username, password, computerIdentifier, memoryHistory);
        }
        
        /// <summary>
        /// Begin half of SetMemoryHistory; finish it with EndSetMemoryHistory.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMemoryHistory(username, password, computerIdentifier, memoryHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the memory upload begun by BeginSetMemoryHistory failed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetMemoryHistory(System.IAsyncResult result) {
            base.Channel.EndSetMemoryHistory(result);
        }
        
        /// <summary>
        /// Index 3 must hold a MemoryHistory or null. A null value passes the cast and is forwarded
        /// unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginSetMemoryHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.MemoryHistory memoryHistory = ((RalleZa.Types.MemoryHistory)(inValues[3]));
            return this.BeginSetMemoryHistory(username, password, computerIdentifier, memoryHistory, callback, asyncState);
        }
        
        /// <summary>
        /// No result to box, so null is returned after End has had the chance to raise any error.
        /// </summary>
        private object[] OnEndSetMemoryHistory(System.IAsyncResult result) {
            this.EndSetMemoryHistory(result);
            return null;
        }
        
        /// <summary>
        /// Forwards only Error, Cancelled and UserState, because SetMemoryHistory has no return
        /// value.
        /// </summary>
        private void OnSetMemoryHistoryCompleted(object state) {
            if ((this.SetMemoryHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMemoryHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetMemoryHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory) {
            this.SetMemoryHistoryAsync(username, password, computerIdentifier, memoryHistory, null);
        }
        
        /// <summary>
        /// Delegates are created once and reused. The four-element array follows the order
        /// OnBeginSetMemoryHistory expects.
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
            base.InvokeAsync(this.onBeginSetMemoryHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        memoryHistory}, this.onEndSetMemoryHistoryDelegate, this.onSetMemoryHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as SetCPUHistory, but the payload is a NetworkHistory.
        /// </summary>
        public void SetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory) {
            base.Channel.SetNetworkHistory(username, password, computerIdentifier, networkHistory);
        }
        
        /// <summary>
        /// Begin half of SetNetworkHistory; finish it with EndSetNetworkHistory.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNetworkHistory(username, password, computerIdentifier, networkHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the network upload begun by BeginSetNetworkHistory failed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetNetworkHistory(System.IAsyncResult result) {
            base.Channel.EndSetNetworkHistory(result);
        }
        
        /// <summary>
        /// Reads username, password and computerIdentifier from indexes 0 to 2 and the
        /// NetworkHistory from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetNetworkHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkHistory networkHistory = ((RalleZa.Types.NetworkHistory)(inValues[3]));
            return this.BeginSetNetworkHistory(username, password, computerIdentifier, networkHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so the results array is null.
        /// </summary>
        private object[] OnEndSetNetworkHistory(System.IAsyncResult result) {
            this.EndSetNetworkHistory(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetNetworkHistoryCompleted only when a handler is attached; otherwise any error
        /// is discarded.
        /// </summary>
        private void OnSetNetworkHistoryCompleted(object state) {
            if ((this.SetNetworkHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetNetworkHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetNetworkHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory) {
            this.SetNetworkHistoryAsync(username, password, computerIdentifier, networkHistory, null);
        }
        
        /// <summary>
        /// The order of the array built below must match the indexes read in
        /// OnBeginSetNetworkHistory.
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
            base.InvokeAsync(this.onBeginSetNetworkHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        networkHistory}, this.onEndSetNetworkHistoryDelegate, this.onSetNetworkHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a single PingHistory. SetPingHistories below sends an array of them in one
        /// request.
        /// </summary>
        public void SetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory) {
            base.Channel.SetPingHistory(username, password, computerIdentifier, pingHistory);
        }
        
        /// <summary>
        /// Begin half of SetPingHistory; finish it with EndSetPingHistory.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPingHistory(username, password, computerIdentifier, pingHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the ping upload begun by BeginSetPingHistory failed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingHistory(System.IAsyncResult result) {
            base.Channel.EndSetPingHistory(result);
        }
        
        /// <summary>
        /// Unpacks the four values stored by SetPingHistoryAsync, with the PingHistory at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.PingHistory pingHistory = ((RalleZa.Types.PingHistory)(inValues[3]));
            return this.BeginSetPingHistory(username, password, computerIdentifier, pingHistory, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is returned once End has completed without throwing.
        /// </summary>
        private object[] OnEndSetPingHistory(System.IAsyncResult result) {
            this.EndSetPingHistory(result);
            return null;
        }
        
        /// <summary>
        /// Reports the outcome through a plain AsyncCompletedEventArgs; handlers read Error to
        /// detect failure.
        /// </summary>
        private void OnSetPingHistoryCompleted(object state) {
            if ((this.SetPingHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPingHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPingHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory) {
            this.SetPingHistoryAsync(username, password, computerIdentifier, pingHistory, null);
        }
        
        /// <summary>
        /// Builds the four-element array in the order OnBeginSetPingHistory reads it.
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
            base.InvokeAsync(this.onBeginSetPingHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pingHistory}, this.onEndSetPingHistoryDelegate, this.onSetPingHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends several PingHistory records in one request, where SetPingHistory sends one. This
        /// method adds no check of its own for a null or empty array.
        /// </summary>
        public void SetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories) {
            base.Channel.SetPingHistories(username, password, computerIdentifier, pingHistories);
        }
        
        /// <summary>
        /// Begin half of SetPingHistories; finish it with EndSetPingHistories.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPingHistories(username, password, computerIdentifier, pingHistories, callback, asyncState);
        }
        
        /// <summary>
        /// Throws here if the batch upload begun by BeginSetPingHistories failed.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingHistories(System.IAsyncResult result) {
            base.Channel.EndSetPingHistories(result);
        }
        
        /// <summary>
        /// Reads the credentials and computerIdentifier from indexes 0 to 2 and the PingHistory
        /// array from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingHistories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The cast requires index 3 to hold a PingHistory[] or null. A null array passes the
            // cast and is handed on to BeginSetPingHistories.
            RalleZa.Types.PingHistory[] pingHistories = ((RalleZa.Types.PingHistory[])(inValues[3]));
            return this.BeginSetPingHistories(username, password, computerIdentifier, pingHistories, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null: there is no result, and End is called only so that a failure is raised and
        /// captured.
        /// </summary>
        private object[] OnEndSetPingHistories(System.IAsyncResult result) {
            this.EndSetPingHistories(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetPingHistoriesCompleted with the error, cancellation flag and user state only.
        /// </summary>
        private void OnSetPingHistoriesCompleted(object state) {
            if ((this.SetPingHistoriesCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPingHistoriesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetPingHistoriesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories) {
            this.SetPingHistoriesAsync(username, password, computerIdentifier, pingHistories, null);
        }
        
        /// <summary>
        /// The whole array is stored as a single element of inValues at index 3, not spread into
        /// separate entries.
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
            base.InvokeAsync(this.onBeginSetPingHistoriesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pingHistories}, this.onEndSetPingHistoriesDelegate, this.onSetPingHistoriesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the AssociatedAccount array for the given credentials; username and password are
        /// the only inputs.
        /// </summary>
        public RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password) {
            return base.Channel.GetAssociatedAccounts(username, password);
        }
        
        /// <summary>
        /// Begin half of GetAssociatedAccounts; the array is obtained from
        /// EndGetAssociatedAccounts.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAssociatedAccounts(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAssociatedAccounts(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AssociatedAccount array from the call begun by BeginGetAssociatedAccounts,
        /// or throws its error.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AssociatedAccount[] EndGetAssociatedAccounts(System.IAsyncResult result) {
            return base.Channel.EndGetAssociatedAccounts(result);
        }
        
        /// <summary>
        /// Two values are unpacked: username at index 0 and password at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetAssociatedAccounts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetAssociatedAccounts(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// The whole account array becomes the single element of the results array. For example,
        /// three accounts give Results with length 1 whose only element is a three-item array.
        /// </summary>
        private object[] OnEndGetAssociatedAccounts(System.IAsyncResult result) {
            RalleZa.Types.AssociatedAccount[] retVal = this.EndGetAssociatedAccounts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes e.Results to GetAssociatedAccountsCompletedEventArgs so the handler can reach the
        /// returned array; when e.Error is set, e.Results is null.
        /// </summary>
        private void OnGetAssociatedAccountsCompleted(object state) {
            if ((this.GetAssociatedAccountsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAssociatedAccountsCompleted(this, new GetAssociatedAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetAssociatedAccountsAsync(string username, string password) {
            this.GetAssociatedAccountsAsync(username, password, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three delegates, then sends a two-element array holding
        /// the credentials.
        /// </summary>
        public void GetAssociatedAccountsAsync(string username, string password, object userState) {
            if ((this.onBeginGetAssociatedAccountsDelegate == null)) {
                this.onBeginGetAssociatedAccountsDelegate = new BeginOperationDelegate(this.OnBeginGetAssociatedAccounts);
            }
            if ((this.onEndGetAssociatedAccountsDelegate == null)) {
                this.onEndGetAssociatedAccountsDelegate = new EndOperationDelegate(this.OnEndGetAssociatedAccounts);
            }
            if ((this.onGetAssociatedAccountsCompletedDelegate == null)) {
                this.onGetAssociatedAccountsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAssociatedAccountsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAssociatedAccountsDelegate, new object[] {
                        username,
                        password}, this.onEndGetAssociatedAccountsDelegate, this.onGetAssociatedAccountsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the account list and returns the service's bool reply. What a false reply means is
        /// decided by the service, not here.
        /// </summary>
        public bool SetAssociatedAccounts(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts) {
            return base.Channel.SetAssociatedAccounts(username, password, associatedAccounts);
        }
        
        /// <summary>
        /// Begin half of SetAssociatedAccounts; the bool reply is obtained from
        /// EndSetAssociatedAccounts.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAssociatedAccounts(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAssociatedAccounts(username, password, associatedAccounts, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool from the call begun by BeginSetAssociatedAccounts, or throws the error
        /// it ended with.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetAssociatedAccounts(System.IAsyncResult result) {
            return base.Channel.EndSetAssociatedAccounts(result);
        }
        
        /// <summary>
        /// Unpacks three values: username at index 0, password at index 1 and associatedAccounts at
        /// index 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetAssociatedAccounts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.AssociatedAccount[] associatedAccounts = ((RalleZa.Types.AssociatedAccount[])(inValues[2]));
            return this.BeginSetAssociatedAccounts(username, password, associatedAccounts, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into a one-element results array, so a handler receives it as an
        /// object inside e.Results, wrapped by SetAssociatedAccountsCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetAssociatedAccounts(System.IAsyncResult result) {
            bool retVal = this.EndSetAssociatedAccounts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void upload operations, this handler passes e.Results so the bool reply
        /// reaches the SetAssociatedAccountsCompleted handler.
        /// </summary>
        private void OnSetAssociatedAccountsCompleted(object state) {
            if ((this.SetAssociatedAccountsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAssociatedAccountsCompleted(this, new SetAssociatedAccountsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState; it forwards to the SetAssociatedAccountsAsync overload
        /// that also takes a userState.
        /// </summary>
        public void SetAssociatedAccountsAsync(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts) {
            this.SetAssociatedAccountsAsync(username, password, associatedAccounts, null);
        }
    }
}

#pragma warning restore 1591
