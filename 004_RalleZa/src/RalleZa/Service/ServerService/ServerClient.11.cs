/*
 * Exposes one group of the service's "Set" operations as client calls, each forwarding a username,
 * password, computer identifier and one payload object to the service channel. Each operation can
 * come in up to three forms: a blocking call, a Begin/End pair on the channel, and an event-based
 * Async method. In the Async form, the method packs its arguments into an object array and hands
 * it to ClientBase.InvokeAsync along with three cached delegates. The private OnBegin delegate
 * unpacks the array and calls Begin. The OnEnd delegate finishes the call with End. The completion
 * callback then raises the matching Completed event on the synchronization context the call
 * started from.
 */
using System;

namespace RalleZa.Service.ServerService
{
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer
    {
        /// <summary>
        /// Called by InvokeAsync with the array built in SetWSUSSynchronizationInfoAsync. The
        /// indices here must match that array's order, or a cast throws InvalidCastException before
        /// any message is sent.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSSynchronizationInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The payload sits at index 3, after the three identifying strings; every operation in
            // this class uses that same slot.
            RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo = ((RalleZa.Types.WSUSSynchronizationInfo)(inValues[3]));
            // The callback and asyncState come from InvokeAsync and are passed through unchanged,
            // so the base class can later find this operation and run the End delegate.
            return this.BeginSetWSUSSynchronizationInfo(username, password, computerIdentifier, synchronizationInfo, callback, asyncState);
        }

        /// <summary>
        /// Runs once the channel reports the call is done. End rethrows any fault or communication
        /// error from the service, and InvokeAsync then reports it as the Error of the completion
        /// arguments instead of letting it escape.
        /// </summary>
        private object[] OnEndSetWSUSSynchronizationInfo(System.IAsyncResult result)
        {
            this.EndSetWSUSSynchronizationInfo(result);
            // The operation returns nothing, so there are no results to hand back. The Completed
            // handler below reads only Error, Cancelled and UserState.
            return null;
        }

        /// <summary>
        /// InvokeAsync posts this through the synchronization context it captured. For example, an
        /// Async call started on a UI thread has its event raised back on that thread, so handlers
        /// may touch UI state directly.
        /// </summary>
        private void OnSetWSUSSynchronizationInfoCompleted(object state)
        {
            // With no subscriber, the finished call is simply dropped; a fault from the service
            // then goes unobserved.
            if ((this.SetWSUSSynchronizationInfoCompleted != null))
            {
                // The posted state is always the InvokeAsyncCompletedEventArgs that the base class
                // built from the End delegate's outcome.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results is not copied, because the End delegate returned null; a plain
                // AsyncCompletedEventArgs carries everything a void operation can report.
                this.SetWSUSSynchronizationInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState. Handlers of overlapping calls started this way cannot tell
        /// which call finished from e.UserState.
        /// </summary>
        public void SetWSUSSynchronizationInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo)
        {
            this.SetWSUSSynchronizationInfoAsync(username, password, computerIdentifier, synchronizationInfo, null);
        }

        /// <summary>
        /// Returns at once; the outcome arrives only through SetWSUSSynchronizationInfoCompleted.
        /// The userState comes back unchanged as e.UserState, e.g. passing 7 lets the handler check
        /// e.UserState == 7.
        /// </summary>
        public void SetWSUSSynchronizationInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo, object userState)
        {
            // Each delegate is created on first use and kept in a field, so later calls reuse the
            // same instances instead of allocating new ones.
            if ((this.onBeginSetWSUSSynchronizationInfoDelegate == null))
            {
                this.onBeginSetWSUSSynchronizationInfoDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSynchronizationInfo);
            }
            if ((this.onEndSetWSUSSynchronizationInfoDelegate == null))
            {
                this.onEndSetWSUSSynchronizationInfoDelegate = new EndOperationDelegate(this.OnEndSetWSUSSynchronizationInfo);
            }
            if ((this.onSetWSUSSynchronizationInfoCompletedDelegate == null))
            {
                this.onSetWSUSSynchronizationInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSynchronizationInfoCompleted);
            }
            // Order here fixes the indices OnBeginSetWSUSSynchronizationInfo reads: username 0,
            // password 1, computerIdentifier 2, payload 3. Reordering one side without the other
            // breaks the call.
            this.InvokeAsync(this.onBeginSetWSUSSynchronizationInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        synchronizationInfo}, this.onEndSetWSUSSynchronizationInfoDelegate, this.onSetWSUSSynchronizationInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call. It waits on the channel for the reply, and any fault or timeout is thrown
        /// directly to the caller.
        /// </summary>
        public void SetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems)
        {
            base.Channel.SetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems);
        }
        
        /// <summary>
        /// The first half of the Begin/End pair. It starts the send and returns an IAsyncResult
        /// that must later be passed to EndSetWSUSSynchronizationHistoryItems.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSynchronizationHistoryItems(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSSynchronizationHistoryItems(result);
        }

        /// <summary>
        /// Array unpacker for the history-items call. It relies on
        /// SetWSUSSynchronizationHistoryItemsAsync placing historyItems at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSSynchronizationHistoryItems(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSynchronizationHistoryItems historyItems = ((RalleZa.Types.WSUSSynchronizationHistoryItems)(inValues[3]));
            // Hands control to the public Begin method rather than the channel, so both the Async
            // path and direct Begin callers go through the same entry point.
            return this.BeginSetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems, callback, asyncState);
        }

        /// <summary>
        /// Ends the history-items call and returns null, since the service sends no result for this
        /// operation.
        /// </summary>
        private object[] OnEndSetWSUSSynchronizationHistoryItems(System.IAsyncResult result)
        {
            this.EndSetWSUSSynchronizationHistoryItems(result);
            return null;
        }

        /// <summary>
        /// Raised through the captured synchronization context once the history-items call has
        /// ended, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnSetWSUSSynchronizationHistoryItemsCompleted(object state)
        {
            if ((this.SetWSUSSynchronizationHistoryItemsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Callers must check e.Error before assuming the history items reached the
                // service; a failure does not throw here.
                this.SetWSUSSynchronizationHistoryItemsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload: same call as below, with userState set to null.
        /// </summary>
        public void SetWSUSSynchronizationHistoryItemsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems)
        {
            this.SetWSUSSynchronizationHistoryItemsAsync(username, password, computerIdentifier, historyItems, null);
        }

        /// <summary>
        /// The same lazy-delegate setup as the other Async methods, but with its own three fields.
        /// Every operation keeps separate begin, end and completion delegates.
        /// </summary>
        public void SetWSUSSynchronizationHistoryItemsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems, object userState)
        {
            if ((this.onBeginSetWSUSSynchronizationHistoryItemsDelegate == null))
            {
                this.onBeginSetWSUSSynchronizationHistoryItemsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSynchronizationHistoryItems);
            }
            if ((this.onEndSetWSUSSynchronizationHistoryItemsDelegate == null))
            {
                this.onEndSetWSUSSynchronizationHistoryItemsDelegate = new EndOperationDelegate(this.OnEndSetWSUSSynchronizationHistoryItems);
            }
            if ((this.onSetWSUSSynchronizationHistoryItemsCompletedDelegate == null))
            {
                this.onSetWSUSSynchronizationHistoryItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSynchronizationHistoryItemsCompleted);
            }
            // The four-element array is unpacked in OnBeginSetWSUSSynchronizationHistoryItems;
            // historyItems must stay last.
            this.InvokeAsync(this.onBeginSetWSUSSynchronizationHistoryItemsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        historyItems}, this.onEndSetWSUSSynchronizationHistoryItemsDelegate, this.onSetWSUSSynchronizationHistoryItemsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking forwarder for the history-item details call; faults propagate to the caller.
        /// </summary>
        public void SetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details)
        {
            base.Channel.SetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details);
        }

        /// <summary>
        /// Blocking forwarder for the synchronization-finished call, taking a
        /// WSUSSynchronizationFinishedArguments payload.
        /// </summary>
        public void SetWSUSSynchronizationFinished(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationFinishedArguments arguments)
        {
            base.Channel.SetWSUSSynchronizationFinished(username, password, computerIdentifier, arguments);
        }

        /// <summary>
        /// Starts the finished call asynchronously; the returned IAsyncResult must be passed to
        /// EndSetWSUSSynchronizationFinished.
        /// </summary>
        public System.IAsyncResult BeginSetWSUSSynchronizationFinished(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationFinishedArguments arguments, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSSynchronizationFinished(username, password, computerIdentifier, arguments, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the finished call started by the Begin method completes, and rethrows any
        /// error from it.
        /// </summary>
        public void EndSetWSUSSynchronizationFinished(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSSynchronizationFinished(result);
        }
        
        /// <summary>
        /// Starts the details call on the channel. The callback runs when the reply arrives, and
        /// asyncState is exposed on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginSetWSUSSynchronizationHistoryItemDetails; it
        /// surfaces any fault from that call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSynchronizationHistoryItemDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSSynchronizationHistoryItemDetails(result);
        }

        /// <summary>
        /// Rebuilds the typed arguments of the details call from the object array; index 3 must
        /// hold a WSUSSynchronizationHistoryItemDetails.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSSynchronizationHistoryItemDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSynchronizationHistoryItemDetails details = ((RalleZa.Types.WSUSSynchronizationHistoryItemDetails)(inValues[3]));
            return this.BeginSetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// Calls End so that errors are captured by InvokeAsync, then returns null because there is
        /// no return value.
        /// </summary>
        private object[] OnEndSetWSUSSynchronizationHistoryItemDetails(System.IAsyncResult result)
        {
            this.EndSetWSUSSynchronizationHistoryItemDetails(result);
            return null;
        }

        /// <summary>
        /// Delivers the details call's outcome to SetWSUSSynchronizationHistoryItemDetailsCompleted
        /// subscribers, if there are any.
        /// </summary>
        private void OnSetWSUSSynchronizationHistoryItemDetailsCompleted(object state)
        {
            if ((this.SetWSUSSynchronizationHistoryItemDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSynchronizationHistoryItemDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the details call with no user state attached.
        /// </summary>
        public void SetWSUSSynchronizationHistoryItemDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details)
        {
            this.SetWSUSSynchronizationHistoryItemDetailsAsync(username, password, computerIdentifier, details, null);
        }

        /// <summary>
        /// Event-based entry point for the details call. Completion, success or failure is reported
        /// only through the Completed event.
        /// </summary>
        public void SetWSUSSynchronizationHistoryItemDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details, object userState)
        {
            if ((this.onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate == null))
            {
                this.onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSynchronizationHistoryItemDetails);
            }
            if ((this.onEndSetWSUSSynchronizationHistoryItemDetailsDelegate == null))
            {
                this.onEndSetWSUSSynchronizationHistoryItemDetailsDelegate = new EndOperationDelegate(this.OnEndSetWSUSSynchronizationHistoryItemDetails);
            }
            if ((this.onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate == null))
            {
                this.onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSynchronizationHistoryItemDetailsCompleted);
            }
            // The argument order must match OnBeginSetWSUSSynchronizationHistoryItemDetails:
            // username, password, computerIdentifier, details.
            this.InvokeAsync(this.onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetWSUSSynchronizationHistoryItemDetailsDelegate, this.onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the computers payload and waits for the service to acknowledge it; exceptions
        /// reach the caller.
        /// </summary>
        public void SetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers)
        {
            base.Channel.SetWSUSComputers(username, password, computerIdentifier, computers);
        }
        
        /// <summary>
        /// Non-blocking start of the computers call; pair it with EndSetWSUSComputers on the same
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSComputers(username, password, computerIdentifier, computers, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSComputers(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSComputers(result);
        }

        /// <summary>
        /// Unpacks the array from SetWSUSComputersAsync. For example, the array {"u", "p", "id",
        /// computers} yields computers from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSComputers(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSComputers computers = ((RalleZa.Types.WSUSComputers)(inValues[3]));
            return this.BeginSetWSUSComputers(username, password, computerIdentifier, computers, callback, asyncState);
        }

        /// <summary>
        /// Ends the computers call. The null return means the completion arguments carry no
        /// Results.
        /// </summary>
        private object[] OnEndSetWSUSComputers(System.IAsyncResult result)
        {
            this.EndSetWSUSComputers(result);
            return null;
        }

        /// <summary>
        /// Maps the base completion data onto the SetWSUSComputersCompleted event, keeping the
        /// caller's userState.
        /// </summary>
        private void OnSetWSUSComputersCompleted(object state)
        {
            if ((this.SetWSUSComputersCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSComputersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null-state overload of SetWSUSComputersAsync.
        /// </summary>
        public void SetWSUSComputersAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers)
        {
            this.SetWSUSComputersAsync(username, password, computerIdentifier, computers, null);
        }

        /// <summary>
        /// Queues the computers call through InvokeAsync and returns without waiting.
        /// </summary>
        public void SetWSUSComputersAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers, object userState)
        {
            if ((this.onBeginSetWSUSComputersDelegate == null))
            {
                this.onBeginSetWSUSComputersDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSComputers);
            }
            if ((this.onEndSetWSUSComputersDelegate == null))
            {
                this.onEndSetWSUSComputersDelegate = new EndOperationDelegate(this.OnEndSetWSUSComputers);
            }
            if ((this.onSetWSUSComputersCompletedDelegate == null))
            {
                this.onSetWSUSComputersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSComputersCompleted);
            }
            this.InvokeAsync(this.onBeginSetWSUSComputersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        computers}, this.onEndSetWSUSComputersDelegate, this.onSetWSUSComputersCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking send of a search-computers result; the parameter named result is the payload,
        /// not a return value.
        /// </summary>
        public void SetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result)
        {
            base.Channel.SetWSUSSearchComputersResult(username, password, computerIdentifier, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSSearchComputersResult(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSearchComputersResult(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSSearchComputersResult(result);
        }

        /// <summary>
        /// The local named result is the payload read from index 3, not the outcome of the call.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSSearchComputersResult(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSearchComputersResult result = ((RalleZa.Types.WSUSSearchComputersResult)(inValues[3]));
            return this.BeginSetWSUSSearchComputersResult(username, password, computerIdentifier, result, callback, asyncState);
        }

        /// <summary>
        /// Here result is the IAsyncResult of the pending call, distinct from the payload of the
        /// same name in the other methods.
        /// </summary>
        private object[] OnEndSetWSUSSearchComputersResult(System.IAsyncResult result)
        {
            this.EndSetWSUSSearchComputersResult(result);
            return null;
        }

        /// <summary>
        /// Posts the search-computers-result outcome to its Completed event; nothing happens if no
        /// one subscribed.
        /// </summary>
        private void OnSetWSUSSearchComputersResultCompleted(object state)
        {
            if ((this.SetWSUSSearchComputersResultCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSearchComputersResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that fixes userState to null.
        /// </summary>
        public void SetWSUSSearchComputersResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result)
        {
            this.SetWSUSSearchComputersResultAsync(username, password, computerIdentifier, result, null);
        }

        /// <summary>
        /// Builds the delegate set for this operation on first use, then dispatches through
        /// InvokeAsync.
        /// </summary>
        public void SetWSUSSearchComputersResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result, object userState)
        {
            if ((this.onBeginSetWSUSSearchComputersResultDelegate == null))
            {
                this.onBeginSetWSUSSearchComputersResultDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSearchComputersResult);
            }
            if ((this.onEndSetWSUSSearchComputersResultDelegate == null))
            {
                this.onEndSetWSUSSearchComputersResultDelegate = new EndOperationDelegate(this.OnEndSetWSUSSearchComputersResult);
            }
            if ((this.onSetWSUSSearchComputersResultCompletedDelegate == null))
            {
                this.onSetWSUSSearchComputersResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSearchComputersResultCompleted);
            }
            // The payload must stay at the last position for OnBeginSetWSUSSearchComputersResult
            // to cast it correctly.
            this.InvokeAsync(this.onBeginSetWSUSSearchComputersResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        result}, this.onEndSetWSUSSearchComputersResultDelegate, this.onSetWSUSSearchComputersResultCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking send of computer details for the given computer identifier.
        /// </summary>
        public void SetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details)
        {
            base.Channel.SetWSUSComputerDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSComputerDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSComputerDetails(result);
        }

        /// <summary>
        /// Unpacks the computer-details arguments; a wrong element type at any index throws before
        /// the channel is used.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSComputerDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSComputerDetails details = ((RalleZa.Types.WSUSComputerDetails)(inValues[3]));
            return this.BeginSetWSUSComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// Completes the computer-details call, so a service fault is recorded as the event's
        /// Error.
        /// </summary>
        private object[] OnEndSetWSUSComputerDetails(System.IAsyncResult result)
        {
            this.EndSetWSUSComputerDetails(result);
            return null;
        }

        /// <summary>
        /// Raises SetWSUSComputerDetailsCompleted on the captured context with the error,
        /// cancellation flag and user state.
        /// </summary>
        private void OnSetWSUSComputerDetailsCompleted(object state)
        {
            if ((this.SetWSUSComputerDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSComputerDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetWSUSComputerDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details)
        {
            this.SetWSUSComputerDetailsAsync(username, password, computerIdentifier, details, null);
        }

        /// <summary>
        /// Event-based computer-details call; a second call with the same userState is not rejected
        /// here, so handlers cannot tell the two apart by state.
        /// </summary>
        public void SetWSUSComputerDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details, object userState)
        {
            if ((this.onBeginSetWSUSComputerDetailsDelegate == null))
            {
                this.onBeginSetWSUSComputerDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSComputerDetails);
            }
            if ((this.onEndSetWSUSComputerDetailsDelegate == null))
            {
                this.onEndSetWSUSComputerDetailsDelegate = new EndOperationDelegate(this.OnEndSetWSUSComputerDetails);
            }
            if ((this.onSetWSUSComputerDetailsCompletedDelegate == null))
            {
                this.onSetWSUSComputerDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSComputerDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetWSUSComputerDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetWSUSComputerDetailsDelegate, this.onSetWSUSComputerDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking send of the updates payload through the channel.
        /// </summary>
        public void SetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates)
        {
            base.Channel.SetWSUSUpdates(username, password, computerIdentifier, updates);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSUpdates(username, password, computerIdentifier, updates, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSUpdates(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSUpdates(result);
        }

        /// <summary>
        /// Reads the updates payload from index 3 of the array built in SetWSUSUpdatesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSUpdates(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSUpdates updates = ((RalleZa.Types.WSUSUpdates)(inValues[3]));
            return this.BeginSetWSUSUpdates(username, password, computerIdentifier, updates, callback, asyncState);
        }

        private object[] OnEndSetWSUSUpdates(System.IAsyncResult result)
        {
            this.EndSetWSUSUpdates(result);
            return null;
        }

        /// <summary>
        /// Completion path for the updates call: runs via the synchronization context and only if
        /// handlers are attached.
        /// </summary>
        private void OnSetWSUSUpdatesCompleted(object state)
        {
            if ((this.SetWSUSUpdatesCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetWSUSUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates)
        {
            this.SetWSUSUpdatesAsync(username, password, computerIdentifier, updates, null);
        }

        /// <summary>
        /// Starts the updates call without blocking; results come only through
        /// SetWSUSUpdatesCompleted.
        /// </summary>
        public void SetWSUSUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates, object userState)
        {
            if ((this.onBeginSetWSUSUpdatesDelegate == null))
            {
                this.onBeginSetWSUSUpdatesDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSUpdates);
            }
            if ((this.onEndSetWSUSUpdatesDelegate == null))
            {
                this.onEndSetWSUSUpdatesDelegate = new EndOperationDelegate(this.OnEndSetWSUSUpdates);
            }
            if ((this.onSetWSUSUpdatesCompletedDelegate == null))
            {
                this.onSetWSUSUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSUpdatesCompleted);
            }
            this.InvokeAsync(this.onBeginSetWSUSUpdatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        updates}, this.onEndSetWSUSUpdatesDelegate, this.onSetWSUSUpdatesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking send of a search-updates result payload.
        /// </summary>
        public void SetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result)
        {
            base.Channel.SetWSUSSearchUpdatesResult(username, password, computerIdentifier, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSSearchUpdatesResult(username, password, computerIdentifier, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSearchUpdatesResult(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSSearchUpdatesResult(result);
        }

        /// <summary>
        /// As with the search-computers variant, result here is the incoming payload at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSSearchUpdatesResult(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSearchUpdatesResult result = ((RalleZa.Types.WSUSSearchUpdatesResult)(inValues[3]));
            return this.BeginSetWSUSSearchUpdatesResult(username, password, computerIdentifier, result, callback, asyncState);
        }

        /// <summary>
        /// Finishes the search-updates-result call; the null return reflects the operation's lack
        /// of output.
        /// </summary>
        private object[] OnEndSetWSUSSearchUpdatesResult(System.IAsyncResult result)
        {
            this.EndSetWSUSSearchUpdatesResult(result);
            return null;
        }

        /// <summary>
        /// Forwards the search-updates-result outcome to subscribers, dropping it when none exist.
        /// </summary>
        private void OnSetWSUSSearchUpdatesResultCompleted(object state)
        {
            if ((this.SetWSUSSearchUpdatesResultCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSearchUpdatesResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetWSUSSearchUpdatesResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result)
        {
            this.SetWSUSSearchUpdatesResultAsync(username, password, computerIdentifier, result, null);
        }

        /// <summary>
        /// Caches the three delegates for this operation, then starts it through InvokeAsync with
        /// the given userState.
        /// </summary>
        public void SetWSUSSearchUpdatesResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result, object userState)
        {
            if ((this.onBeginSetWSUSSearchUpdatesResultDelegate == null))
            {
                this.onBeginSetWSUSSearchUpdatesResultDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSSearchUpdatesResult);
            }
            if ((this.onEndSetWSUSSearchUpdatesResultDelegate == null))
            {
                this.onEndSetWSUSSearchUpdatesResultDelegate = new EndOperationDelegate(this.OnEndSetWSUSSearchUpdatesResult);
            }
            if ((this.onSetWSUSSearchUpdatesResultCompletedDelegate == null))
            {
                this.onSetWSUSSearchUpdatesResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSearchUpdatesResultCompleted);
            }
            this.InvokeAsync(this.onBeginSetWSUSSearchUpdatesResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        result}, this.onEndSetWSUSSearchUpdatesResultDelegate, this.onSetWSUSSearchUpdatesResultCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking send of update details; errors from the service are thrown here.
        /// </summary>
        public void SetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details)
        {
            base.Channel.SetWSUSUpdateDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetWSUSUpdateDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSUpdateDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetWSUSUpdateDetails(result);
        }

        /// <summary>
        /// Casts the four array entries back to their typed forms for BeginSetWSUSUpdateDetails.
        /// </summary>
        private System.IAsyncResult OnBeginSetWSUSUpdateDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSUpdateDetails details = ((RalleZa.Types.WSUSUpdateDetails)(inValues[3]));
            return this.BeginSetWSUSUpdateDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        private object[] OnEndSetWSUSUpdateDetails(System.IAsyncResult result)
        {
            this.EndSetWSUSUpdateDetails(result);
            return null;
        }

        /// <summary>
        /// Reports completion of the update-details call as AsyncCompletedEventArgs on the original
        /// context.
        /// </summary>
        private void OnSetWSUSUpdateDetailsCompleted(object state)
        {
            if ((this.SetWSUSUpdateDetailsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSUpdateDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetWSUSUpdateDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details)
        {
            this.SetWSUSUpdateDetailsAsync(username, password, computerIdentifier, details, null);
        }

        /// <summary>
        /// Event-based update-details call; the four arguments are packed in the order
        /// OnBeginSetWSUSUpdateDetails expects.
        /// </summary>
        public void SetWSUSUpdateDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details, object userState)
        {
            if ((this.onBeginSetWSUSUpdateDetailsDelegate == null))
            {
                this.onBeginSetWSUSUpdateDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetWSUSUpdateDetails);
            }
            if ((this.onEndSetWSUSUpdateDetailsDelegate == null))
            {
                this.onEndSetWSUSUpdateDetailsDelegate = new EndOperationDelegate(this.OnEndSetWSUSUpdateDetails);
            }
            if ((this.onSetWSUSUpdateDetailsCompletedDelegate == null))
            {
                this.onSetWSUSUpdateDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSUpdateDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetWSUSUpdateDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetWSUSUpdateDetailsDelegate, this.onSetWSUSUpdateDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking forwarder for the computer-groups call, sending groups with the same three
        /// identifying strings as every other operation here.
        /// </summary>
        public void SetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups)
        {
            base.Channel.SetWSUSComputerGroups(username, password, computerIdentifier, groups);
        }
    }
}
