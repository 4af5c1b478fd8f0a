/*
 * Sends Set operations from this computer to a remote IServer service over a WCF channel. Each
 * call carries a username, password and computer identifier along with the data being sent. Each
 * operation is offered three ways: a blocking call, a Begin/End pair that goes straight to the
 * channel, and an event-based Async method. The Async path packs its arguments into an object
 * array and hands it, with three cached delegates, to ClientBase.InvokeAsync. The private OnBegin
 * handler unpacks that array, OnEnd finishes the call, and OnCompleted raises the matching
 * Completed event. None of these Set operations returns data, so completion reports only an error,
 * a cancellation flag and the caller's user state.
 */
namespace RalleZa.Service.ServerService {
    using System;
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        /// <summary>
        /// Starts GetCurrentNotificationsForComputer without blocking the caller and returns void.
        /// The outcome is delivered later through the callback stored in
        /// onGetCurrentNotificationsForComputerCompletedDelegate, not through a return value.
        /// </summary>
        public void GetCurrentNotificationsForComputerAsync(string username, string password, string computerIdentifier, object userState) {
            // Each of the three delegates is created on the first call and kept in its field.
            // Later calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetCurrentNotificationsForComputerDelegate == null)) {
                this.onBeginGetCurrentNotificationsForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetCurrentNotificationsForComputer);
            }
            if ((this.onEndGetCurrentNotificationsForComputerDelegate == null)) {
                this.onEndGetCurrentNotificationsForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetCurrentNotificationsForComputer);
            }
            if ((this.onGetCurrentNotificationsForComputerCompletedDelegate == null)) {
                this.onGetCurrentNotificationsForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentNotificationsForComputerCompleted);
            }
            // InvokeAsync hands this array unchanged to the begin delegate. The order username,
            // password, computerIdentifier is therefore what the begin handler reads back by
            // index, and reordering it here without changing that handler passes the wrong
            // strings.
            base.InvokeAsync(this.onBeginGetCurrentNotificationsForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetCurrentNotificationsForComputerDelegate, this.onGetCurrentNotificationsForComputerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the call goes straight to the IServer channel proxy that ClientBase
        /// provides, and the calling thread waits inside Channel.SetTasks until it returns.
        /// </summary>
        public void SetTasks(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks) {
            base.Channel.SetTasks(username, password, computerIdentifier, tasks);
        }
        
        /// <summary>
        /// Begin half of the Begin/End pair. The IAsyncResult it returns must later be passed to
        /// EndSetTasks, which is where a failure of the call surfaces. The attribute keeps the pair
        /// out of the default IntelliSense list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTasks(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTasks(System.IAsyncResult result) {
            // Completes the call started by BeginSetTasks. If the operation has not yet finished,
            // this waits for it, as End methods of the Begin/End pattern do.
            base.Channel.EndSetTasks(result);
        }
        
        /// <summary>
        /// Has the BeginOperationDelegate shape and reverses the packing done in SetTasksAsync.
        /// inValues[0..3] must be username, password, computerIdentifier and tasks in that order. A
        /// mismatch throws InvalidCastException for tasks, or silently swaps values among the three
        /// strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Tasks tasks = ((RalleZa.Types.Tasks)(inValues[3]));
            return this.BeginSetTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }
        
        /// <summary>
        /// Runs the End half when InvokeAsync sees the operation finish. Returning null is enough,
        /// because SetTasks has no outputs and OnSetTasksCompleted reads only Error, Cancelled and
        /// UserState.
        /// </summary>
        private object[] OnEndSetTasks(System.IAsyncResult result) {
            this.EndSetTasks(result);
            return null;
        }
        
        /// <summary>
        /// Called through the SendOrPostCallback registered in SetTasksAsync. state is the
        /// InvokeAsyncCompletedEventArgs that ClientBase built after OnEndSetTasks ran.
        /// </summary>
        private void OnSetTasksCompleted(object state) {
            // With no subscriber the completion is dropped, including any Error, so a failed
            // asynchronous SetTasks goes unnoticed.
            if ((this.SetTasksCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Rewraps the result as plain AsyncCompletedEventArgs because there is no result
                // value to expose. An exception from the call reaches handlers as e.Error instead
                // of being thrown.
                this.SetTasksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers of SetTasksCompleted see UserState as null and
        /// cannot tell overlapping calls apart.
        /// </summary>
        public void SetTasksAsync(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks) {
            this.SetTasksAsync(username, password, computerIdentifier, tasks, null);
        }
        
        /// <summary>
        /// Event-based entry point: returns at once and reports completion only through
        /// SetTasksCompleted.
        /// </summary>
        public void SetTasksAsync(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks, object userState) {
            // Lazily creates the begin, end and completed delegates once per client instance;
            // later calls reuse the cached ones.
            if ((this.onBeginSetTasksDelegate == null)) {
                this.onBeginSetTasksDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetTasks);
            }
            if ((this.onEndSetTasksDelegate == null)) {
                this.onEndSetTasksDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetTasks);
            }
            if ((this.onSetTasksCompletedDelegate == null)) {
                this.onSetTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTasksCompleted);
            }
            // The four values are stored at indices 0 to 3 in exactly the order OnBeginSetTasks
            // casts them back, and userState travels separately to the completed event.
            base.InvokeAsync(this.onBeginSetTasksDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        tasks}, this.onEndSetTasksDelegate, this.onSetTasksCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form for LoggedInUsers: forwarded as-is to the channel, and nothing comes back
        /// to the caller.
        /// </summary>
        public void SetLoggedInUsers(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users) {
            base.Channel.SetLoggedInUsers(username, password, computerIdentifier, users);
        }
        
        /// <summary>
        /// Starts SetLoggedInUsers on the channel. Each IAsyncResult from here must be completed by
        /// exactly one EndSetLoggedInUsers call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetLoggedInUsers(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetLoggedInUsers(username, password, computerIdentifier, users, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a pending SetLoggedInUsers. This is the point where an error from the service
        /// or the transport is raised for the Begin/End form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetLoggedInUsers(System.IAsyncResult result) {
            base.Channel.EndSetLoggedInUsers(result);
        }
        
        /// <summary>
        /// Unpacks the array built in SetLoggedInUsersAsync. Index 3 must hold a
        /// RalleZa.Types.LoggedInUsers or null; any other type makes the cast throw.
        /// </summary>
        private System.IAsyncResult OnBeginSetLoggedInUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.LoggedInUsers users = ((RalleZa.Types.LoggedInUsers)(inValues[3]));
            return this.BeginSetLoggedInUsers(username, password, computerIdentifier, users, callback, asyncState);
        }
        
        /// <summary>
        /// No output parameters exist, so the null array returned here is never read by
        /// OnSetLoggedInUsersCompleted.
        /// </summary>
        private object[] OnEndSetLoggedInUsers(System.IAsyncResult result) {
            this.EndSetLoggedInUsers(result);
            return null;
        }
        
        /// <summary>
        /// Turns ClientBase's completion data into the public SetLoggedInUsersCompleted event.
        /// </summary>
        private void OnSetLoggedInUsersCompleted(object state) {
            // The event is raised only when a handler is attached; otherwise the outcome of the
            // asynchronous call is discarded.
            if ((this.SetLoggedInUsersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetLoggedInUsersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that supplies null as the user state.
        /// </summary>
        public void SetLoggedInUsersAsync(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users) {
            this.SetLoggedInUsersAsync(username, password, computerIdentifier, users, null);
        }
        
        /// <summary>
        /// Returns immediately; the caller learns of success or failure only through
        /// SetLoggedInUsersCompleted and its Error property.
        /// </summary>
        public void SetLoggedInUsersAsync(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users, object userState) {
            if ((this.onBeginSetLoggedInUsersDelegate == null)) {
                this.onBeginSetLoggedInUsersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetLoggedInUsers);
            }
            if ((this.onEndSetLoggedInUsersDelegate == null)) {
                this.onEndSetLoggedInUsersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetLoggedInUsers);
            }
            if ((this.onSetLoggedInUsersCompletedDelegate == null)) {
                this.onSetLoggedInUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetLoggedInUsersCompleted);
            }
            // Array order username, password, computerIdentifier, users matches indices 0 to 3 in
            // OnBeginSetLoggedInUsers.
            base.InvokeAsync(this.onBeginSetLoggedInUsersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        users}, this.onEndSetLoggedInUsersDelegate, this.onSetLoggedInUsersCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: sends the NetworkStatuses object through the channel and waits for
        /// Channel.SetNetworkStatuses to return.
        /// </summary>
        public void SetNetworkStatuses(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses) {
            base.Channel.SetNetworkStatuses(username, password, computerIdentifier, statuses);
        }
        
        /// <summary>
        /// Begin half for SetNetworkStatuses, passing callback and asyncState straight to the
        /// channel without wrapping them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetNetworkStatuses(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNetworkStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a call begun with BeginSetNetworkStatuses and rethrows any failure of that call
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetNetworkStatuses(System.IAsyncResult result) {
            base.Channel.EndSetNetworkStatuses(result);
        }
        
        /// <summary>
        /// Rebuilds typed arguments from the object array; statuses is read from index 3 and cast
        /// to NetworkStatuses.
        /// </summary>
        private System.IAsyncResult OnBeginSetNetworkStatuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkStatuses statuses = ((RalleZa.Types.NetworkStatuses)(inValues[3]));
            return this.BeginSetNetworkStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call; null stands for the empty set of results.
        /// </summary>
        private object[] OnEndSetNetworkStatuses(System.IAsyncResult result) {
            this.EndSetNetworkStatuses(result);
            return null;
        }
        
        /// <summary>
        /// Relays the finished SetNetworkStatuses call to subscribers with its error, cancellation
        /// flag and user state.
        /// </summary>
        private void OnSetNetworkStatusesCompleted(object state) {
            // No handler means no notification, and an Error from the call is lost.
            if ((this.SetNetworkStatusesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetNetworkStatusesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the five-argument overload with a null userState.
        /// </summary>
        public void SetNetworkStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses) {
            this.SetNetworkStatusesAsync(username, password, computerIdentifier, statuses, null);
        }
        
        /// <summary>
        /// Non-blocking form driven by ClientBase.InvokeAsync; completion arrives on
        /// SetNetworkStatusesCompleted.
        /// </summary>
        public void SetNetworkStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses, object userState) {
            if ((this.onBeginSetNetworkStatusesDelegate == null)) {
                this.onBeginSetNetworkStatusesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetNetworkStatuses);
            }
            if ((this.onEndSetNetworkStatusesDelegate == null)) {
                this.onEndSetNetworkStatusesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetNetworkStatuses);
            }
            if ((this.onSetNetworkStatusesCompletedDelegate == null)) {
                this.onSetNetworkStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetNetworkStatusesCompleted);
            }
            // Four values at indices 0 to 3, read back in the same order by
            // OnBeginSetNetworkStatuses.
            base.InvokeAsync(this.onBeginSetNetworkStatusesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statuses}, this.onEndSetNetworkStatusesDelegate, this.onSetNetworkStatusesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: sends the TerminalState for this computer through the channel.
        /// </summary>
        public void SetTerminalState(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state) {
            base.Channel.SetTerminalState(username, password, computerIdentifier, state);
        }
        
        /// <summary>
        /// Begin half for SetTerminalState. Its parameter state is the TerminalState payload,
        /// unrelated to asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTerminalState(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTerminalState(username, password, computerIdentifier, state, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and completes a SetTerminalState call, raising any error it produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTerminalState(System.IAsyncResult result) {
            base.Channel.EndSetTerminalState(result);
        }
        
        /// <summary>
        /// The local variable state here is the TerminalState from inValues[3], not the completion
        /// state handled in OnSetTerminalStateCompleted.
        /// </summary>
        private System.IAsyncResult OnBeginSetTerminalState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.TerminalState state = ((RalleZa.Types.TerminalState)(inValues[3]));
            return this.BeginSetTerminalState(username, password, computerIdentifier, state, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call for InvokeAsync; the null return carries no values because there are
        /// none.
        /// </summary>
        private object[] OnEndSetTerminalState(System.IAsyncResult result) {
            this.EndSetTerminalState(result);
            return null;
        }
        
        /// <summary>
        /// Here state is the InvokeAsyncCompletedEventArgs from ClientBase, despite sharing its
        /// name with the TerminalState parameter elsewhere.
        /// </summary>
        private void OnSetTerminalStateCompleted(object state) {
            // Skips raising the event when nobody subscribed, so errors from the asynchronous call
            // are then ignored.
            if ((this.SetTerminalStateCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetTerminalStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void SetTerminalStateAsync(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state) {
            this.SetTerminalStateAsync(username, password, computerIdentifier, state, null);
        }
        
        /// <summary>
        /// The three cached delegates tie InvokeAsync to OnBeginSetTerminalState,
        /// OnEndSetTerminalState and OnSetTerminalStateCompleted.
        /// </summary>
        public void SetTerminalStateAsync(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state, object userState) {
            if ((this.onBeginSetTerminalStateDelegate == null)) {
                this.onBeginSetTerminalStateDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetTerminalState);
            }
            if ((this.onEndSetTerminalStateDelegate == null)) {
                this.onEndSetTerminalStateDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetTerminalState);
            }
            if ((this.onSetTerminalStateCompletedDelegate == null)) {
                this.onSetTerminalStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTerminalStateCompleted);
            }
            // The TerminalState payload goes in at index 3; OnBeginSetTerminalState casts it back
            // from that position.
            base.InvokeAsync(this.onBeginSetTerminalStateDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        state}, this.onEndSetTerminalStateDelegate, this.onSetTerminalStateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: forwards the PowerShellState for this computer to the channel.
        /// </summary>
        public void SetPowerShellState(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state) {
            base.Channel.SetPowerShellState(username, password, computerIdentifier, state);
        }
        
        /// <summary>
        /// Begin half for SetPowerShellState. Like every Begin method here it does not use the
        /// cached delegates; those serve only the event-based path.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPowerShellState(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPowerShellState(username, password, computerIdentifier, state, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a pending SetPowerShellState, blocking if it is still running.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPowerShellState(System.IAsyncResult result) {
            base.Channel.EndSetPowerShellState(result);
        }
        
        /// <summary>
        /// Casts inValues[3] to PowerShellState. If a TerminalState were packed there by mistake,
        /// the cast would throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetPowerShellState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.PowerShellState state = ((RalleZa.Types.PowerShellState)(inValues[3]));
            return this.BeginSetPowerShellState(username, password, computerIdentifier, state, callback, asyncState);
        }
        
        /// <summary>
        /// Calls EndSetPowerShellState so that an error is captured by InvokeAsync, then returns
        /// null because there are no results.
        /// </summary>
        private object[] OnEndSetPowerShellState(System.IAsyncResult result) {
            this.EndSetPowerShellState(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetPowerShellStateCompleted with the error, cancellation flag and user state
        /// taken from ClientBase's arguments.
        /// </summary>
        private void OnSetPowerShellStateCompleted(object state) {
            // Nothing happens when there is no subscriber, including when the call failed.
            if ((this.SetPowerShellStateCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPowerShellStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState.
        /// </summary>
        public void SetPowerShellStateAsync(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state) {
            this.SetPowerShellStateAsync(username, password, computerIdentifier, state, null);
        }
        
        /// <summary>
        /// Asynchronous form. Like the other Async methods in this class, it shares one set of
        /// cached delegates per client and passes the caller's userState through to the event.
        /// </summary>
        public void SetPowerShellStateAsync(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state, object userState) {
            if ((this.onBeginSetPowerShellStateDelegate == null)) {
                this.onBeginSetPowerShellStateDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPowerShellState);
            }
            if ((this.onEndSetPowerShellStateDelegate == null)) {
                this.onEndSetPowerShellStateDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPowerShellState);
            }
            if ((this.onSetPowerShellStateCompletedDelegate == null)) {
                this.onSetPowerShellStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPowerShellStateCompleted);
            }
            // Order matches OnBeginSetPowerShellState: credentials and computer identifier at 0 to
            // 2, the state at 3.
            base.InvokeAsync(this.onBeginSetPowerShellStateDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        state}, this.onEndSetPowerShellStateDelegate, this.onSetPowerShellStateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: sends an EventLogSources collection through Channel.SetEventLogSources.
        /// </summary>
        public void SetEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources) {
            base.Channel.SetEventLogSources(username, password, computerIdentifier, eventLogSources);
        }
        
        /// <summary>
        /// Begin half for SetEventLogSources. SetAllEventLogSources takes identical parameter types
        /// but is a separate service operation, so swapping the two compiles without complaint.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a SetEventLogSources call and surfaces its error, if any.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetEventLogSources(System.IAsyncResult result) {
            base.Channel.EndSetEventLogSources(result);
        }
        
        /// <summary>
        /// Reads back the four values packed by SetEventLogSourcesAsync; eventLogSources comes from
        /// index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventLogSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.EventLogSources eventLogSources = ((RalleZa.Types.EventLogSources)(inValues[3]));
            return this.BeginSetEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns null, since OnSetEventLogSourcesCompleted needs no
        /// results.
        /// </summary>
        private object[] OnEndSetEventLogSources(System.IAsyncResult result) {
            this.EndSetEventLogSources(result);
            return null;
        }
        
        /// <summary>
        /// Publishes the outcome of an asynchronous SetEventLogSources.
        /// </summary>
        private void OnSetEventLogSourcesCompleted(object state) {
            // When the event has no handlers, the completion and any Error are dropped.
            if ((this.SetEventLogSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEventLogSourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SetEventLogSourcesAsync(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources) {
            this.SetEventLogSourcesAsync(username, password, computerIdentifier, eventLogSources, null);
        }
        
        /// <summary>
        /// Non-blocking form; it reuses its delegates after the first call and reports through
        /// SetEventLogSourcesCompleted.
        /// </summary>
        public void SetEventLogSourcesAsync(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources, object userState) {
            if ((this.onBeginSetEventLogSourcesDelegate == null)) {
                this.onBeginSetEventLogSourcesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetEventLogSources);
            }
            if ((this.onEndSetEventLogSourcesDelegate == null)) {
                this.onEndSetEventLogSourcesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetEventLogSources);
            }
            if ((this.onSetEventLogSourcesCompletedDelegate == null)) {
                this.onSetEventLogSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventLogSourcesCompleted);
            }
            // Indices 0 to 3 hold username, password, computerIdentifier and eventLogSources,
            // matching the casts in OnBeginSetEventLogSources.
            base.InvokeAsync(this.onBeginSetEventLogSourcesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        eventLogSources}, this.onEndSetEventLogSourcesDelegate, this.onSetEventLogSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form of the separate SetAllEventLogSources operation, which takes the same
        /// EventLogSources type as SetEventLogSources.
        /// </summary>
        public void SetAllEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources) {
            base.Channel.SetAllEventLogSources(username, password, computerIdentifier, eventLogSources);
        }
        
        /// <summary>
        /// Begin half routed to the channel's BeginSetAllEventLogSources, not the
        /// SetEventLogSources variant.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAllEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAllEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a SetAllEventLogSources call; its IAsyncResult must come from
        /// BeginSetAllEventLogSources.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAllEventLogSources(System.IAsyncResult result) {
            base.Channel.EndSetAllEventLogSources(result);
        }
        
        /// <summary>
        /// Must stay paired with BeginSetAllEventLogSources. Pointing this adapter at
        /// BeginSetEventLogSources would still compile, because the signatures match.
        /// </summary>
        private System.IAsyncResult OnBeginSetAllEventLogSources(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.EventLogSources eventLogSources = ((RalleZa.Types.EventLogSources)(inValues[3]));
            return this.BeginSetAllEventLogSources(username, password, computerIdentifier, eventLogSources, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call for InvokeAsync and returns no results.
        /// </summary>
        private object[] OnEndSetAllEventLogSources(System.IAsyncResult result) {
            this.EndSetAllEventLogSources(result);
            return null;
        }
        
        /// <summary>
        /// Completion relay for SetAllEventLogSources, kept separate so that its subscribers are
        /// not mixed with those of SetEventLogSourcesCompleted.
        /// </summary>
        private void OnSetAllEventLogSourcesCompleted(object state) {
            // Raised only if someone subscribed.
            if ((this.SetAllEventLogSourcesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAllEventLogSourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void SetAllEventLogSourcesAsync(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources) {
            this.SetAllEventLogSourcesAsync(username, password, computerIdentifier, eventLogSources, null);
        }
        
        /// <summary>
        /// Uses its own three delegate fields, distinct from those of SetEventLogSourcesAsync, so
        /// each operation's completion goes to the right event.
        /// </summary>
        public void SetAllEventLogSourcesAsync(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources, object userState) {
            if ((this.onBeginSetAllEventLogSourcesDelegate == null)) {
                this.onBeginSetAllEventLogSourcesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAllEventLogSources);
            }
            if ((this.onEndSetAllEventLogSourcesDelegate == null)) {
                this.onEndSetAllEventLogSourcesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAllEventLogSources);
            }
            if ((this.onSetAllEventLogSourcesCompletedDelegate == null)) {
                this.onSetAllEventLogSourcesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAllEventLogSourcesCompleted);
            }
            // Same four-slot layout as SetEventLogSourcesAsync, read back by
            // OnBeginSetAllEventLogSources.
            base.InvokeAsync(this.onBeginSetAllEventLogSourcesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        eventLogSources}, this.onEndSetAllEventLogSourcesDelegate, this.onSetAllEventLogSourcesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form with seven arguments: credentials, computer and device identifiers, an
        /// event log source identifier, a starting index and the item array. All are forwarded
        /// unchanged.
        /// </summary>
        public void SetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems) {
            base.Channel.SetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems);
        }
        
        /// <summary>
        /// Begin half for SetEventLogItems. fromIndex and eventLogItems go to the channel as given,
        /// with no range or null check here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a SetEventLogItems call and raises its error, if any.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetEventLogItems(System.IAsyncResult result) {
            base.Channel.EndSetEventLogItems(result);
        }
        
        /// <summary>
        /// The array has seven slots: indices 0 to 4 are strings, 5 is the boxed fromIndex and 6 is
        /// the EventLogItem array.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventLogItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string deviceIdentifier = ((string)(inValues[3]));
            string eventLogSourceIdentifier = ((string)(inValues[4]));
            // Unboxing requires the object at index 5 to be exactly a boxed int.
            // SetEventLogItemsAsync guarantees this because its fromIndex parameter is an int; a
            // boxed long would throw InvalidCastException.
            int fromIndex = ((int)(inValues[5]));
            RalleZa.Types.EventLogItem[] eventLogItems = ((RalleZa.Types.EventLogItem[])(inValues[6]));
            return this.BeginSetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null after ending the call; there are no outputs to pass on.
        /// </summary>
        private object[] OnEndSetEventLogItems(System.IAsyncResult result) {
            this.EndSetEventLogItems(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetEventLogItemsCompleted with the call's error, cancellation flag and user
        /// state.
        /// </summary>
        private void OnSetEventLogItemsCompleted(object state) {
            // No handler means the result, including a failure, is silently discarded.
            if ((this.SetEventLogItemsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEventLogItemsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Supplies null for userState.
        /// </summary>
        public void SetEventLogItemsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems) {
            this.SetEventLogItemsAsync(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems, null);
        }
        
        /// <summary>
        /// Asynchronous form with seven payload values plus userState.
        /// </summary>
        public void SetEventLogItemsAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems, object userState) {
            if ((this.onBeginSetEventLogItemsDelegate == null)) {
                this.onBeginSetEventLogItemsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetEventLogItems);
            }
            if ((this.onEndSetEventLogItemsDelegate == null)) {
                this.onEndSetEventLogItemsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetEventLogItems);
            }
            if ((this.onSetEventLogItemsCompletedDelegate == null)) {
                this.onSetEventLogItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventLogItemsCompleted);
            }
            // Packs seven values in the order OnBeginSetEventLogItems reads them. For example,
            // fromIndex 120 is boxed into slot 5 and unboxed back to 120 before
            // BeginSetEventLogItems is called.
            base.InvokeAsync(this.onBeginSetEventLogItemsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        deviceIdentifier,
                        eventLogSourceIdentifier,
                        fromIndex,
                        eventLogItems}, this.onEndSetEventLogItemsDelegate, this.onSetEventLogItemsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form that adds three flags for errors, warnings and informations to the
        /// SetEventLogItems arguments. All ten values go to the channel unchanged.
        /// </summary>
        public void SetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems) {
            base.Channel.SetEventLogItemsByType(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems);
        }
        
        /// <summary>
        /// Begin half with ten payload parameters plus callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventLogItemsByType(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a SetEventLogItemsByType call started by BeginSetEventLogItemsByType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetEventLogItemsByType(System.IAsyncResult result) {
            base.Channel.EndSetEventLogItemsByType(result);
        }
        
        /// <summary>
        /// Unpacks ten slots: 0 to 4 are strings, 5 is fromIndex, 6 to 8 are the three flags, and 9
        /// is the item array.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventLogItemsByType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string deviceIdentifier = ((string)(inValues[3]));
            string eventLogSourceIdentifier = ((string)(inValues[4]));
            int fromIndex = ((int)(inValues[5]));
            // Each flag is a boxed bool and is unboxed in the same order it was packed. Swapping
            // two of these lines would still compile but would send the wrong filter to the
            // service.
            bool includeErrors = ((bool)(inValues[6]));
            bool includeWarnings = ((bool)(inValues[7]));
            bool includeInformations = ((bool)(inValues[8]));
            RalleZa.Types.EventLogItem[] eventLogItems = ((RalleZa.Types.EventLogItem[])(inValues[9]));
            return this.BeginSetEventLogItemsByType(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call for InvokeAsync and returns null, since there are no results.
        /// </summary>
        private object[] OnEndSetEventLogItemsByType(System.IAsyncResult result) {
            this.EndSetEventLogItemsByType(result);
            return null;
        }
        
        /// <summary>
        /// Turns ClientBase's completion arguments into SetEventLogItemsByTypeCompleted.
        /// </summary>
        private void OnSetEventLogItemsByTypeCompleted(object state) {
            // Raised only when subscribed; otherwise completion and any error go unreported.
            if ((this.SetEventLogItemsByTypeCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEventLogItemsByTypeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void SetEventLogItemsByTypeAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems) {
            this.SetEventLogItemsByTypeAsync(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems, null);
        }
        
        /// <summary>
        /// Asynchronous form of the ten-argument operation; completion is reported only through
        /// SetEventLogItemsByTypeCompleted.
        /// </summary>
        public void SetEventLogItemsByTypeAsync(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems, object userState) {
            if ((this.onBeginSetEventLogItemsByTypeDelegate == null)) {
                this.onBeginSetEventLogItemsByTypeDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetEventLogItemsByType);
            }
            if ((this.onEndSetEventLogItemsByTypeDelegate == null)) {
                this.onEndSetEventLogItemsByTypeDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetEventLogItemsByType);
            }
            if ((this.onSetEventLogItemsByTypeCompletedDelegate == null)) {
                this.onSetEventLogItemsByTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventLogItemsByTypeCompleted);
            }
            // Packs ten values whose positions must match the casts in
            // OnBeginSetEventLogItemsByType. For example, includeErrors true, includeWarnings
            // false and includeInformations true land in slots 6, 7 and 8.
            base.InvokeAsync(this.onBeginSetEventLogItemsByTypeDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        deviceIdentifier,
                        eventLogSourceIdentifier,
                        fromIndex,
                        includeErrors,
                        includeWarnings,
                        includeInformations,
                        eventLogItems}, this.onEndSetEventLogItemsByTypeDelegate, this.onSetEventLogItemsByTypeCompletedDelegate, userState);
        }
    }
}
