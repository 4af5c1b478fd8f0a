/*
 * Forwards calls that each take a username, password, computer identifier and one data object to
 * the IServer channel held by the ClientBase. Operations are offered as a blocking call, as a
 * Begin/End pair passed straight to the channel, and as an event-based Async method. On the event
 * path, the Async method packs the four arguments into an object array and hands InvokeAsync three
 * cached delegates. InvokeAsync then calls OnBegin to unpack the array and start the call, OnEnd
 * to finish it, and OnCompleted to raise the matching Completed event. None of these operations
 * return a value, so each event carries only the error, the cancelled flag and the caller's user
 * state.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// The Advanced EditorBrowsable setting hides this method from IntelliSense by default. The
        /// IAsyncResult it returns comes from the channel and must be passed to
        /// EndSetExchangeActiveQueues to finish the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeActiveQueues(username, password, computerIdentifier, queues, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginSetExchangeActiveQueues completes. A fault or
        /// communication error from the service is thrown here, not from the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeActiveQueues(System.IAsyncResult result) {
            base.Channel.EndSetExchangeActiveQueues(result);
        }
        
        /// <summary>
        /// Matches the BeginOperationDelegate shape that InvokeAsync calls, and turns the untyped
        /// argument array back into typed parameters.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeActiveQueues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indexes 0 to 3 must follow the order in which SetExchangeActiveQueuesAsync builds
            // the array. If username and password were swapped there, both casts would still
            // succeed and the credentials would be sent in the wrong places without any error.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeQueues queues = ((RalleZa.Types.ExchangeQueues)(inValues[3]));
            return this.BeginSetExchangeActiveQueues(username, password, computerIdentifier, queues, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no return value or out parameters, so InvokeAsync
        /// has no results to pass on. Failure reaches the completion step only as an exception
        /// thrown by EndSetExchangeActiveQueues.
        /// </summary>
        private object[] OnEndSetExchangeActiveQueues(System.IAsyncResult result) {
            this.EndSetExchangeActiveQueues(result);
            return null;
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync calls when the operation ends. state is
        /// the InvokeAsyncCompletedEventArgs it built, which holds any error from the End step, the
        /// cancelled flag and the userState.
        /// </summary>
        private void OnSetExchangeActiveQueuesCompleted(object state) {
            // With no handler attached, the completion is dropped along with any error, so a
            // caller who never subscribes will not learn that the call failed.
            if ((this.SetExchangeActiveQueuesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are copied into a plain
                // AsyncCompletedEventArgs. The results slot is always null here, because
                // OnEndSetExchangeActiveQueues returns null.
                this.SetExchangeActiveQueuesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers see null in UserState and cannot use it to tell
        /// overlapping calls apart.
        /// </summary>
        public void SetExchangeActiveQueuesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues) {
            this.SetExchangeActiveQueuesAsync(username, password, computerIdentifier, queues, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the Completed event's UserState, which lets one
        /// handler match each completion to its call when several are in flight.
        /// </summary>
        public void SetExchangeActiveQueuesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, object userState) {
            // Each of the three delegates is created on first use and kept in a field, so later
            // calls reuse it instead of allocating a new one. Each delegate is bound to this
            // instance.
            if ((this.onBeginSetExchangeActiveQueuesDelegate == null)) {
                this.onBeginSetExchangeActiveQueuesDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeActiveQueues);
            }
            if ((this.onEndSetExchangeActiveQueuesDelegate == null)) {
                this.onEndSetExchangeActiveQueuesDelegate = new EndOperationDelegate(this.OnEndSetExchangeActiveQueues);
            }
            if ((this.onSetExchangeActiveQueuesCompletedDelegate == null)) {
                this.onSetExchangeActiveQueuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeActiveQueuesCompleted);
            }
            // The array order fixes the indexes OnBeginSetExchangeActiveQueues reads: 0 is
            // username, 1 password, 2 computerIdentifier and 3 queues. InvokeAsync returns at
            // once, and the outcome arrives only through SetExchangeActiveQueuesCompleted.
            base.InvokeAsync(this.onBeginSetExchangeActiveQueuesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        queues}, this.onEndSetExchangeActiveQueuesDelegate, this.onSetExchangeActiveQueuesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the databases object over the channel and returns only after the reply arrives.
        /// Faults and communication errors are thrown straight to the caller.
        /// </summary>
        public void SetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases) {
            base.Channel.SetExchangeDatabases(username, password, computerIdentifier, databases);
        }
        
        /// <summary>
        /// Starts the databases call without blocking. The caller owns the returned IAsyncResult
        /// and must hand it to EndSetExchangeDatabases.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call begun by BeginSetExchangeDatabases, and rethrows any fault the
        /// service returned for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeDatabases(System.IAsyncResult result) {
            base.Channel.EndSetExchangeDatabases(result);
        }
        
        /// <summary>
        /// Reads the array built by SetExchangeDatabasesAsync by position. Element 3 is the
        /// databases object, and elements 0 to 2 are the three strings in parameter order.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeDatabases(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeDatabases databases = ((RalleZa.Types.ExchangeDatabases)(inValues[3]));
            return this.BeginSetExchangeDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }
        
        /// <summary>
        /// Finishing the call here, inside the InvokeAsync flow, means any exception is caught and
        /// placed in the completion args' Error rather than escaping to the caller.
        /// </summary>
        private object[] OnEndSetExchangeDatabases(System.IAsyncResult result) {
            this.EndSetExchangeDatabases(result);
            return null;
        }
        
        /// <summary>
        /// Converts the internal completion args into the public event. Errors reach the caller
        /// only if SetExchangeDatabasesCompleted has a handler.
        /// </summary>
        private void OnSetExchangeDatabasesCompleted(object state) {
            if ((this.SetExchangeDatabasesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeDatabasesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Calling SetExchangeDatabasesAsync(u, p, c, d) is the same as
        /// SetExchangeDatabasesAsync(u, p, c, d, null).
        /// </summary>
        public void SetExchangeDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases) {
            this.SetExchangeDatabasesAsync(username, password, computerIdentifier, databases, null);
        }
        
        public void SetExchangeDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases, object userState) {
            // The delegate fields are filled lazily, so the first Async call on this client
            // allocates them and later calls reuse them.
            if ((this.onBeginSetExchangeDatabasesDelegate == null)) {
                this.onBeginSetExchangeDatabasesDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeDatabases);
            }
            if ((this.onEndSetExchangeDatabasesDelegate == null)) {
                this.onEndSetExchangeDatabasesDelegate = new EndOperationDelegate(this.OnEndSetExchangeDatabases);
            }
            if ((this.onSetExchangeDatabasesCompletedDelegate == null)) {
                this.onSetExchangeDatabasesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeDatabasesCompleted);
            }
            // The four values must stay in this order, because OnBeginSetExchangeDatabases reads
            // them by index. Adding a parameter means changing both places together.
            base.InvokeAsync(this.onBeginSetExchangeDatabasesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        databases}, this.onEndSetExchangeDatabasesDelegate, this.onSetExchangeDatabasesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking counterpart to BeginSetExchangeDatabase and EndSetExchangeDatabase. It passes
        /// one ExchangeDatabase object through to the channel unchanged.
        /// </summary>
        public void SetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database) {
            base.Channel.SetExchangeDatabase(username, password, computerIdentifier, database);
        }
        
        /// <summary>
        /// The returned IAsyncResult must go to EndSetExchangeDatabase on this client. That call is
        /// where the outcome becomes known.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeDatabase(username, password, computerIdentifier, database, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeDatabase(System.IAsyncResult result) {
            base.Channel.EndSetExchangeDatabase(result);
        }
        
        /// <summary>
        /// The ExchangeDatabase object is taken from index 3. If the array were built in another
        /// order, this cast would throw InvalidCastException on a string.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeDatabase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeDatabase database = ((RalleZa.Types.ExchangeDatabase)(inValues[3]));
            return this.BeginSetExchangeDatabase(username, password, computerIdentifier, database, callback, asyncState);
        }
        
        /// <summary>
        /// Yields null as the results array, since there is nothing to return. Success is signalled
        /// by this method returning without an exception.
        /// </summary>
        private object[] OnEndSetExchangeDatabase(System.IAsyncResult result) {
            this.EndSetExchangeDatabase(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetExchangeDatabaseCompleted with the error, the cancelled flag and the caller's
        /// userState. If no handler is attached, nothing happens.
        /// </summary>
        private void OnSetExchangeDatabaseCompleted(object state) {
            if ((this.SetExchangeDatabaseCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeDatabaseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeDatabaseAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database) {
            this.SetExchangeDatabaseAsync(username, password, computerIdentifier, database, null);
        }
        
        /// <summary>
        /// Starts the single-database call through InvokeAsync and returns before the service
        /// replies.
        /// </summary>
        public void SetExchangeDatabaseAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database, object userState) {
            if ((this.onBeginSetExchangeDatabaseDelegate == null)) {
                this.onBeginSetExchangeDatabaseDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeDatabase);
            }
            if ((this.onEndSetExchangeDatabaseDelegate == null)) {
                this.onEndSetExchangeDatabaseDelegate = new EndOperationDelegate(this.OnEndSetExchangeDatabase);
            }
            if ((this.onSetExchangeDatabaseCompletedDelegate == null)) {
                this.onSetExchangeDatabaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeDatabaseCompleted);
            }
            // Packs the arguments as username, password, computerIdentifier and database, matching
            // the indexes in OnBeginSetExchangeDatabase.
            base.InvokeAsync(this.onBeginSetExchangeDatabaseDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        database}, this.onEndSetExchangeDatabaseDelegate, this.onSetExchangeDatabaseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one ExchangeQueue object synchronously. The calling thread is blocked until the
        /// service answers or the call fails.
        /// </summary>
        public void SetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue) {
            base.Channel.SetExchangeQueue(username, password, computerIdentifier, queue);
        }
        
        /// <summary>
        /// Passes straight through to the channel's BeginSetExchangeQueue. The callback and
        /// asyncState are handed on unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeQueue(username, password, computerIdentifier, queue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeQueue(System.IAsyncResult result) {
            base.Channel.EndSetExchangeQueue(result);
        }
        
        /// <summary>
        /// Unpacks the four values by position, so it must stay in step with SetExchangeQueueAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeQueue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeQueue queue = ((RalleZa.Types.ExchangeQueue)(inValues[3]));
            return this.BeginSetExchangeQueue(username, password, computerIdentifier, queue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the queue call. An exception thrown here becomes the Error of the
        /// SetExchangeQueueCompleted event.
        /// </summary>
        private object[] OnEndSetExchangeQueue(System.IAsyncResult result) {
            this.EndSetExchangeQueue(result);
            return null;
        }
        
        /// <summary>
        /// The cast of state assumes it was supplied by InvokeAsync, because this method is only
        /// wired up as its completion callback.
        /// </summary>
        private void OnSetExchangeQueueCompleted(object state) {
            if ((this.SetExchangeQueueCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeQueueAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue) {
            this.SetExchangeQueueAsync(username, password, computerIdentifier, queue, null);
        }
        
        /// <summary>
        /// Creates the delegates on first use, then starts the call. The outcome is reported
        /// through SetExchangeQueueCompleted.
        /// </summary>
        public void SetExchangeQueueAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue, object userState) {
            if ((this.onBeginSetExchangeQueueDelegate == null)) {
                this.onBeginSetExchangeQueueDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeQueue);
            }
            if ((this.onEndSetExchangeQueueDelegate == null)) {
                this.onEndSetExchangeQueueDelegate = new EndOperationDelegate(this.OnEndSetExchangeQueue);
            }
            if ((this.onSetExchangeQueueCompletedDelegate == null)) {
                this.onSetExchangeQueueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeQueueCompleted);
            }
            // Index 3 of this array is the queue, which OnBeginSetExchangeQueue casts back to
            // ExchangeQueue.
            base.InvokeAsync(this.onBeginSetExchangeQueueDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        queue}, this.onEndSetExchangeQueueDelegate, this.onSetExchangeQueueCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends an ExchangeServerHealth object for the given computer
        /// identifier along with the credentials.
        /// </summary>
        public void SetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health) {
            base.Channel.SetExchangeServerHealth(username, password, computerIdentifier, health);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeServerHealth(username, password, computerIdentifier, health, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeServerHealth(System.IAsyncResult result) {
            base.Channel.EndSetExchangeServerHealth(result);
        }
        
        /// <summary>
        /// Restores the typed arguments from the array. The health object sits at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeServerHealth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeServerHealth health = ((RalleZa.Types.ExchangeServerHealth)(inValues[3]));
            return this.BeginSetExchangeServerHealth(username, password, computerIdentifier, health, callback, asyncState);
        }
        
        /// <summary>
        /// Returns no results. Success means EndSetExchangeServerHealth returned without throwing.
        /// </summary>
        private object[] OnEndSetExchangeServerHealth(System.IAsyncResult result) {
            this.EndSetExchangeServerHealth(result);
            return null;
        }
        
        /// <summary>
        /// Only forwards the completion when a SetExchangeServerHealthCompleted handler exists.
        /// Otherwise any error is dropped.
        /// </summary>
        private void OnSetExchangeServerHealthCompleted(object state) {
            if ((this.SetExchangeServerHealthCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeServerHealthCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeServerHealthAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health) {
            this.SetExchangeServerHealthAsync(username, password, computerIdentifier, health, null);
        }
        
        /// <summary>
        /// A null userState is allowed; it simply comes back as null in the event.
        /// </summary>
        public void SetExchangeServerHealthAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health, object userState) {
            if ((this.onBeginSetExchangeServerHealthDelegate == null)) {
                this.onBeginSetExchangeServerHealthDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeServerHealth);
            }
            if ((this.onEndSetExchangeServerHealthDelegate == null)) {
                this.onEndSetExchangeServerHealthDelegate = new EndOperationDelegate(this.OnEndSetExchangeServerHealth);
            }
            if ((this.onSetExchangeServerHealthCompletedDelegate == null)) {
                this.onSetExchangeServerHealthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeServerHealthCompleted);
            }
            // The order must match the indexes read in OnBeginSetExchangeServerHealth: 0 username,
            // 1 password, 2 computerIdentifier, 3 health.
            base.InvokeAsync(this.onBeginSetExchangeServerHealthDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        health}, this.onEndSetExchangeServerHealthDelegate, this.onSetExchangeServerHealthCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the protocols object over the channel and waits for the reply. Faults are thrown
        /// to the caller.
        /// </summary>
        public void SetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols) {
            base.Channel.SetExchangeMailboxProtocols(username, password, computerIdentifier, protocols);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeMailboxProtocols(username, password, computerIdentifier, protocols, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeMailboxProtocols(System.IAsyncResult result) {
            base.Channel.EndSetExchangeMailboxProtocols(result);
        }
        
        /// <summary>
        /// Index 3 is cast to ExchangeMailboxProtocols. The three strings before it keep their
        /// parameter order.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeMailboxProtocols(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxProtocols protocols = ((RalleZa.Types.ExchangeMailboxProtocols)(inValues[3]));
            return this.BeginSetExchangeMailboxProtocols(username, password, computerIdentifier, protocols, callback, asyncState);
        }
        
        /// <summary>
        /// With no outputs to collect, this finishes the call and returns null.
        /// </summary>
        private object[] OnEndSetExchangeMailboxProtocols(System.IAsyncResult result) {
            this.EndSetExchangeMailboxProtocols(result);
            return null;
        }
        
        /// <summary>
        /// Wraps the InvokeAsync completion data in AsyncCompletedEventArgs for
        /// SetExchangeMailboxProtocolsCompleted subscribers.
        /// </summary>
        private void OnSetExchangeMailboxProtocolsCompleted(object state) {
            if ((this.SetExchangeMailboxProtocolsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxProtocolsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeMailboxProtocolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols) {
            this.SetExchangeMailboxProtocolsAsync(username, password, computerIdentifier, protocols, null);
        }
        
        /// <summary>
        /// The delegates are cached in fields, so repeated calls share them. Each call still gets
        /// its own argument array and userState.
        /// </summary>
        public void SetExchangeMailboxProtocolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols, object userState) {
            if ((this.onBeginSetExchangeMailboxProtocolsDelegate == null)) {
                this.onBeginSetExchangeMailboxProtocolsDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeMailboxProtocols);
            }
            if ((this.onEndSetExchangeMailboxProtocolsDelegate == null)) {
                this.onEndSetExchangeMailboxProtocolsDelegate = new EndOperationDelegate(this.OnEndSetExchangeMailboxProtocols);
            }
            if ((this.onSetExchangeMailboxProtocolsCompletedDelegate == null)) {
                this.onSetExchangeMailboxProtocolsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxProtocolsCompleted);
            }
            // The array order is the contract with OnBeginSetExchangeMailboxProtocols.
            base.InvokeAsync(this.onBeginSetExchangeMailboxProtocolsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        protocols}, this.onEndSetExchangeMailboxProtocolsDelegate, this.onSetExchangeMailboxProtocolsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the replication test results object synchronously with the credentials and
        /// computer identifier.
        /// </summary>
        public void SetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results) {
            base.Channel.SetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeReplicationHealthTestResults(System.IAsyncResult result) {
            base.Channel.EndSetExchangeReplicationHealthTestResults(result);
        }
        
        /// <summary>
        /// Unpacks the arguments for the Begin call. The results object is at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeReplicationHealthTestResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeReplicationTestResults results = ((RalleZa.Types.ExchangeReplicationTestResults)(inValues[3]));
            return this.BeginSetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null. Any fault from EndSetExchangeReplicationHealthTestResults is captured by
        /// InvokeAsync as the event's Error.
        /// </summary>
        private object[] OnEndSetExchangeReplicationHealthTestResults(System.IAsyncResult result) {
            this.EndSetExchangeReplicationHealthTestResults(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetExchangeReplicationHealthTestResultsCompleted only when a handler is attached.
        /// </summary>
        private void OnSetExchangeReplicationHealthTestResultsCompleted(object state) {
            if ((this.SetExchangeReplicationHealthTestResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeReplicationHealthTestResultsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeReplicationHealthTestResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results) {
            this.SetExchangeReplicationHealthTestResultsAsync(username, password, computerIdentifier, results, null);
        }
        
        /// <summary>
        /// Starts the call without blocking. Completion is reported through the Completed event
        /// together with the given userState.
        /// </summary>
        public void SetExchangeReplicationHealthTestResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results, object userState) {
            if ((this.onBeginSetExchangeReplicationHealthTestResultsDelegate == null)) {
                this.onBeginSetExchangeReplicationHealthTestResultsDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeReplicationHealthTestResults);
            }
            if ((this.onEndSetExchangeReplicationHealthTestResultsDelegate == null)) {
                this.onEndSetExchangeReplicationHealthTestResultsDelegate = new EndOperationDelegate(this.OnEndSetExchangeReplicationHealthTestResults);
            }
            if ((this.onSetExchangeReplicationHealthTestResultsCompletedDelegate == null)) {
                this.onSetExchangeReplicationHealthTestResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeReplicationHealthTestResultsCompleted);
            }
            // Keep this order in step with the indexes used in
            // OnBeginSetExchangeReplicationHealthTestResults.
            base.InvokeAsync(this.onBeginSetExchangeReplicationHealthTestResultsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        results}, this.onEndSetExchangeReplicationHealthTestResultsDelegate, this.onSetExchangeReplicationHealthTestResultsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the transport limits object over the channel and blocks until the service replies.
        /// </summary>
        public void SetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits) {
            base.Channel.SetExchangeServerTransportLimits(username, password, computerIdentifier, limits);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeServerTransportLimits(username, password, computerIdentifier, limits, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeServerTransportLimits(System.IAsyncResult result) {
            base.Channel.EndSetExchangeServerTransportLimits(result);
        }
        
        /// <summary>
        /// Casts index 3 back to ExchangeServerTransportLimits. Elements 0 to 2 are username,
        /// password and computerIdentifier.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeServerTransportLimits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeServerTransportLimits limits = ((RalleZa.Types.ExchangeServerTransportLimits)(inValues[3]));
            return this.BeginSetExchangeServerTransportLimits(username, password, computerIdentifier, limits, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and reports no results, because the operation returns nothing.
        /// </summary>
        private object[] OnEndSetExchangeServerTransportLimits(System.IAsyncResult result) {
            this.EndSetExchangeServerTransportLimits(result);
            return null;
        }
        
        /// <summary>
        /// Builds the public event args from the InvokeAsync completion state, passing the caller's
        /// userState back unchanged.
        /// </summary>
        private void OnSetExchangeServerTransportLimitsCompleted(object state) {
            if ((this.SetExchangeServerTransportLimitsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeServerTransportLimitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeServerTransportLimitsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits) {
            this.SetExchangeServerTransportLimitsAsync(username, password, computerIdentifier, limits, null);
        }
        
        /// <summary>
        /// Lazily creates the three delegates, then hands the packed arguments to InvokeAsync.
        /// </summary>
        public void SetExchangeServerTransportLimitsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits, object userState) {
            if ((this.onBeginSetExchangeServerTransportLimitsDelegate == null)) {
                this.onBeginSetExchangeServerTransportLimitsDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeServerTransportLimits);
            }
            if ((this.onEndSetExchangeServerTransportLimitsDelegate == null)) {
                this.onEndSetExchangeServerTransportLimitsDelegate = new EndOperationDelegate(this.OnEndSetExchangeServerTransportLimits);
            }
            if ((this.onSetExchangeServerTransportLimitsCompletedDelegate == null)) {
                this.onSetExchangeServerTransportLimitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeServerTransportLimitsCompleted);
            }
            // Array positions 0 to 3 must match what OnBeginSetExchangeServerTransportLimits
            // reads.
            base.InvokeAsync(this.onBeginSetExchangeServerTransportLimitsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        limits}, this.onEndSetExchangeServerTransportLimitsDelegate, this.onSetExchangeServerTransportLimitsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that sends the receive connectors collection object through the channel.
        /// </summary>
        public void SetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors) {
            base.Channel.SetExchangeReceiveConnectors(username, password, computerIdentifier, connectors);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeReceiveConnectors(username, password, computerIdentifier, connectors, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeReceiveConnectors(System.IAsyncResult result) {
            base.Channel.EndSetExchangeReceiveConnectors(result);
        }
        
        /// <summary>
        /// Restores the typed arguments. Index 3 holds the ExchangeReceiveConnectors object.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeReceiveConnectors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeReceiveConnectors connectors = ((RalleZa.Types.ExchangeReceiveConnectors)(inValues[3]));
            return this.BeginSetExchangeReceiveConnectors(username, password, computerIdentifier, connectors, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the connectors call and returns null as its empty results.
        /// </summary>
        private object[] OnEndSetExchangeReceiveConnectors(System.IAsyncResult result) {
            this.EndSetExchangeReceiveConnectors(result);
            return null;
        }
        
        /// <summary>
        /// Forwards the completion to SetExchangeReceiveConnectorsCompleted subscribers. If none
        /// are attached, any error is dropped.
        /// </summary>
        private void OnSetExchangeReceiveConnectorsCompleted(object state) {
            if ((this.SetExchangeReceiveConnectorsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeReceiveConnectorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeReceiveConnectorsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors) {
            this.SetExchangeReceiveConnectorsAsync(username, password, computerIdentifier, connectors, null);
        }
        
        /// <summary>
        /// Event-based entry point. It returns at once, and the result arrives via
        /// SetExchangeReceiveConnectorsCompleted.
        /// </summary>
        public void SetExchangeReceiveConnectorsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors, object userState) {
            if ((this.onBeginSetExchangeReceiveConnectorsDelegate == null)) {
                this.onBeginSetExchangeReceiveConnectorsDelegate = new BeginOperationDelegate(this.OnBeginSetExchangeReceiveConnectors);
            }
            if ((this.onEndSetExchangeReceiveConnectorsDelegate == null)) {
                this.onEndSetExchangeReceiveConnectorsDelegate = new EndOperationDelegate(this.OnEndSetExchangeReceiveConnectors);
            }
            if ((this.onSetExchangeReceiveConnectorsCompletedDelegate == null)) {
                this.onSetExchangeReceiveConnectorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeReceiveConnectorsCompleted);
            }
            // The four values are read back by index in OnBeginSetExchangeReceiveConnectors, so
            // their order must not change.
            base.InvokeAsync(this.onBeginSetExchangeReceiveConnectorsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        connectors}, this.onEndSetExchangeReceiveConnectorsDelegate, this.onSetExchangeReceiveConnectorsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one ExchangeReceiveConnector object synchronously and waits for the service to
        /// reply.
        /// </summary>
        public void SetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector) {
            base.Channel.SetExchangeReceiveConnector(username, password, computerIdentifier, connector);
        }
        
        /// <summary>
        /// Starts the single-connector call on the channel. The returned IAsyncResult must go to
        /// EndSetExchangeReceiveConnector.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeReceiveConnector(username, password, computerIdentifier, connector, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call begun by BeginSetExchangeReceiveConnector, and throws any fault the
        /// service returned for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeReceiveConnector(System.IAsyncResult result) {
            base.Channel.EndSetExchangeReceiveConnector(result);
        }
    }
}
