#pragma warning disable 1591

namespace RalleZa.Service.ServerService {
    
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        
        /// <summary>
        /// Blocks until the channel call returns. Credentials and the three identifiers are passed
        /// with every call rather than set once on the client. If the underlying channel has
        /// faulted, calls through it throw until a new client is created.
        /// </summary>
        public void ReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent) {
            base.Channel.ReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this overload from default IntelliSense lists. It
        /// can still be called directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback runs when the call completes, and asyncState comes
            // back as AsyncState on the result. EndReportFileActionEvent must then be called to
            // finish the call.
            return base.Channel.BeginReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportFileActionEvent(System.IAsyncResult result) {
            // Pass the IAsyncResult returned by BeginReportFileActionEvent on this client. Any
            // exception raised by the call, including a server fault, is thrown from here rather
            // than from Begin. Skipping End leaves that failure unobserved.
            base.Channel.EndReportFileActionEvent(result);
        }
        
        private System.IAsyncResult OnBeginReportFileActionEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indices here must match the order of the object array built in
            // ReportFileActionEventAsync. Reordering one side without the other breaks calls. A
            // wrong type throws InvalidCastException. Two strings that trade places, such as
            // username and password, cast without error and are sent in each other's place.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string applicationIdentifier = ((string)(inValues[3]));
            string deviceIdentifier = ((string)(inValues[4]));
            RalleZa.Types.FileActions.FileActionEvent fileActionEvent = ((RalleZa.Types.FileActions.FileActionEvent)(inValues[5]));
            return this.BeginReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent, callback, asyncState);
        }
        
        private object[] OnEndReportFileActionEvent(System.IAsyncResult result) {
            this.EndReportFileActionEvent(result);
            // The operation returns nothing, so there are no results to hand back.
            // EndReportFileActionEvent is still called so that a fault or communication failure is
            // thrown here, and ClientBase carries it to the completion event as e.Error.
            return null;
        }
        
        private void OnReportFileActionEventCompleted(object state) {
            // With no subscriber, the outcome is dropped, including any exception the call
            // produced. A failed report made through the Async method is only visible through
            // e.Error on this event.
            if ((this.ReportFileActionEventCompleted != null)) {
                // The state passed in is always the InvokeAsyncCompletedEventArgs built by
                // ClientBase for this call, so the cast holds. Error, Cancelled and UserState are
                // copied into the public event arguments.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs are enough here because the operation returns no
                // data. Handlers get only the error, the cancel flag and the user state.
                this.ReportFileActionEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportFileActionEventAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent) {
            // A null userState leaves UserState null in the completion event, so callers cannot
            // tell apart several calls that are in flight at once. Use the overload that takes
            // userState to tag each call.
            this.ReportFileActionEventAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent, null);
        }
        
        /// <summary>
        /// UserState is passed through untouched and returned in the completion event's UserState.
        /// This is the only way to match an event to the call that started it.
        /// </summary>
        public void ReportFileActionEventAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls
            // reuse the same instances. The null checks are not locked. Two threads starting their
            // first call together may each create a delegate; each call still gets its own begin,
            // end and completion delegates.
            if ((this.onBeginReportFileActionEventDelegate == null)) {
                this.onBeginReportFileActionEventDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportFileActionEvent);
            }
            if ((this.onEndReportFileActionEventDelegate == null)) {
                this.onEndReportFileActionEventDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportFileActionEvent);
            }
            if ((this.onReportFileActionEventCompletedDelegate == null)) {
                this.onReportFileActionEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportFileActionEventCompleted);
            }
            // The object array order here is the contract with OnBeginReportFileActionEvent:
            // username at 0, password at 1, identifiers at 2 to 4, the event at 5. InvokeAsync
            // runs the begin delegate, then the end delegate when the call finishes, then posts
            // the completion callback to the synchronization context captured when this method was
            // called. On a UI thread, ReportFileActionEventCompleted is raised on that thread;
            // with no context, it is raised on a pool thread.
            base.InvokeAsync(this.onBeginReportFileActionEventDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        fileActionEvent}, this.onEndReportFileActionEventDelegate, this.onReportFileActionEventCompletedDelegate, userState);
        }
        
        public void SaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            base.Channel.SaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveWindowsUpdates(System.IAsyncResult result) {
            base.Channel.EndSaveWindowsUpdates(result);
        }
        
        private System.IAsyncResult OnBeginSaveWindowsUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Available updates are at index 3 and installed updates at 4. The two arrays have
            // different element types, so a swap fails the cast instead of passing silently.
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[])(inValues[3]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[])(inValues[4]));
            return this.BeginSaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation returns nothing. Calling End still surfaces any
        /// failure as e.Error.
        /// </summary>
        private object[] OnEndSaveWindowsUpdates(System.IAsyncResult result) {
            this.EndSaveWindowsUpdates(result);
            return null;
        }
        
        private void OnSaveWindowsUpdatesCompleted(object state) {
            if ((this.SaveWindowsUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveWindowsUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// A fire-and-forget form. Completion and any error arrive only through
        /// SaveWindowsUpdatesCompleted.
        /// </summary>
        public void SaveWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            this.SaveWindowsUpdatesAsync(username, password, computerIdentifier, availableUpdates, installedUpdates, null);
        }
        
        /// <summary>
        /// The same lazy delegate setup and argument packing as ReportFileActionEventAsync. The
        /// array order matches OnBeginSaveWindowsUpdates.
        /// </summary>
        public void SaveWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, object userState) {
            if ((this.onBeginSaveWindowsUpdatesDelegate == null)) {
                this.onBeginSaveWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSaveWindowsUpdates);
            }
            if ((this.onEndSaveWindowsUpdatesDelegate == null)) {
                this.onEndSaveWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSaveWindowsUpdates);
            }
            if ((this.onSaveWindowsUpdatesCompletedDelegate == null)) {
                this.onSaveWindowsUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveWindowsUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginSaveWindowsUpdatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        availableUpdates,
                        installedUpdates}, this.onEndSaveWindowsUpdatesDelegate, this.onSaveWindowsUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same inputs as SaveWindowsUpdates but returns an evaluation for the reported
        /// updates. The blocking form waits for the server's array before returning.
        /// </summary>
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            return base.Channel.ProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] EndProcessWindowsUpdates(System.IAsyncResult result) {
            return base.Channel.EndProcessWindowsUpdates(result);
        }
        
        private System.IAsyncResult OnBeginProcessWindowsUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Same layout as SaveWindowsUpdates: available at index 3, installed at 4.
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[])(inValues[3]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[])(inValues[4]));
            return this.BeginProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        private object[] OnEndProcessWindowsUpdates(System.IAsyncResult result) {
            // The evaluation array is wrapped as the only element of the results array.
            // ProcessWindowsUpdatesCompletedEventArgs receives e.Results, so the returned array
            // must stay at index 0.
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] retVal = this.EndProcessWindowsUpdates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessWindowsUpdatesCompleted(object state) {
            if ((this.ProcessWindowsUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the report operations, this passes e.Results to typed event arguments so
                // that handlers can read the returned evaluations.
                this.ProcessWindowsUpdatesCompleted(this, new RalleZa.Service.ServerService.ProcessWindowsUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The result is delivered only through ProcessWindowsUpdatesCompleted. Without a handler
        /// the evaluations are lost.
        /// </summary>
        public void ProcessWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            this.ProcessWindowsUpdatesAsync(username, password, computerIdentifier, availableUpdates, installedUpdates, null);
        }
        
        public void ProcessWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, object userState) {
            if ((this.onBeginProcessWindowsUpdatesDelegate == null)) {
                this.onBeginProcessWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginProcessWindowsUpdates);
            }
            if ((this.onEndProcessWindowsUpdatesDelegate == null)) {
                this.onEndProcessWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndProcessWindowsUpdates);
            }
            if ((this.onProcessWindowsUpdatesCompletedDelegate == null)) {
                this.onProcessWindowsUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessWindowsUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginProcessWindowsUpdatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        availableUpdates,
                        installedUpdates}, this.onEndProcessWindowsUpdatesDelegate, this.onProcessWindowsUpdatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Extends ProcessWindowsUpdates with update history and failure records. All seven
        /// arguments travel in one call, so the server gets the whole update picture at once.
        /// </summary>
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures) {
            return base.Channel.ProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] EndProcessWindowsUpdatesV2(System.IAsyncResult result) {
            return base.Channel.EndProcessWindowsUpdatesV2(result);
        }
        
        private System.IAsyncResult OnBeginProcessWindowsUpdatesV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[])(inValues[3]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[])(inValues[4]));
            // History entries and failures sit at indices 5 and 6, after the three strings and the
            // two update arrays. The array built in ProcessWindowsUpdatesV2Async lists them in the
            // same order.
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[])(inValues[5]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[])(inValues[6]));
            return this.BeginProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures, callback, asyncState);
        }
        
        private object[] OnEndProcessWindowsUpdatesV2(System.IAsyncResult result) {
            // As in the first version, the single return value is wrapped at index 0 of the
            // results array. ProcessWindowsUpdatesV2CompletedEventArgs receives that array as
            // e.Results.
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] retVal = this.EndProcessWindowsUpdatesV2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessWindowsUpdatesV2Completed(object state) {
            if ((this.ProcessWindowsUpdatesV2Completed != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Typed event arguments carry e.Results, so handlers can read the evaluations
                // returned by the second version.
                this.ProcessWindowsUpdatesV2Completed(this, new RalleZa.Service.ServerService.ProcessWindowsUpdatesV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProcessWindowsUpdatesV2Async(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures) {
            this.ProcessWindowsUpdatesV2Async(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures, null);
        }
        
        /// <summary>
        /// The seven arguments are packed in the order OnBeginProcessWindowsUpdatesV2 reads them.
        /// Either array may be empty, and it is sent as given.
        /// </summary>
        public void ProcessWindowsUpdatesV2Async(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures, object userState) {
            if ((this.onBeginProcessWindowsUpdatesV2Delegate == null)) {
                this.onBeginProcessWindowsUpdatesV2Delegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginProcessWindowsUpdatesV2);
            }
            if ((this.onEndProcessWindowsUpdatesV2Delegate == null)) {
                this.onEndProcessWindowsUpdatesV2Delegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndProcessWindowsUpdatesV2);
            }
            if ((this.onProcessWindowsUpdatesV2CompletedDelegate == null)) {
                this.onProcessWindowsUpdatesV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessWindowsUpdatesV2Completed);
            }
            base.InvokeAsync(this.onBeginProcessWindowsUpdatesV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        availableUpdates,
                        installedUpdates,
                        historyEntries,
                        windowsUpdateFailures}, this.onEndProcessWindowsUpdatesV2Delegate, this.onProcessWindowsUpdatesV2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// operationId is passed through unchanged. The same value is sent with the registry
        /// action, search and import results, so the receiving side can tie each result to its
        /// operation.
        /// </summary>
        public void ReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result) {
            base.Channel.ReportRegistryReadResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryReadResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryReadResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryReadResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistryReadResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            // The result object is at index 4, after the three strings and operationId, matching
            // the array built in ReportRegistryReadResultAsync.
            RalleZa.Types.SystemRegistry.RegistryReadResult result = ((RalleZa.Types.SystemRegistry.RegistryReadResult)(inValues[4]));
            return this.BeginReportRegistryReadResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistryReadResult(System.IAsyncResult result) {
            // Calls End so a failed delivery is raised as e.Error in
            // ReportRegistryReadResultCompleted. Nothing is returned.
            this.EndReportRegistryReadResult(result);
            return null;
        }
        
        private void OnReportRegistryReadResultCompleted(object state) {
            if ((this.ReportRegistryReadResultCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryReadResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event cannot be matched to this call.
        /// </summary>
        public void ReportRegistryReadResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result) {
            this.ReportRegistryReadResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistryReadResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result, object userState) {
            if ((this.onBeginReportRegistryReadResultDelegate == null)) {
                this.onBeginReportRegistryReadResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportRegistryReadResult);
            }
            if ((this.onEndReportRegistryReadResultDelegate == null)) {
                this.onEndReportRegistryReadResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportRegistryReadResult);
            }
            if ((this.onReportRegistryReadResultCompletedDelegate == null)) {
                this.onReportRegistryReadResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryReadResultCompleted);
            }
            // The order must match OnBeginReportRegistryReadResult: operationId at 3 and the read
            // result at 4. Both are strings up to index 3, so swapping operationId with an
            // identifier goes unnoticed at run time.
            base.InvokeAsync(this.onBeginReportRegistryReadResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryReadResultDelegate, this.onReportRegistryReadResultCompletedDelegate, userState);
        }
        
        public void ReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result) {
            base.Channel.ReportRegistryActionResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryActionResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryActionResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryActionResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistryActionResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            // Index 4 must stay the action result, in step with the array built in
            // ReportRegistryActionResultAsync.
            RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result = ((RalleZa.Types.SystemRegistry.Actions.RegistryActionResult)(inValues[4]));
            return this.BeginReportRegistryActionResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistryActionResult(System.IAsyncResult result) {
            // Calls End so a failed delivery is raised as e.Error in
            // ReportRegistryActionResultCompleted. Nothing is returned.
            this.EndReportRegistryActionResult(result);
            return null;
        }
        
        private void OnReportRegistryActionResultCompleted(object state) {
            if ((this.ReportRegistryActionResultCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryActionResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Use the six-argument overload when several action results are
        /// sent at once.
        /// </summary>
        public void ReportRegistryActionResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result) {
            this.ReportRegistryActionResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistryActionResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result, object userState) {
            if ((this.onBeginReportRegistryActionResultDelegate == null)) {
                this.onBeginReportRegistryActionResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportRegistryActionResult);
            }
            if ((this.onEndReportRegistryActionResultDelegate == null)) {
                this.onEndReportRegistryActionResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportRegistryActionResult);
            }
            if ((this.onReportRegistryActionResultCompletedDelegate == null)) {
                this.onReportRegistryActionResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryActionResultCompleted);
            }
            base.InvokeAsync(this.onBeginReportRegistryActionResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryActionResultDelegate, this.onReportRegistryActionResultCompletedDelegate, userState);
        }
        
        public void ReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result) {
            base.Channel.ReportRegistrySearchResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistrySearchResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistrySearchResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistrySearchResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistrySearchResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            // Index 4 must stay the search result, in step with the array built in
            // ReportRegistrySearchResultAsync.
            RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result = ((RalleZa.Types.SystemRegistry.Search.RegistrySearchResult)(inValues[4]));
            return this.BeginReportRegistrySearchResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistrySearchResult(System.IAsyncResult result) {
            // Calls End so a failed delivery is raised as e.Error in
            // ReportRegistrySearchResultCompleted. Nothing is returned.
            this.EndReportRegistrySearchResult(result);
            return null;
        }
        
        private void OnReportRegistrySearchResultCompleted(object state) {
            if ((this.ReportRegistrySearchResultCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistrySearchResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Use the six-argument overload when several search results are
        /// sent at once.
        /// </summary>
        public void ReportRegistrySearchResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result) {
            this.ReportRegistrySearchResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistrySearchResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result, object userState) {
            if ((this.onBeginReportRegistrySearchResultDelegate == null)) {
                this.onBeginReportRegistrySearchResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginReportRegistrySearchResult);
            }
            if ((this.onEndReportRegistrySearchResultDelegate == null)) {
                this.onEndReportRegistrySearchResultDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndReportRegistrySearchResult);
            }
            if ((this.onReportRegistrySearchResultCompletedDelegate == null)) {
                this.onReportRegistrySearchResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistrySearchResultCompleted);
            }
            base.InvokeAsync(this.onBeginReportRegistrySearchResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistrySearchResultDelegate, this.onReportRegistrySearchResultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the import result has been delivered. It takes the same credentials,
        /// computer identifier and operationId as the other registry reports.
        /// </summary>
        public void ReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result) {
            base.Channel.ReportRegistryImportResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryImportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryImportResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryImportResult(result);
        }
        
        /// <summary>
        /// Unpacks the packed arguments for the import result and starts the call through
        /// BeginReportRegistryImportResult.
        /// </summary>
        private System.IAsyncResult OnBeginReportRegistryImportResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            // Index 4 holds the import result. Whoever builds the object array for this operation
            // must put it after operationId in the same order.
            RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result = ((RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult)(inValues[4]));
            return this.BeginReportRegistryImportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
    }
}

#pragma warning restore 1591
