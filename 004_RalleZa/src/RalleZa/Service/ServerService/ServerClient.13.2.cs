/*
 * Client-side proxy operations that forward automation and managed-storage requests to the IServer
 * contract through the ClientBase channel. Each operation is offered in three forms: a blocking
 * call on base.Channel, a Begin/End pair on the same channel, and an event-based ...Async method.
 * In the event-based form, the Async method packs its arguments into an object array and passes it
 * to ClientBase.InvokeAsync with three cached delegates. OnBegin unpacks the array by position and
 * calls Begin. OnEnd calls End and wraps any result in an array. The Completed handler rebuilds
 * typed event args and raises the operation's event. The positions an Async method writes and its
 * OnBegin reads must stay the same.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// End half of the event-based GetAutomationTaskData path; InvokeAsync calls it once the
        /// channel operation finishes. The task data goes at index 0 of a one-element array, which
        /// is where GetAutomationTaskDataCompletedEventArgs receives it through e.Results.
        /// </summary>
        private object[] OnEndGetAutomationTaskData(System.IAsyncResult result) {
            // An exception thrown here by the channel's End call is caught by InvokeAsync and
            // appears as e.Error in the completed handler, not at the original Async call site.
            RalleZa.Types.AutomationTaskData retVal = this.EndGetAutomationTaskData(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts when the call completes, so
        /// handlers run on whatever synchronization context was current when the Async method was
        /// called.
        /// </summary>
        private void OnGetAutomationTaskDataCompleted(object state) {
            // With no subscribers the result is simply dropped; the operation still ran on the
            // server.
            if ((this.GetAutomationTaskDataCompleted != null)) {
                // The state object is always the InvokeAsyncCompletedEventArgs that ClientBase
                // built, so this cast matches what InvokeAsync hands to the posted callback.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type. When Error is set, reading the typed result from those args is
                // expected to fail, so handlers should check Error first.
                this.GetAutomationTaskDataCompleted(this, new GetAutomationTaskDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState, so concurrent calls started this way cannot
        /// be told apart by their UserState in the completed event.
        /// </summary>
        public void GetAutomationTaskDataAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial) {
            this.GetAutomationTaskDataAsync(username, password, systemIdentifier, taskSerial, null);
        }
        
        /// <summary>
        /// Starts GetAutomationTaskData without blocking; the outcome arrives only through the
        /// GetAutomationTaskDataCompleted event.
        /// </summary>
        public void GetAutomationTaskDataAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial, object userState) {
            // The three delegates are created on the first call and kept in fields, so later calls
            // reuse the same instances instead of allocating new ones each time.
            if ((this.onBeginGetAutomationTaskDataDelegate == null)) {
                this.onBeginGetAutomationTaskDataDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAutomationTaskData);
            }
            if ((this.onEndGetAutomationTaskDataDelegate == null)) {
                this.onEndGetAutomationTaskDataDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAutomationTaskData);
            }
            if ((this.onGetAutomationTaskDataCompletedDelegate == null)) {
                this.onGetAutomationTaskDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAutomationTaskDataCompleted);
            }
            // The array order (username, password, systemIdentifier, taskSerial) is the contract
            // with OnBeginGetAutomationTaskData, which reads these by index 0 to 3; reordering one
            // without the other would cast the wrong values.
            base.InvokeAsync(this.onBeginGetAutomationTaskDataDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        taskSerial}, this.onEndGetAutomationTaskDataDelegate, this.onGetAutomationTaskDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call; it returns the server's progress response or throws whatever the channel
        /// throws, with no wrapping here.
        /// </summary>
        public RalleZa.Types.AutomationSetTaskProgressResponse SetAutomationTaskProgress(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress) {
            return base.Channel.SetAutomationTaskProgress(username, password, systemIdentifier, progress);
        }
        
        /// <summary>
        /// Marked Advanced so editors hide it by default. Callers using this pair directly must
        /// call EndSetAutomationTaskProgress with the returned IAsyncResult to obtain the response
        /// or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAutomationTaskProgress(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAutomationTaskProgress(username, password, systemIdentifier, progress, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginSetAutomationTaskProgress; a fault from the server
        /// surfaces as an exception from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AutomationSetTaskProgressResponse EndSetAutomationTaskProgress(System.IAsyncResult result) {
            return base.Channel.EndSetAutomationTaskProgress(result);
        }
        
        /// <summary>
        /// Begin callback for InvokeAsync; inValues is the array built in
        /// SetAutomationTaskProgressAsync, and callback/asyncState come from ClientBase so
        /// completion routes back through OnEndSetAutomationTaskProgress.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutomationTaskProgress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indices 0 to 2 hold the credentials and system identifier in the order every Async
            // method here writes them.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            // Index 3 holds the progress object; a null entry casts to a null reference and is
            // sent as is.
            RalleZa.Types.AutomationTaskProgress progress = ((RalleZa.Types.AutomationTaskProgress)(inValues[3]));
            return this.BeginSetAutomationTaskProgress(username, password, systemIdentifier, progress, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the progress response as Results[0] for
        /// SetAutomationTaskProgressCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetAutomationTaskProgress(System.IAsyncResult result) {
            RalleZa.Types.AutomationSetTaskProgressResponse retVal = this.EndSetAutomationTaskProgress(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for SetAutomationTaskProgressAsync; it raises
        /// SetAutomationTaskProgressCompleted only when a handler is attached.
        /// </summary>
        private void OnSetAutomationTaskProgressCompleted(object state) {
            if ((this.SetAutomationTaskProgressCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAutomationTaskProgressCompleted(this, new SetAutomationTaskProgressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the userState overload with userState null.
        /// </summary>
        public void SetAutomationTaskProgressAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress) {
            this.SetAutomationTaskProgressAsync(username, password, systemIdentifier, progress, null);
        }
        
        /// <summary>
        /// Event-based form of SetAutomationTaskProgress, built on the same InvokeAsync pattern as
        /// GetAutomationTaskDataAsync; the delegate fields here belong to this operation alone.
        /// </summary>
        public void SetAutomationTaskProgressAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress, object userState) {
            if ((this.onBeginSetAutomationTaskProgressDelegate == null)) {
                this.onBeginSetAutomationTaskProgressDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAutomationTaskProgress);
            }
            if ((this.onEndSetAutomationTaskProgressDelegate == null)) {
                this.onEndSetAutomationTaskProgressDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAutomationTaskProgress);
            }
            if ((this.onSetAutomationTaskProgressCompletedDelegate == null)) {
                this.onSetAutomationTaskProgressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutomationTaskProgressCompleted);
            }
            // Positions 0 to 3 must match the reads in OnBeginSetAutomationTaskProgress.
            base.InvokeAsync(this.onBeginSetAutomationTaskProgressDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        progress}, this.onEndSetAutomationTaskProgressDelegate, this.onSetAutomationTaskProgressCompletedDelegate, userState);
        }
        
        /// <summary>
        /// One-way in shape: the contract returns nothing, so success is shown only by the call
        /// returning without an exception.
        /// </summary>
        public void SetAutomationRunningTasks(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks) {
            base.Channel.SetAutomationRunningTasks(username, password, systemIdentifier, runningTasks);
        }
        
        /// <summary>
        /// Begin half for SetAutomationRunningTasks; pairs with EndSetAutomationRunningTasks, which
        /// must still be called to observe errors even though there is no result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAutomationRunningTasks(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAutomationRunningTasks(username, password, systemIdentifier, runningTasks, callback, asyncState);
        }
        
        /// <summary>
        /// Has no return value; it exists to complete the call and rethrow any channel error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAutomationRunningTasks(System.IAsyncResult result) {
            base.Channel.EndSetAutomationRunningTasks(result);
        }
        
        /// <summary>
        /// Unpacks the four values written by SetAutomationRunningTasksAsync; index 3 is the
        /// AutomationRunningTasks payload.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutomationRunningTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AutomationRunningTasks runningTasks = ((RalleZa.Types.AutomationRunningTasks)(inValues[3]));
            return this.BeginSetAutomationRunningTasks(username, password, systemIdentifier, runningTasks, callback, asyncState);
        }
        
        /// <summary>
        /// End callback for an operation without a result.
        /// </summary>
        private object[] OnEndSetAutomationRunningTasks(System.IAsyncResult result) {
            this.EndSetAutomationRunningTasks(result);
            // Null is returned because there are no results, and
            // OnSetAutomationRunningTasksCompleted never reads e.Results, so nothing depends on an
            // array here.
            return null;
        }
        
        /// <summary>
        /// Posted completion for the running-tasks update.
        /// </summary>
        private void OnSetAutomationRunningTasksCompleted(object state) {
            if ((this.SetAutomationRunningTasksCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs because the operation yields no value;
                // handlers get only Error, Cancelled and UserState.
                this.SetAutomationRunningTasksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void SetAutomationRunningTasksAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks) {
            this.SetAutomationRunningTasksAsync(username, password, systemIdentifier, runningTasks, null);
        }
        
        /// <summary>
        /// Event-based SetAutomationRunningTasks; the same lazy-delegate and InvokeAsync sequence
        /// as the other Async methods, with its own delegate fields.
        /// </summary>
        public void SetAutomationRunningTasksAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks, object userState) {
            if ((this.onBeginSetAutomationRunningTasksDelegate == null)) {
                this.onBeginSetAutomationRunningTasksDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAutomationRunningTasks);
            }
            if ((this.onEndSetAutomationRunningTasksDelegate == null)) {
                this.onEndSetAutomationRunningTasksDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAutomationRunningTasks);
            }
            if ((this.onSetAutomationRunningTasksCompletedDelegate == null)) {
                this.onSetAutomationRunningTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutomationRunningTasksCompleted);
            }
            // runningTasks sits at index 3, where OnBeginSetAutomationRunningTasks casts it back.
            base.InvokeAsync(this.onBeginSetAutomationRunningTasksDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        runningTasks}, this.onEndSetAutomationRunningTasksDelegate, this.onSetAutomationRunningTasksCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking send of ad hoc execution data; like SetAutomationRunningTasks it returns
        /// nothing, so only an exception signals failure.
        /// </summary>
        public void SetAutomationAdHocExecutions(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value) {
            base.Channel.SetAutomationAdHocExecutions(username, password, systemIdentifier, value);
        }
        
        /// <summary>
        /// Begin half of the ad hoc executions update; complete it with
        /// EndSetAutomationAdHocExecutions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAutomationAdHocExecutions(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAutomationAdHocExecutions(username, password, systemIdentifier, value, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any channel error; there is nothing to return.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAutomationAdHocExecutions(System.IAsyncResult result) {
            base.Channel.EndSetAutomationAdHocExecutions(result);
        }
        
        /// <summary>
        /// Reads the four array slots written by SetAutomationAdHocExecutionsAsync, with the
        /// payload at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutomationAdHocExecutions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AutomationAdHocExecutions value = ((RalleZa.Types.AutomationAdHocExecutions)(inValues[3]));
            return this.BeginSetAutomationAdHocExecutions(username, password, systemIdentifier, value, callback, asyncState);
        }
        
        /// <summary>
        /// No result to pass on, so it returns null after End has run and any error has been
        /// raised.
        /// </summary>
        private object[] OnEndSetAutomationAdHocExecutions(System.IAsyncResult result) {
            this.EndSetAutomationAdHocExecutions(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetAutomationAdHocExecutionsCompleted when subscribed; the args carry no result,
        /// matching the null returned by OnEndSetAutomationAdHocExecutions.
        /// </summary>
        private void OnSetAutomationAdHocExecutionsCompleted(object state) {
            if ((this.SetAutomationAdHocExecutionsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAutomationAdHocExecutionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void SetAutomationAdHocExecutionsAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value) {
            this.SetAutomationAdHocExecutionsAsync(username, password, systemIdentifier, value, null);
        }
        
        /// <summary>
        /// Event-based ad hoc executions update, same InvokeAsync pattern as
        /// SetAutomationRunningTasksAsync.
        /// </summary>
        public void SetAutomationAdHocExecutionsAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value, object userState) {
            if ((this.onBeginSetAutomationAdHocExecutionsDelegate == null)) {
                this.onBeginSetAutomationAdHocExecutionsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAutomationAdHocExecutions);
            }
            if ((this.onEndSetAutomationAdHocExecutionsDelegate == null)) {
                this.onEndSetAutomationAdHocExecutionsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAutomationAdHocExecutions);
            }
            if ((this.onSetAutomationAdHocExecutionsCompletedDelegate == null)) {
                this.onSetAutomationAdHocExecutionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutomationAdHocExecutionsCompleted);
            }
            // Order must stay username, password, systemIdentifier, value to match the index reads
            // in OnBeginSetAutomationAdHocExecutions.
            base.InvokeAsync(this.onBeginSetAutomationAdHocExecutionsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        value}, this.onEndSetAutomationAdHocExecutionsDelegate, this.onSetAutomationAdHocExecutionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches script data for one ad hoc execution. It takes three operation arguments after
        /// the usual three: scriptUUID, accountId and executionId.
        /// </summary>
        public RalleZa.Types.AutomationAdHocScriptData GetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId) {
            return base.Channel.GetAutomationAdHocScriptData(username, password, systemIdentifier, scriptUUID, accountId, executionId);
        }
        
        /// <summary>
        /// Begin half with the six operation values ahead of callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAutomationAdHocScriptData(username, password, systemIdentifier, scriptUUID, accountId, executionId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the AutomationAdHocScriptData, or rethrows the channel error, for a call started
        /// by BeginGetAutomationAdHocScriptData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AutomationAdHocScriptData EndGetAutomationAdHocScriptData(System.IAsyncResult result) {
            return base.Channel.EndGetAutomationAdHocScriptData(result);
        }
        
        /// <summary>
        /// Unpacks six slots in the order written by GetAutomationAdHocScriptDataAsync: indices 0
        /// to 3 as strings, 4 as int, 5 as string.
        /// </summary>
        private System.IAsyncResult OnBeginGetAutomationAdHocScriptData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            string scriptUUID = ((string)(inValues[3]));
            // This is an unboxing cast, so slot 4 must hold a boxed int exactly. The Async
            // method's int parameter guarantees that; a boxed long or short there would throw
            // InvalidCastException.
            int accountId = ((int)(inValues[4]));
            string executionId = ((string)(inValues[5]));
            return this.BeginGetAutomationAdHocScriptData(username, password, systemIdentifier, scriptUUID, accountId, executionId, callback, asyncState);
        }
        
        /// <summary>
        /// Places the script data at Results[0] for GetAutomationAdHocScriptDataCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetAutomationAdHocScriptData(System.IAsyncResult result) {
            RalleZa.Types.AutomationAdHocScriptData retVal = this.EndGetAutomationAdHocScriptData(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion that hands the script data and any error to
        /// GetAutomationAdHocScriptDataCompleted subscribers.
        /// </summary>
        private void OnGetAutomationAdHocScriptDataCompleted(object state) {
            if ((this.GetAutomationAdHocScriptDataCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAutomationAdHocScriptDataCompleted(this, new GetAutomationAdHocScriptDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards all six values with userState null.
        /// </summary>
        public void GetAutomationAdHocScriptDataAsync(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId) {
            this.GetAutomationAdHocScriptDataAsync(username, password, systemIdentifier, scriptUUID, accountId, executionId, null);
        }
        
        /// <summary>
        /// Event-based script data fetch; the accountId parameter is boxed as an int when the array
        /// is built, which is what OnBeginGetAutomationAdHocScriptData unboxes.
        /// </summary>
        public void GetAutomationAdHocScriptDataAsync(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId, object userState) {
            if ((this.onBeginGetAutomationAdHocScriptDataDelegate == null)) {
                this.onBeginGetAutomationAdHocScriptDataDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAutomationAdHocScriptData);
            }
            if ((this.onEndGetAutomationAdHocScriptDataDelegate == null)) {
                this.onEndGetAutomationAdHocScriptDataDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAutomationAdHocScriptData);
            }
            if ((this.onGetAutomationAdHocScriptDataCompletedDelegate == null)) {
                this.onGetAutomationAdHocScriptDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAutomationAdHocScriptDataCompleted);
            }
            // Six entries; executionId at index 5 is the last value read back by
            // OnBeginGetAutomationAdHocScriptData.
            base.InvokeAsync(this.onBeginGetAutomationAdHocScriptDataDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        scriptUUID,
                        accountId,
                        executionId}, this.onEndGetAutomationAdHocScriptDataDelegate, this.onGetAutomationAdHocScriptDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Reports the result of an ad hoc execution. Here accountId comes after the result value,
        /// unlike GetAutomationAdHocScriptData where it precedes executionId.
        /// </summary>
        public void SetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId) {
            base.Channel.SetAutomationAdHocExecutionResult(username, password, systemIdentifier, value, accountId);
        }
        
        /// <summary>
        /// Begin half; note the value-then-accountId order that the channel contract expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAutomationAdHocExecutionResult(username, password, systemIdentifier, value, accountId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the result report and rethrows any channel error; there is no return value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAutomationAdHocExecutionResult(System.IAsyncResult result) {
            base.Channel.EndSetAutomationAdHocExecutionResult(result);
        }
        
        /// <summary>
        /// Reads five slots written by SetAutomationAdHocExecutionResultAsync: the result object at
        /// index 3 and accountId at index 4.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutomationAdHocExecutionResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AutomationAdHocExecutionResult value = ((RalleZa.Types.AutomationAdHocExecutionResult)(inValues[3]));
            // Unboxing cast; index 4 must hold a boxed int, which the Async method's int parameter
            // provides.
            int accountId = ((int)(inValues[4]));
            return this.BeginSetAutomationAdHocExecutionResult(username, password, systemIdentifier, value, accountId, callback, asyncState);
        }
        
        /// <summary>
        /// No result exists, so null is returned once End has completed without throwing.
        /// </summary>
        private object[] OnEndSetAutomationAdHocExecutionResult(System.IAsyncResult result) {
            this.EndSetAutomationAdHocExecutionResult(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetAutomationAdHocExecutionResultCompleted with plain AsyncCompletedEventArgs,
        /// carrying only error, cancellation and user state.
        /// </summary>
        private void OnSetAutomationAdHocExecutionResultCompleted(object state) {
            if ((this.SetAutomationAdHocExecutionResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAutomationAdHocExecutionResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void SetAutomationAdHocExecutionResultAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId) {
            this.SetAutomationAdHocExecutionResultAsync(username, password, systemIdentifier, value, accountId, null);
        }
        
        /// <summary>
        /// Event-based result report using the same cached-delegate pattern as the other Async
        /// methods.
        /// </summary>
        public void SetAutomationAdHocExecutionResultAsync(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId, object userState) {
            if ((this.onBeginSetAutomationAdHocExecutionResultDelegate == null)) {
                this.onBeginSetAutomationAdHocExecutionResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAutomationAdHocExecutionResult);
            }
            if ((this.onEndSetAutomationAdHocExecutionResultDelegate == null)) {
                this.onEndSetAutomationAdHocExecutionResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAutomationAdHocExecutionResult);
            }
            if ((this.onSetAutomationAdHocExecutionResultCompletedDelegate == null)) {
                this.onSetAutomationAdHocExecutionResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutomationAdHocExecutionResultCompleted);
            }
            // Five entries in the order value then accountId, matching indices 3 and 4 in
            // OnBeginSetAutomationAdHocExecutionResult.
            base.InvokeAsync(this.onBeginSetAutomationAdHocExecutionResultDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        value,
                        accountId}, this.onEndSetAutomationAdHocExecutionResultDelegate, this.onSetAutomationAdHocExecutionResultCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an action status update and returns the server's SetAgentActionStatusResponse; the
        /// parameter and response types come from the AgentActionStatus namespace, not
        /// RalleZa.Types.
        /// </summary>
        public RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus) {
            return base.Channel.SetAutomationWorkflowActionStatus(username, password, systemIdentifier, actionStatus);
        }
        
        /// <summary>
        /// Begin half of the action status update; finish with EndSetAutomationWorkflowActionStatus
        /// to get the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAutomationWorkflowActionStatus(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAutomationWorkflowActionStatus(username, password, systemIdentifier, actionStatus, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response for a call started by BeginSetAutomationWorkflowActionStatus, or
        /// rethrows the channel error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse EndSetAutomationWorkflowActionStatus(System.IAsyncResult result) {
            return base.Channel.EndSetAutomationWorkflowActionStatus(result);
        }
        
        /// <summary>
        /// Unpacks the four slots written by SetAutomationWorkflowActionStatusAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutomationWorkflowActionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            // Index 3 is cast to SetAgentActionStatusParameters; a value of any other type in that
            // slot would throw InvalidCastException here.
            RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus = ((RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters)(inValues[3]));
            return this.BeginSetAutomationWorkflowActionStatus(username, password, systemIdentifier, actionStatus, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the response as Results[0] for
        /// SetAutomationWorkflowActionStatusCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetAutomationWorkflowActionStatus(System.IAsyncResult result) {
            RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse retVal = this.EndSetAutomationWorkflowActionStatus(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for the action status update; skipped when no handler is attached.
        /// </summary>
        private void OnSetAutomationWorkflowActionStatusCompleted(object state) {
            if ((this.SetAutomationWorkflowActionStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive e.Results, so the response placed at index 0 by
                // OnEndSetAutomationWorkflowActionStatus is the value handlers read.
                this.SetAutomationWorkflowActionStatusCompleted(this, new SetAutomationWorkflowActionStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void SetAutomationWorkflowActionStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus) {
            this.SetAutomationWorkflowActionStatusAsync(username, password, systemIdentifier, actionStatus, null);
        }
        
        /// <summary>
        /// Event-based action status update, same InvokeAsync sequence as the other operations.
        /// </summary>
        public void SetAutomationWorkflowActionStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus, object userState) {
            if ((this.onBeginSetAutomationWorkflowActionStatusDelegate == null)) {
                this.onBeginSetAutomationWorkflowActionStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAutomationWorkflowActionStatus);
            }
            if ((this.onEndSetAutomationWorkflowActionStatusDelegate == null)) {
                this.onEndSetAutomationWorkflowActionStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAutomationWorkflowActionStatus);
            }
            if ((this.onSetAutomationWorkflowActionStatusCompletedDelegate == null)) {
                this.onSetAutomationWorkflowActionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutomationWorkflowActionStatusCompleted);
            }
            // actionStatus at index 3 is the slot OnBeginSetAutomationWorkflowActionStatus casts
            // back.
            base.InvokeAsync(this.onBeginSetAutomationWorkflowActionStatusDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        actionStatus}, this.onEndSetAutomationWorkflowActionStatusDelegate, this.onSetAutomationWorkflowActionStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns download information for one managed storage file. The third argument here is
        /// named computerIdentifier rather than systemIdentifier, and fileId is an int.
        /// </summary>
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId) {
            return base.Channel.GetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId);
        }
        
        /// <summary>
        /// Begin half of the int-keyed download info request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the int-keyed request and returns its ManagedStorageFileDownloadInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo EndGetManagedStorageFileDownloadInfo(System.IAsyncResult result) {
            return base.Channel.EndGetManagedStorageFileDownloadInfo(result);
        }
        
        /// <summary>
        /// Unpacks the four slots written by GetManagedStorageFileDownloadInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetManagedStorageFileDownloadInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Unboxing to int requires the slot to hold a boxed int; the V2 path uses long and has
            // its own OnBegin, so the two must not share arrays.
            int fileId = ((int)(inValues[3]));
            return this.BeginGetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the download info as Results[0].
        /// </summary>
        private object[] OnEndGetManagedStorageFileDownloadInfo(System.IAsyncResult result) {
            RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo retVal = this.EndGetManagedStorageFileDownloadInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion that raises GetManagedStorageFileDownloadInfoCompleted with the typed
        /// download info.
        /// </summary>
        private void OnGetManagedStorageFileDownloadInfoCompleted(object state) {
            if ((this.GetManagedStorageFileDownloadInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetManagedStorageFileDownloadInfoCompleted(this, new GetManagedStorageFileDownloadInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with userState null.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoAsync(string username, string password, string computerIdentifier, int fileId) {
            this.GetManagedStorageFileDownloadInfoAsync(username, password, computerIdentifier, fileId, null);
        }
        
        /// <summary>
        /// Event-based int-keyed download info request, same cached-delegate pattern.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoAsync(string username, string password, string computerIdentifier, int fileId, object userState) {
            if ((this.onBeginGetManagedStorageFileDownloadInfoDelegate == null)) {
                this.onBeginGetManagedStorageFileDownloadInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetManagedStorageFileDownloadInfo);
            }
            if ((this.onEndGetManagedStorageFileDownloadInfoDelegate == null)) {
                this.onEndGetManagedStorageFileDownloadInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetManagedStorageFileDownloadInfo);
            }
            if ((this.onGetManagedStorageFileDownloadInfoCompletedDelegate == null)) {
                this.onGetManagedStorageFileDownloadInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetManagedStorageFileDownloadInfoCompleted);
            }
            // fileId is boxed as an int at index 3, matching the unboxing in
            // OnBeginGetManagedStorageFileDownloadInfo.
            base.InvokeAsync(this.onBeginGetManagedStorageFileDownloadInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileId}, this.onEndGetManagedStorageFileDownloadInfoDelegate, this.onGetManagedStorageFileDownloadInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same result type as GetManagedStorageFileDownloadInfo, but takes a long fileId, so
        /// identifiers above Int32.MaxValue (2147483647) can be passed through this operation.
        /// </summary>
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId) {
            return base.Channel.GetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId);
        }
        
        /// <summary>
        /// Begin half of the long-keyed request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the long-keyed request and returns its download info.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo EndGetManagedStorageFileDownloadInfoV2(System.IAsyncResult result) {
            return base.Channel.EndGetManagedStorageFileDownloadInfoV2(result);
        }
        
        /// <summary>
        /// Unpacks the V2 array; the layout is the same as the int version except for the type in
        /// slot 3.
        /// </summary>
        private System.IAsyncResult OnBeginGetManagedStorageFileDownloadInfoV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Slot 3 must be a boxed long. For example, a boxed int 42 placed there would fail
            // this cast even though the value fits.
            long fileId = ((long)(inValues[3]));
            return this.BeginGetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the V2 download info as Results[0].
        /// </summary>
        private object[] OnEndGetManagedStorageFileDownloadInfoV2(System.IAsyncResult result) {
            RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo retVal = this.EndGetManagedStorageFileDownloadInfoV2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetManagedStorageFileDownloadInfoV2Completed, a separate event from the int-keyed
        /// one, so handlers for one never see results of the other.
        /// </summary>
        private void OnGetManagedStorageFileDownloadInfoV2Completed(object state) {
            if ((this.GetManagedStorageFileDownloadInfoV2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetManagedStorageFileDownloadInfoV2Completed(this, new GetManagedStorageFileDownloadInfoV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the userState overload with null, so completions started here carry no
        /// UserState.
        /// </summary>
        public void GetManagedStorageFileDownloadInfoV2Async(string username, string password, string computerIdentifier, long fileId) {
            this.GetManagedStorageFileDownloadInfoV2Async(username, password, computerIdentifier, fileId, null);
        }
    }
}
