/*
 * Sends a username, a password, a computer identifier and one Exchange-related payload to the
 * remote IServer service, with each operation offered in three calling styles. The synchronous
 * method forwards straight to ClientBase's Channel and blocks until the reply arrives. The
 * Begin/End pair forwards to the channel's asynchronous pair. The event-based Async method packs
 * its four arguments into an object array and passes cached begin, end and completion delegates to
 * ClientBase.InvokeAsync. InvokeAsync calls the OnBegin adapter, which unpacks the array by
 * position, then the OnEnd adapter, and finally the OnCompleted adapter, which raises the matching
 * Completed event; each operation's three delegate fields are created lazily on the first Async
 * call.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// Event-based form of SetExchangeDatabases. It returns before the service replies and
        /// reports the outcome only through the completion callback. The userState object is handed
        /// back unchanged as UserState in the completion event args, so one handler can tell apart
        /// several calls in flight on the same event.
        /// </summary>
        public void SetExchangeDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases, object userState) {
            // Each of the three delegate fields is filled only while it is still null, so the
            // first call allocates them and every later call on this client reuses the same
            // instances.
            if ((this.onBeginSetExchangeDatabasesDelegate == null)) {
                this.onBeginSetExchangeDatabasesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeDatabases);
            }
            // The end delegate is what InvokeAsync calls once the channel signals completion, and
            // it is where any error from the service is caught.
            if ((this.onEndSetExchangeDatabasesDelegate == null)) {
                this.onEndSetExchangeDatabasesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeDatabases);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts it through
            // the synchronization context captured when the call starts. In a UI application this
            // means the Completed event is raised on the thread that made the call, not on a
            // channel worker thread.
            if ((this.onSetExchangeDatabasesCompletedDelegate == null)) {
                this.onSetExchangeDatabasesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeDatabasesCompleted);
            }
            // The array order (username, password, computerIdentifier, then the payload) must
            // match the indexes the begin adapter reads back. Swapping an entry on one side only
            // turns into an InvalidCastException, or into silently swapped strings, when the call
            // runs.
            base.InvokeAsync(this.onBeginSetExchangeDatabasesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        databases}, this.onEndSetExchangeDatabasesDelegate, this.onSetExchangeDatabasesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns only after the service replies. Any fault or communication
        /// failure surfaces here as an exception and never reaches the SetExchangeDatabaseCompleted
        /// event.
        /// </summary>
        public void SetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database) {
            // No argument is checked here, so a null username or a null database object goes to
            // the channel exactly as given.
            base.Channel.SetExchangeDatabase(username, password, computerIdentifier, database);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this pair from default IntelliSense listings. The
        /// callback receives the IAsyncResult, and the caller must pass that same object to
        /// EndSetExchangeDatabase to finish the call and see its errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeDatabase(username, password, computerIdentifier, database, callback, asyncState);
        }

        /// <summary>
        /// End blocks if the operation is still running, and it rethrows any error the service or
        /// transport produced. It returns nothing because the operation has no output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeDatabase(System.IAsyncResult result) {
            base.Channel.EndSetExchangeDatabase(result);
        }

        /// <summary>
        /// Matches the BeginOperationDelegate shape that InvokeAsync calls, with its own callback
        /// and state, rather than the caller's. For example, for inValues {"u", "p", "pc1", db} it
        /// starts BeginSetExchangeDatabase("u", "p", "pc1", db, callback, asyncState).
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeDatabase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // A payload of the wrong type at index 3 throws InvalidCastException here, while a
            // null entry passes the cast and is forwarded as null.
            RalleZa.Types.ExchangeDatabase database = ((RalleZa.Types.ExchangeDatabase)(inValues[3]));
            return this.BeginSetExchangeDatabase(username, password, computerIdentifier, database, callback, asyncState);
        }

        /// <summary>
        /// Matches the EndOperationDelegate shape; InvokeAsync stores whatever array this returns
        /// as the Results of the completion args.
        /// </summary>
        private object[] OnEndSetExchangeDatabase(System.IAsyncResult result) {
            // Calling End inside this adapter lets InvokeAsync catch a service fault and report it
            // as Error in the completion args, instead of letting the fault escape on a worker
            // thread.
            this.EndSetExchangeDatabase(result);
            // Null because the operation returns no values, so the completion args for this call
            // carry no Results.
            return null;
        }

        /// <summary>
        /// The state argument is the InvokeAsyncCompletedEventArgs that InvokeAsync built after the
        /// end adapter ran.
        /// </summary>
        private void OnSetExchangeDatabaseCompleted(object state) {
            // With no handler attached the outcome is discarded, including any Error. A caller
            // that needs to know about failures must subscribe before starting the call.
            if ((this.SetExchangeDatabaseCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are copied into a plain
                // AsyncCompletedEventArgs, because the operation has no results to expose. The
                // sender is this client instance.
                this.SetExchangeDatabaseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so handlers see UserState as null and
        /// cannot use it to match this call.
        /// </summary>
        public void SetExchangeDatabaseAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database) {
            this.SetExchangeDatabaseAsync(username, password, computerIdentifier, database, null);
        }

        /// <summary>
        /// Starts SetExchangeDatabase without waiting. The outcome arrives only through
        /// SetExchangeDatabaseCompleted, after the begin, end and completion adapters run in that
        /// order.
        /// </summary>
        public void SetExchangeDatabaseAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database, object userState) {
            if ((this.onBeginSetExchangeDatabaseDelegate == null)) {
                this.onBeginSetExchangeDatabaseDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeDatabase);
            }
            if ((this.onEndSetExchangeDatabaseDelegate == null)) {
                this.onEndSetExchangeDatabaseDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeDatabase);
            }
            if ((this.onSetExchangeDatabaseCompletedDelegate == null)) {
                this.onSetExchangeDatabaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeDatabaseCompleted);
            }
            // Returns at once. If the begin adapter throws, for instance on a bad cast, the
            // failure is reported through the completion path as well.
            base.InvokeAsync(this.onBeginSetExchangeDatabaseDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        database}, this.onEndSetExchangeDatabaseDelegate, this.onSetExchangeDatabaseCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous queue update that blocks the calling thread for the full round trip and
        /// throws on any failure.
        /// </summary>
        public void SetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue) {
            base.Channel.SetExchangeQueue(username, password, computerIdentifier, queue);
        }

        /// <summary>
        /// Like the other Begin methods, this passes the caller's callback and asyncState straight
        /// through. The callback may run on a different thread from the one that called Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeQueue(username, password, computerIdentifier, queue, callback, asyncState);
        }

        /// <summary>
        /// Completes the queue call started by BeginSetExchangeQueue. The IAsyncResult must be the
        /// one that Begin returned on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeQueue(System.IAsyncResult result) {
            base.Channel.EndSetExchangeQueue(result);
        }

        /// <summary>
        /// Positions 0 to 2 are always the three strings and position 3 is always the
        /// ExchangeQueue, which mirrors the array built in SetExchangeQueueAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeQueue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeQueue queue = ((RalleZa.Types.ExchangeQueue)(inValues[3]));
            return this.BeginSetExchangeQueue(username, password, computerIdentifier, queue, callback, asyncState);
        }

        /// <summary>
        /// Has no outputs to unpack, so it only finishes the call and lets any exception from End
        /// propagate into InvokeAsync's error capture.
        /// </summary>
        private object[] OnEndSetExchangeQueue(System.IAsyncResult result) {
            this.EndSetExchangeQueue(result);
            return null;
        }

        /// <summary>
        /// Converts the internal completion args into the public AsyncCompletedEventArgs form used
        /// by SetExchangeQueueCompleted.
        /// </summary>
        private void OnSetExchangeQueueCompleted(object state) {
            // Handlers must be attached before SetExchangeQueueAsync is called; a handler attached
            // after completion has already been dispatched never sees this result.
            if ((this.SetExchangeQueueCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeQueueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// A null userState is forwarded, which is fine when only one queue update is outstanding
        /// at a time.
        /// </summary>
        public void SetExchangeQueueAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue) {
            this.SetExchangeQueueAsync(username, password, computerIdentifier, queue, null);
        }

        /// <summary>
        /// Uses its own three delegate fields, separate from the other operations, so each
        /// operation's Completed event receives only its own results.
        /// </summary>
        public void SetExchangeQueueAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue, object userState) {
            if ((this.onBeginSetExchangeQueueDelegate == null)) {
                this.onBeginSetExchangeQueueDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeQueue);
            }
            if ((this.onEndSetExchangeQueueDelegate == null)) {
                this.onEndSetExchangeQueueDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeQueue);
            }
            if ((this.onSetExchangeQueueCompletedDelegate == null)) {
                this.onSetExchangeQueueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeQueueCompleted);
            }
            // Example: SetExchangeQueueAsync("u", "p", "pc1", q, 7) packs {"u", "p", "pc1", q}.
            // Once the call finishes, SetExchangeQueueCompleted receives UserState 7 and Error set
            // only if the call failed.
            base.InvokeAsync(this.onBeginSetExchangeQueueDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        queue}, this.onEndSetExchangeQueueDelegate, this.onSetExchangeQueueCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the health payload and waits for the reply. There is no return value, so success
        /// is shown only by returning without an exception.
        /// </summary>
        public void SetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health) {
            base.Channel.SetExchangeServerHealth(username, password, computerIdentifier, health);
        }

        /// <summary>
        /// Starts the health update on the channel and returns an IAsyncResult at once. The work
        /// continues in the background until EndSetExchangeServerHealth is called or the callback
        /// fires.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeServerHealth(username, password, computerIdentifier, health, callback, asyncState);
        }

        /// <summary>
        /// Must be called exactly once per Begin to observe the result. Any service error comes out
        /// of this call as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeServerHealth(System.IAsyncResult result) {
            base.Channel.EndSetExchangeServerHealth(result);
        }

        /// <summary>
        /// The health payload is read from index 3 and cast back to ExchangeServerHealth. The three
        /// strings come first, as packed by the Async method.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeServerHealth(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeServerHealth health = ((RalleZa.Types.ExchangeServerHealth)(inValues[3]));
            return this.BeginSetExchangeServerHealth(username, password, computerIdentifier, health, callback, asyncState);
        }

        /// <summary>
        /// Always yields a null results array, whatever the outcome, because
        /// SetExchangeServerHealth produces no output values.
        /// </summary>
        private object[] OnEndSetExchangeServerHealth(System.IAsyncResult result) {
            this.EndSetExchangeServerHealth(result);
            return null;
        }

        /// <summary>
        /// Raises SetExchangeServerHealthCompleted on the context captured at call time, forwarding
        /// the error, cancellation flag and user state.
        /// </summary>
        private void OnSetExchangeServerHealthCompleted(object state) {
            if ((this.SetExchangeServerHealthCompleted != null)) {
                // The cast relies on InvokeAsync always passing its own completion-args type as
                // the state for this callback.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeServerHealthCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shorthand for the userState overload with null.
        /// </summary>
        public void SetExchangeServerHealthAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health) {
            this.SetExchangeServerHealthAsync(username, password, computerIdentifier, health, null);
        }

        /// <summary>
        /// Lazily creates this operation's begin, end and completion delegates, then starts the
        /// call and returns without waiting.
        /// </summary>
        public void SetExchangeServerHealthAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health, object userState) {
            if ((this.onBeginSetExchangeServerHealthDelegate == null)) {
                this.onBeginSetExchangeServerHealthDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeServerHealth);
            }
            if ((this.onEndSetExchangeServerHealthDelegate == null)) {
                this.onEndSetExchangeServerHealthDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeServerHealth);
            }
            if ((this.onSetExchangeServerHealthCompletedDelegate == null)) {
                this.onSetExchangeServerHealthCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeServerHealthCompleted);
            }
            // Order of the array must stay username, password, computerIdentifier, health to match
            // OnBeginSetExchangeServerHealth.
            base.InvokeAsync(this.onBeginSetExchangeServerHealthDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        health}, this.onEndSetExchangeServerHealthDelegate, this.onSetExchangeServerHealthCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking send of the mailbox protocols payload. It ends only with the server's reply or
        /// an exception.
        /// </summary>
        public void SetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols) {
            base.Channel.SetExchangeMailboxProtocols(username, password, computerIdentifier, protocols);
        }

        /// <summary>
        /// Begin half of the protocols update: it forwards all six arguments unchanged to the
        /// channel's own Begin method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeMailboxProtocols(username, password, computerIdentifier, protocols, callback, asyncState);
        }

        /// <summary>
        /// Finishes the protocols update, waiting if needed, and rethrows any error from the
        /// service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeMailboxProtocols(System.IAsyncResult result) {
            base.Channel.EndSetExchangeMailboxProtocols(result);
        }

        /// <summary>
        /// Unpacks the four values by index; the type at index 3 must be ExchangeMailboxProtocols
        /// or the cast throws.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeMailboxProtocols(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxProtocols protocols = ((RalleZa.Types.ExchangeMailboxProtocols)(inValues[3]));
            return this.BeginSetExchangeMailboxProtocols(username, password, computerIdentifier, protocols, callback, asyncState);
        }

        /// <summary>
        /// Finishing the call here and returning null means the completion args for a protocols
        /// update never contain Results.
        /// </summary>
        private object[] OnEndSetExchangeMailboxProtocols(System.IAsyncResult result) {
            this.EndSetExchangeMailboxProtocols(result);
            return null;
        }

        /// <summary>
        /// The event args carry only Error, Cancelled and UserState; a handler checks Error for
        /// null to learn whether the update succeeded.
        /// </summary>
        private void OnSetExchangeMailboxProtocolsCompleted(object state) {
            if ((this.SetExchangeMailboxProtocolsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxProtocolsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null userState to the full overload.
        /// </summary>
        public void SetExchangeMailboxProtocolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols) {
            this.SetExchangeMailboxProtocolsAsync(username, password, computerIdentifier, protocols, null);
        }

        /// <summary>
        /// Event-based protocols update. The shared delegate fields are created only once per
        /// client, on the first call.
        /// </summary>
        public void SetExchangeMailboxProtocolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols, object userState) {
            if ((this.onBeginSetExchangeMailboxProtocolsDelegate == null)) {
                this.onBeginSetExchangeMailboxProtocolsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeMailboxProtocols);
            }
            if ((this.onEndSetExchangeMailboxProtocolsDelegate == null)) {
                this.onEndSetExchangeMailboxProtocolsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeMailboxProtocols);
            }
            if ((this.onSetExchangeMailboxProtocolsCompletedDelegate == null)) {
                this.onSetExchangeMailboxProtocolsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxProtocolsCompleted);
            }
            // The completion delegate passed here is the one that raises
            // SetExchangeMailboxProtocolsCompleted once the end adapter has run.
            base.InvokeAsync(this.onBeginSetExchangeMailboxProtocolsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        protocols}, this.onEndSetExchangeMailboxProtocolsDelegate, this.onSetExchangeMailboxProtocolsCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous send of replication health test results, blocking until the service
        /// acknowledges or the channel throws.
        /// </summary>
        public void SetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results) {
            base.Channel.SetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results);
        }

        /// <summary>
        /// Begin half of the replication results upload. The returned IAsyncResult must later be
        /// handed to EndSetExchangeReplicationHealthTestResults.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results, callback, asyncState);
        }

        /// <summary>
        /// Completes the replication results upload and surfaces any fault as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeReplicationHealthTestResults(System.IAsyncResult result) {
            base.Channel.EndSetExchangeReplicationHealthTestResults(result);
        }

        /// <summary>
        /// The payload type at index 3 is ExchangeReplicationTestResults, matching the method's
        /// parameter type, even though the operation name says HealthTestResults.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeReplicationHealthTestResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeReplicationTestResults results = ((RalleZa.Types.ExchangeReplicationTestResults)(inValues[3]));
            return this.BeginSetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results, callback, asyncState);
        }

        /// <summary>
        /// Ends the channel call; a null return tells InvokeAsync there are no output values.
        /// </summary>
        private object[] OnEndSetExchangeReplicationHealthTestResults(System.IAsyncResult result) {
            this.EndSetExchangeReplicationHealthTestResults(result);
            return null;
        }

        /// <summary>
        /// Completion adapter for the replication results upload; it does nothing unless
        /// SetExchangeReplicationHealthTestResultsCompleted has a subscriber.
        /// </summary>
        private void OnSetExchangeReplicationHealthTestResultsCompleted(object state) {
            if ((this.SetExchangeReplicationHealthTestResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Wraps the outcome in a new AsyncCompletedEventArgs, so handlers never receive
                // the internal InvokeAsync args type.
                this.SetExchangeReplicationHealthTestResultsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState; completion handlers will see UserState as null.
        /// </summary>
        public void SetExchangeReplicationHealthTestResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results) {
            this.SetExchangeReplicationHealthTestResultsAsync(username, password, computerIdentifier, results, null);
        }

        /// <summary>
        /// Starts the replication results upload without blocking, using cached delegates that are
        /// built on the first call only.
        /// </summary>
        public void SetExchangeReplicationHealthTestResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results, object userState) {
            if ((this.onBeginSetExchangeReplicationHealthTestResultsDelegate == null)) {
                this.onBeginSetExchangeReplicationHealthTestResultsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeReplicationHealthTestResults);
            }
            if ((this.onEndSetExchangeReplicationHealthTestResultsDelegate == null)) {
                this.onEndSetExchangeReplicationHealthTestResultsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeReplicationHealthTestResults);
            }
            if ((this.onSetExchangeReplicationHealthTestResultsCompletedDelegate == null)) {
                this.onSetExchangeReplicationHealthTestResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeReplicationHealthTestResultsCompleted);
            }
            // The results object goes in last, at index 3, which is where
            // OnBeginSetExchangeReplicationHealthTestResults expects it.
            base.InvokeAsync(this.onBeginSetExchangeReplicationHealthTestResultsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        results}, this.onEndSetExchangeReplicationHealthTestResultsDelegate, this.onSetExchangeReplicationHealthTestResultsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the transport limits payload synchronously. The caller's thread waits for the
        /// whole round trip.
        /// </summary>
        public void SetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits) {
            base.Channel.SetExchangeServerTransportLimits(username, password, computerIdentifier, limits);
        }

        /// <summary>
        /// Begin half of the transport limits update, forwarding straight to the channel with the
        /// caller's callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeServerTransportLimits(username, password, computerIdentifier, limits, callback, asyncState);
        }

        /// <summary>
        /// End half of the transport limits update: it waits for completion and rethrows service
        /// errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeServerTransportLimits(System.IAsyncResult result) {
            base.Channel.EndSetExchangeServerTransportLimits(result);
        }

        /// <summary>
        /// Reconstructs the typed arguments from the object array; index 3 must hold an
        /// ExchangeServerTransportLimits or null.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeServerTransportLimits(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeServerTransportLimits limits = ((RalleZa.Types.ExchangeServerTransportLimits)(inValues[3]));
            return this.BeginSetExchangeServerTransportLimits(username, password, computerIdentifier, limits, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call for InvokeAsync and reports no results.
        /// </summary>
        private object[] OnEndSetExchangeServerTransportLimits(System.IAsyncResult result) {
            this.EndSetExchangeServerTransportLimits(result);
            return null;
        }

        /// <summary>
        /// Raises SetExchangeServerTransportLimitsCompleted when a handler exists; otherwise the
        /// outcome, including any error, is dropped.
        /// </summary>
        private void OnSetExchangeServerTransportLimitsCompleted(object state) {
            if ((this.SetExchangeServerTransportLimitsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeServerTransportLimitsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void SetExchangeServerTransportLimitsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits) {
            this.SetExchangeServerTransportLimitsAsync(username, password, computerIdentifier, limits, null);
        }

        /// <summary>
        /// Non-blocking transport limits update. The Completed event is the only place its success
        /// or failure is reported.
        /// </summary>
        public void SetExchangeServerTransportLimitsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits, object userState) {
            if ((this.onBeginSetExchangeServerTransportLimitsDelegate == null)) {
                this.onBeginSetExchangeServerTransportLimitsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeServerTransportLimits);
            }
            if ((this.onEndSetExchangeServerTransportLimitsDelegate == null)) {
                this.onEndSetExchangeServerTransportLimitsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeServerTransportLimits);
            }
            if ((this.onSetExchangeServerTransportLimitsCompletedDelegate == null)) {
                this.onSetExchangeServerTransportLimitsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeServerTransportLimitsCompleted);
            }
            // Example: SetExchangeServerTransportLimitsAsync("u", "p", "pc1", lim) packs {"u",
            // "p", "pc1", lim} with userState null, so the completion event shows UserState null.
            base.InvokeAsync(this.onBeginSetExchangeServerTransportLimitsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        limits}, this.onEndSetExchangeServerTransportLimitsDelegate, this.onSetExchangeServerTransportLimitsCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous upload of the receive connector collection; it blocks until the service
        /// replies.
        /// </summary>
        public void SetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors) {
            base.Channel.SetExchangeReceiveConnectors(username, password, computerIdentifier, connectors);
        }

        /// <summary>
        /// Begin half of the receive connectors upload, with the collection type
        /// ExchangeReceiveConnectors, distinct from the single-connector operation below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeReceiveConnectors(username, password, computerIdentifier, connectors, callback, asyncState);
        }

        /// <summary>
        /// Ends the receive connectors upload and rethrows any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeReceiveConnectors(System.IAsyncResult result) {
            base.Channel.EndSetExchangeReceiveConnectors(result);
        }

        /// <summary>
        /// Index 3 must be the collection type ExchangeReceiveConnectors. Passing a single
        /// ExchangeReceiveConnector here would fail the cast.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeReceiveConnectors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeReceiveConnectors connectors = ((RalleZa.Types.ExchangeReceiveConnectors)(inValues[3]));
            return this.BeginSetExchangeReceiveConnectors(username, password, computerIdentifier, connectors, callback, asyncState);
        }

        /// <summary>
        /// Completes the channel call and supplies a null results array.
        /// </summary>
        private object[] OnEndSetExchangeReceiveConnectors(System.IAsyncResult result) {
            this.EndSetExchangeReceiveConnectors(result);
            return null;
        }

        /// <summary>
        /// Completion adapter for the receive connectors upload, invoked through the context
        /// captured at call start.
        /// </summary>
        private void OnSetExchangeReceiveConnectorsCompleted(object state) {
            if ((this.SetExchangeReceiveConnectorsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeReceiveConnectorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null userState overload of the receive connectors Async call.
        /// </summary>
        public void SetExchangeReceiveConnectorsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors) {
            this.SetExchangeReceiveConnectorsAsync(username, password, computerIdentifier, connectors, null);
        }

        /// <summary>
        /// Event-based receive connectors upload with delegates cached in their own fields, so it
        /// does not share completion with SetExchangeReceiveConnectorAsync.
        /// </summary>
        public void SetExchangeReceiveConnectorsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors, object userState) {
            if ((this.onBeginSetExchangeReceiveConnectorsDelegate == null)) {
                this.onBeginSetExchangeReceiveConnectorsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeReceiveConnectors);
            }
            if ((this.onEndSetExchangeReceiveConnectorsDelegate == null)) {
                this.onEndSetExchangeReceiveConnectorsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeReceiveConnectors);
            }
            if ((this.onSetExchangeReceiveConnectorsCompletedDelegate == null)) {
                this.onSetExchangeReceiveConnectorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeReceiveConnectorsCompleted);
            }
            // Packs the connector collection at index 3 for OnBeginSetExchangeReceiveConnectors.
            base.InvokeAsync(this.onBeginSetExchangeReceiveConnectorsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        connectors}, this.onEndSetExchangeReceiveConnectorsDelegate, this.onSetExchangeReceiveConnectorsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a single receive connector, as opposed to the collection sent by
        /// SetExchangeReceiveConnectors, and blocks until done.
        /// </summary>
        public void SetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector) {
            base.Channel.SetExchangeReceiveConnector(username, password, computerIdentifier, connector);
        }

        /// <summary>
        /// Begin half of the single receive connector update.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeReceiveConnector(username, password, computerIdentifier, connector, callback, asyncState);
        }

        /// <summary>
        /// Completes the single receive connector update; errors are rethrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeReceiveConnector(System.IAsyncResult result) {
            base.Channel.EndSetExchangeReceiveConnector(result);
        }

        /// <summary>
        /// Casts index 3 to the single ExchangeReceiveConnector type that
        /// SetExchangeReceiveConnectorAsync packed.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeReceiveConnector(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeReceiveConnector connector = ((RalleZa.Types.ExchangeReceiveConnector)(inValues[3]));
            return this.BeginSetExchangeReceiveConnector(username, password, computerIdentifier, connector, callback, asyncState);
        }

        /// <summary>
        /// Ends the call and returns no results, so handlers rely only on Error and Cancelled.
        /// </summary>
        private object[] OnEndSetExchangeReceiveConnector(System.IAsyncResult result) {
            this.EndSetExchangeReceiveConnector(result);
            return null;
        }

        /// <summary>
        /// Raises SetExchangeReceiveConnectorCompleted, which is separate from the collection
        /// operation's event, so a handler on one never sees the other's results.
        /// </summary>
        private void OnSetExchangeReceiveConnectorCompleted(object state) {
            if ((this.SetExchangeReceiveConnectorCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeReceiveConnectorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void SetExchangeReceiveConnectorAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector) {
            this.SetExchangeReceiveConnectorAsync(username, password, computerIdentifier, connector, null);
        }

        /// <summary>
        /// Starts the single-connector update in the background. The three delegate fields are
        /// filled the first time and reused afterwards.
        /// </summary>
        public void SetExchangeReceiveConnectorAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector, object userState) {
            if ((this.onBeginSetExchangeReceiveConnectorDelegate == null)) {
                this.onBeginSetExchangeReceiveConnectorDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeReceiveConnector);
            }
            if ((this.onEndSetExchangeReceiveConnectorDelegate == null)) {
                this.onEndSetExchangeReceiveConnectorDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeReceiveConnector);
            }
            if ((this.onSetExchangeReceiveConnectorCompletedDelegate == null)) {
                this.onSetExchangeReceiveConnectorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeReceiveConnectorCompleted);
            }
            // The single connector goes at index 3, matching OnBeginSetExchangeReceiveConnector's
            // cast.
            base.InvokeAsync(this.onBeginSetExchangeReceiveConnectorDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        connector}, this.onEndSetExchangeReceiveConnectorDelegate, this.onSetExchangeReceiveConnectorCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous upload of the send connector collection, blocking until the service responds
        /// or throws.
        /// </summary>
        public void SetExchangeSendConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors) {
            base.Channel.SetExchangeSendConnectors(username, password, computerIdentifier, connectors);
        }

        /// <summary>
        /// Begin half of the send connectors upload; the caller's callback is invoked when the
        /// channel finishes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeSendConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeSendConnectors(username, password, computerIdentifier, connectors, callback, asyncState);
        }

        /// <summary>
        /// End half of the send connectors upload: it waits if needed and rethrows errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeSendConnectors(System.IAsyncResult result) {
            base.Channel.EndSetExchangeSendConnectors(result);
        }

        /// <summary>
        /// Reads the three strings and the ExchangeSendConnectors payload back by position, in the
        /// same order the Async call packs them.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeSendConnectors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeSendConnectors connectors = ((RalleZa.Types.ExchangeSendConnectors)(inValues[3]));
            return this.BeginSetExchangeSendConnectors(username, password, computerIdentifier, connectors, callback, asyncState);
        }

        /// <summary>
        /// Finishes the send connectors call; its null return leaves the completion Results empty.
        /// </summary>
        private object[] OnEndSetExchangeSendConnectors(System.IAsyncResult result) {
            this.EndSetExchangeSendConnectors(result);
            return null;
        }

        /// <summary>
        /// Completion adapter for the send connectors upload, forwarding error, cancellation flag
        /// and user state to SetExchangeSendConnectorsCompleted.
        /// </summary>
        private void OnSetExchangeSendConnectorsCompleted(object state) {
            if ((this.SetExchangeSendConnectorsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeSendConnectorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload for the send connectors upload; userState is passed on as null.
        /// </summary>
        public void SetExchangeSendConnectorsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors) {
            this.SetExchangeSendConnectorsAsync(username, password, computerIdentifier, connectors, null);
        }
    }
}
