/*
 * Client-side service proxy operations that send a username, password, computer identifier and
 * either an exchange queue set or an exchange database set to the remote IServer contract. Each
 * call has a blocking or Begin/End form that forwards straight to the channel, and an event-based
 * Async form built on ClientBase.InvokeAsync. The Async path packs the arguments into an object
 * array, and an OnBegin helper unpacks them by position and calls Begin. An OnEnd helper calls
 * End, and a completion callback raises the matching Completed event with the error, cancellation
 * flag and user state. Begin and End must be paired on the same IAsyncResult.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeActiveQueues(username, password, computerIdentifier, queues, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeActiveQueues(System.IAsyncResult result) {
            base.Channel.EndSetExchangeActiveQueues(result);
        }

        /// <summary>
        /// Indices 0 to 3 must match the order SetExchangeActiveQueuesAsync packs its array in.
        /// Swapping two strings would silently send wrong values. A wrong type at index 3 would
        /// throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeActiveQueues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeQueues queues = ((RalleZa.Types.ExchangeQueues)(inValues[3]));
            return this.BeginSetExchangeActiveQueues(username, password, computerIdentifier, queues, callback, asyncState);
        }

        /// <summary>
        /// The operation returns nothing, so there are no result values to hand back to
        /// InvokeAsync.
        /// </summary>
        private object[] OnEndSetExchangeActiveQueues(System.IAsyncResult result) {
            this.EndSetExchangeActiveQueues(result);
            return null;
        }

        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts, and state is its
        /// InvokeAsyncCompletedEventArgs. Without subscribers, nothing is cast or raised, and any
        /// error is then not surfaced.
        /// </summary>
        private void OnSetExchangeActiveQueuesCompleted(object state) {
            if ((this.SetExchangeActiveQueuesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough because the operation has no results.
                // Only the error, cancellation flag and caller state are forwarded.
                this.SetExchangeActiveQueuesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeActiveQueuesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues) {
            // With a null user state, handlers cannot tell overlapping calls apart by UserState.
            this.SetExchangeActiveQueuesAsync(username, password, computerIdentifier, queues, null);
        }

        public void SetExchangeActiveQueuesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, object userState) {
            // The three delegates are created on first use and then reused for every later call on
            // this client.
            if ((this.onBeginSetExchangeActiveQueuesDelegate == null)) {
                this.onBeginSetExchangeActiveQueuesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeActiveQueues);
            }
            if ((this.onEndSetExchangeActiveQueuesDelegate == null)) {
                this.onEndSetExchangeActiveQueuesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeActiveQueues);
            }
            if ((this.onSetExchangeActiveQueuesCompletedDelegate == null)) {
                this.onSetExchangeActiveQueuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeActiveQueuesCompleted);
            }
            // Array order here fixes the indices OnBeginSetExchangeActiveQueues reads.
            base.InvokeAsync(this.onBeginSetExchangeActiveQueuesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        queues}, this.onEndSetExchangeActiveQueuesDelegate, this.onSetExchangeActiveQueuesCompletedDelegate, userState);
        }

        public void SetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases) {
            // Blocking call that waits for the server's reply, and exceptions from the channel
            // propagate to the caller.
            base.Channel.SetExchangeDatabases(username, password, computerIdentifier, databases);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeDatabases(System.IAsyncResult result) {
            base.Channel.EndSetExchangeDatabases(result);
        }

        /// <summary>
        /// Reads index 3 as ExchangeDatabases, so the packed array must keep that position and
        /// type.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeDatabases(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeDatabases databases = ((RalleZa.Types.ExchangeDatabases)(inValues[3]));
            return this.BeginSetExchangeDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }

        private object[] OnEndSetExchangeDatabases(System.IAsyncResult result) {
            this.EndSetExchangeDatabases(result);
            return null;
        }

        /// <summary>
        /// Mirrors the queue completion handler and raises SetExchangeDatabasesCompleted only when
        /// it has subscribers.
        /// </summary>
        private void OnSetExchangeDatabasesCompleted(object state) {
            if ((this.SetExchangeDatabasesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeDatabasesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases) {
            // Passes a null user state into the full overload.
            this.SetExchangeDatabasesAsync(username, password, computerIdentifier, databases, null);
        }
    }
}
