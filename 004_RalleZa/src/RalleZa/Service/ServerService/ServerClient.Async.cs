/*
 * Calls IServer service operations through a WCF ClientBase<IServer> proxy, offering them as
 * blocking calls on Channel, as Begin/End pairs and as event-based XxxAsync methods. The
 * event-based path puts the arguments into an object array and hands it to InvokeAsync with three
 * cached delegates. The OnBegin delegate unpacks the array by position and calls Begin. The OnEnd
 * delegate calls End and wraps any result in an array. The completed callback turns InvokeAsync's
 * event data into the operation's Completed event. Group policy lookups return a
 * GroupPolicyAgentResponse through that array, while Set operations report only error,
 * cancellation and user state.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient
    {
        /// <summary>
        /// End delegate for the event-based group policy lookup by identifier. InvokeAsync calls it
        /// once the Begin call signals completion. It turns the typed reply into the generic object
        /// array that InvokeAsync carries to the completed callback.
        /// </summary>
        private object[] OnEndGetGroupPolicyBytesByIdentifier(System.IAsyncResult result)
        {
            // Exceptions from the remote call or from faults surface here when End is called.
            // InvokeAsync catches them and reports them as the Error of the completion event
            // rather than letting them escape.
            RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse retVal = this.EndGetGroupPolicyBytesByIdentifier(result);
            // The reply goes at index 0 of a one-element array. The completed event args built in
            // OnGetGroupPolicyBytesByIdentifierCompleted receive this same array as e.Results, so
            // the position must stay in step with how that args type reads it.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Completion callback that InvokeAsync posts through the SendOrPostCallback created in
        /// GetGroupPolicyBytesByIdentifierAsync. The state object is the
        /// InvokeAsyncCompletedEventArgs holding results, error, cancellation flag and the caller's
        /// user state.
        /// </summary>
        private void OnGetGroupPolicyBytesByIdentifierCompleted(object state)
        {
            // With no subscriber the outcome is dropped, including any error, so callers who need
            // the reply or failure must attach a handler before starting the call.
            if ((this.GetGroupPolicyBytesByIdentifierCompleted != null))
            {
                // The cast relies on InvokeAsync always passing its own completed-event args as
                // the state, which holds for callbacks registered through InvokeAsync.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Repackages the generic results into the operation-specific args type, passing
                // the untouched results array and forwarding Error, Cancelled and UserState. The
                // client itself is the event sender.
                this.GetGroupPolicyBytesByIdentifierCompleted(this, new GetGroupPolicyBytesByIdentifierCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetGroupPolicyBytesByIdentifierAsync(string username, string password, string computerIdentifier, string serialNumber)
        {
            // Convenience overload: starts the same call with a null user state, so completion
            // handlers cannot tell overlapping calls apart by their UserState.
            this.GetGroupPolicyBytesByIdentifierAsync(username, password, computerIdentifier, serialNumber, null);
        }

        /// <remarks/>
        public void GetGroupPolicyBytesByIdentifierAsync(string username, string password, string computerIdentifier, string serialNumber, object userState)
        {
            // Each of the three delegates is created on first use and kept in a field, so later
            // calls on the same client reuse the same delegate instances instead of allocating new
            // ones.
            if ((this.onBeginGetGroupPolicyBytesByIdentifierDelegate == null))
            {
                this.onBeginGetGroupPolicyBytesByIdentifierDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyBytesByIdentifier);
            }
            if ((this.onEndGetGroupPolicyBytesByIdentifierDelegate == null))
            {
                this.onEndGetGroupPolicyBytesByIdentifierDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyBytesByIdentifier);
            }
            if ((this.onGetGroupPolicyBytesByIdentifierCompletedDelegate == null))
            {
                this.onGetGroupPolicyBytesByIdentifierCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyBytesByIdentifierCompleted);
            }
            // Argument order in this array is the contract with
            // OnBeginGetGroupPolicyBytesByIdentifier, which reads username, password,
            // computerIdentifier and serialNumber back by index 0 to 3. InvokeAsync returns at
            // once and the outcome arrives later through the Completed event.
            this.InvokeAsync(this.onBeginGetGroupPolicyBytesByIdentifierDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        serialNumber}, this.onEndGetGroupPolicyBytesByIdentifierDelegate, this.onGetGroupPolicyBytesByIdentifierCompletedDelegate, userState);
        }

        /// <remarks/>
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber)
        {
            // Blocking call: the thread waits until the channel returns the reply or throws,
            // unlike the Async overloads that report through events.
            return this.Channel.GetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber, System.AsyncCallback callback, object asyncState)
        {
            // Starts the group-name lookup on the channel without blocking. The callback and
            // asyncState pass through unchanged, and the returned IAsyncResult must later be given
            // to EndGetGroupPolicyBytesByGroupName.
            return this.Channel.BeginGetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse EndGetGroupPolicyBytesByGroupName(System.IAsyncResult result)
        {
            // Finishes a call started by BeginGetGroupPolicyBytesByGroupName, blocking until it
            // completes if it has not yet done so. Errors from the remote call are thrown here.
            return this.Channel.EndGetGroupPolicyBytesByGroupName(result);
        }

        /// <summary>
        /// Begin delegate for the event-based group-name lookup. InvokeAsync passes the object
        /// array built in GetGroupPolicyBytesByGroupNameAsync as inValues, together with its own
        /// callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyBytesByGroupName(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Indexes 0 to 3 must match the order in GetGroupPolicyBytesByGroupNameAsync. A
            // reordered array would silently swap strings of the same type, for example groupName
            // and serialNumber, because the casts would still succeed.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string groupName = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            // The IAsyncResult returned here is what InvokeAsync later passes to
            // OnEndGetGroupPolicyBytesByGroupName.
            return this.BeginGetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// End delegate for the group-name lookup. It completes the channel call and wraps the
        /// typed reply for InvokeAsync.
        /// </summary>
        private object[] OnEndGetGroupPolicyBytesByGroupName(System.IAsyncResult result)
        {
            // Any fault or communication failure is thrown here and reported by InvokeAsync as the
            // Error of the completion event, in which case no results array is produced.
            RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse retVal = this.EndGetGroupPolicyBytesByGroupName(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs when InvokeAsync posts the group-name lookup's completion. It converts the generic
        /// completion data into GetGroupPolicyBytesByGroupNameCompletedEventArgs.
        /// </summary>
        private void OnGetGroupPolicyBytesByGroupNameCompleted(object state)
        {
            // No handler attached means the result and any error of this call are discarded.
            if ((this.GetGroupPolicyBytesByGroupNameCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results holds the one-element array from OnEndGetGroupPolicyBytesByGroupName,
                // with the response at index 0.
                this.GetGroupPolicyBytesByGroupNameCompleted(this, new GetGroupPolicyBytesByGroupNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetGroupPolicyBytesByGroupNameAsync(string username, string password, string groupName, string serialNumber)
        {
            // Delegates to the overload that takes a user state, passing null.
            this.GetGroupPolicyBytesByGroupNameAsync(username, password, groupName, serialNumber, null);
        }

        /// <remarks/>
        public void GetGroupPolicyBytesByGroupNameAsync(string username, string password, string groupName, string serialNumber, object userState)
        {
            // Lazy creation of the begin, end and completed delegates. Each is built once per
            // client instance and reused by every later group-name lookup.
            if ((this.onBeginGetGroupPolicyBytesByGroupNameDelegate == null))
            {
                this.onBeginGetGroupPolicyBytesByGroupNameDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyBytesByGroupName);
            }
            if ((this.onEndGetGroupPolicyBytesByGroupNameDelegate == null))
            {
                this.onEndGetGroupPolicyBytesByGroupNameDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyBytesByGroupName);
            }
            if ((this.onGetGroupPolicyBytesByGroupNameCompletedDelegate == null))
            {
                this.onGetGroupPolicyBytesByGroupNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyBytesByGroupNameCompleted);
            }
            // Hands the packed arguments and the three delegates to InvokeAsync. The array order
            // here is read back by position in OnBeginGetGroupPolicyBytesByGroupName, and
            // userState comes back unchanged as the UserState of the completion event.
            this.InvokeAsync(this.onBeginGetGroupPolicyBytesByGroupNameDelegate, new object[] {
                        username,
                        password,
                        groupName,
                        serialNumber}, this.onEndGetGroupPolicyBytesByGroupNameDelegate, this.onGetGroupPolicyBytesByGroupNameCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses)
        {
            // Blocking send of ping results. There is no return value, so success is signalled
            // only by returning without an exception.
            this.Channel.SetPingResponses(username, password, computerIdentifier, responses);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start of the ping-results upload. The returned IAsyncResult must be
            // passed to EndSetPingResponses to complete it and observe errors.
            return this.Channel.BeginSetPingResponses(username, password, computerIdentifier, responses, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingResponses(System.IAsyncResult result)
        {
            // Has no result to return, but is still needed to complete the call and to rethrow any
            // failure from the service.
            this.Channel.EndSetPingResponses(result);
        }

        /// <summary>
        /// Begin delegate for the event-based ping-results upload, unpacking the four values placed
        /// in the array by SetPingResponsesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingResponses(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The fourth element is cast to PingResponseResults. A null entry passes the cast and
            // is sent as is, while an object of another type throws InvalidCastException inside
            // InvokeAsync.
            RalleZa.Types.PingResponseResults responses = ((RalleZa.Types.PingResponseResults)(inValues[3]));
            return this.BeginSetPingResponses(username, password, computerIdentifier, responses, callback, asyncState);
        }

        /// <summary>
        /// End delegate for a void operation. It exists so InvokeAsync can complete the call and
        /// capture any exception.
        /// </summary>
        private object[] OnEndSetPingResponses(System.IAsyncResult result)
        {
            this.EndSetPingResponses(result);
            // Null stands for the absent results array. OnSetPingResponsesCompleted never reads
            // results.
            return null;
        }

        /// <summary>
        /// Completion callback for the ping-results upload, raising SetPingResponsesCompleted if
        /// anyone is subscribed.
        /// </summary>
        private void OnSetPingResponsesCompleted(object state)
        {
            if ((this.SetPingResponsesCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Plain AsyncCompletedEventArgs is enough because the operation returns nothing.
                // Handlers should check Error and Cancelled to learn whether the upload succeeded.
                this.SetPingResponsesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetPingResponsesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses)
        {
            // Starts the upload with a null user state.
            this.SetPingResponsesAsync(username, password, computerIdentifier, responses, null);
        }

        /// <remarks/>
        public void SetPingResponsesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses, object userState)
        {
            // Same lazy one-time creation of the three delegates as the other Async methods, kept
            // in fields specific to this operation.
            if ((this.onBeginSetPingResponsesDelegate == null))
            {
                this.onBeginSetPingResponsesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPingResponses);
            }
            if ((this.onEndSetPingResponsesDelegate == null))
            {
                this.onEndSetPingResponsesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPingResponses);
            }
            if ((this.onSetPingResponsesCompletedDelegate == null))
            {
                this.onSetPingResponsesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPingResponsesCompleted);
            }
            // Positional packing read back by OnBeginSetPingResponses: strings at indexes 0 to 2,
            // PingResponseResults at index 3.
            this.InvokeAsync(this.onBeginSetPingResponsesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        responses}, this.onEndSetPingResponsesDelegate, this.onSetPingResponsesCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history)
        {
            // Blocking upload of ping response history that returns once the service call finishes
            // or throws.
            this.Channel.SetPingResponseHistory(username, password, computerIdentifier, history);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history, System.AsyncCallback callback, object asyncState)
        {
            // Starts the history upload asynchronously. The callback and asyncState are handed
            // straight to the channel.
            return this.Channel.BeginSetPingResponseHistory(username, password, computerIdentifier, history, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingResponseHistory(System.IAsyncResult result)
        {
            // Completes a BeginSetPingResponseHistory call and rethrows any failure it produced.
            this.Channel.EndSetPingResponseHistory(result);
        }

        /// <summary>
        /// Begin delegate for the event-based history upload. It reads arguments by position from
        /// the array built in SetPingResponseHistoryAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingResponseHistory(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 must hold a PingResponseResultHistory, or the cast throws inside InvokeAsync
            // and the failure is reported through the completion event.
            RalleZa.Types.PingResponseResultHistory history = ((RalleZa.Types.PingResponseResultHistory)(inValues[3]));
            return this.BeginSetPingResponseHistory(username, password, computerIdentifier, history, callback, asyncState);
        }

        /// <summary>
        /// Completes the void history call for InvokeAsync.
        /// </summary>
        private object[] OnEndSetPingResponseHistory(System.IAsyncResult result)
        {
            this.EndSetPingResponseHistory(result);
            // Nothing to return, so the results array is null.
            return null;
        }

        /// <summary>
        /// Raises SetPingResponseHistoryCompleted from the InvokeAsyncCompletedEventArgs delivered
        /// as state, skipping it when there is no subscriber.
        /// </summary>
        private void OnSetPingResponseHistoryCompleted(object state)
        {
            if ((this.SetPingResponseHistoryCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Only error, cancellation and user state are forwarded, because the operation has
                // no result.
                this.SetPingResponseHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetPingResponseHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history)
        {
            // Null user state overload of the history upload.
            this.SetPingResponseHistoryAsync(username, password, computerIdentifier, history, null);
        }

        /// <remarks/>
        public void SetPingResponseHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history, object userState)
        {
            // Delegates are built on first use and cached per client instance.
            if ((this.onBeginSetPingResponseHistoryDelegate == null))
            {
                this.onBeginSetPingResponseHistoryDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPingResponseHistory);
            }
            if ((this.onEndSetPingResponseHistoryDelegate == null))
            {
                this.onEndSetPingResponseHistoryDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPingResponseHistory);
            }
            if ((this.onSetPingResponseHistoryCompletedDelegate == null))
            {
                this.onSetPingResponseHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPingResponseHistoryCompleted);
            }
            // The argument order must match OnBeginSetPingResponseHistory. userState returns as
            // UserState in the completion event.
            this.InvokeAsync(this.onBeginSetPingResponseHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetPingResponseHistoryDelegate, this.onSetPingResponseHistoryCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates)
        {
            // Blocking upload of SSL certificate data for the given computer identifier.
            this.Channel.SetSSLCertificates(username, password, computerIdentifier, certificates);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous start of the certificate upload. The IAsyncResult must go to
            // EndSetSSLCertificates.
            return this.Channel.BeginSetSSLCertificates(username, password, computerIdentifier, certificates, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSSLCertificates(System.IAsyncResult result)
        {
            // Finishes the certificate upload. Exceptions from the service surface here.
            this.Channel.EndSetSSLCertificates(result);
        }

        /// <summary>
        /// Begin delegate for the event-based certificate upload, mapping array positions 0 to 3
        /// back to typed arguments.
        /// </summary>
        private System.IAsyncResult OnBeginSetSSLCertificates(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Cast to SSLCertificates. The object placed at index 3 by SetSSLCertificatesAsync is
            // passed through without conversion.
            RalleZa.Types.SSLCertificates certificates = ((RalleZa.Types.SSLCertificates)(inValues[3]));
            return this.BeginSetSSLCertificates(username, password, computerIdentifier, certificates, callback, asyncState);
        }

        /// <summary>
        /// Void End delegate. Completing the call here lets InvokeAsync capture errors.
        /// </summary>
        private object[] OnEndSetSSLCertificates(System.IAsyncResult result)
        {
            this.EndSetSSLCertificates(result);
            return null;
        }

        /// <summary>
        /// Completion callback for the certificate upload.
        /// </summary>
        private void OnSetSSLCertificatesCompleted(object state)
        {
            if ((this.SetSSLCertificatesCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive only status information, because the call returns no data.
                this.SetSSLCertificatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetSSLCertificatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates)
        {
            // Starts the upload with a null user state.
            this.SetSSLCertificatesAsync(username, password, computerIdentifier, certificates, null);
        }

        /// <remarks/>
        public void SetSSLCertificatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates, object userState)
        {
            // One-time creation of this operation's begin, end and completed delegates.
            if ((this.onBeginSetSSLCertificatesDelegate == null))
            {
                this.onBeginSetSSLCertificatesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSSLCertificates);
            }
            if ((this.onEndSetSSLCertificatesDelegate == null))
            {
                this.onEndSetSSLCertificatesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSSLCertificates);
            }
            if ((this.onSetSSLCertificatesCompletedDelegate == null))
            {
                this.onSetSSLCertificatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSSLCertificatesCompleted);
            }
            // The four values are packed in the order OnBeginSetSSLCertificates reads them.
            this.InvokeAsync(this.onBeginSetSSLCertificatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        certificates}, this.onEndSetSSLCertificatesDelegate, this.onSetSSLCertificatesCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts)
        {
            // Blocking upload of the host list for the given computer identifier.
            this.Channel.SetXenServerHosts(username, password, computerIdentifier, hosts);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts, System.AsyncCallback callback, object asyncState)
        {
            // Starts the host-list upload without blocking. Pair it with EndSetXenServerHosts.
            return this.Channel.BeginSetXenServerHosts(username, password, computerIdentifier, hosts, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerHosts(System.IAsyncResult result)
        {
            // Completes the host-list upload and rethrows any failure.
            this.Channel.EndSetXenServerHosts(result);
        }

        /// <summary>
        /// Begin delegate for the event-based host-list upload.
        /// </summary>
        private System.IAsyncResult OnBeginSetXenServerHosts(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 is cast to XenServerHosts, and a mismatched type throws InvalidCastException
            // that InvokeAsync reports as the call's error.
            RalleZa.Types.XenServerHosts hosts = ((RalleZa.Types.XenServerHosts)(inValues[3]));
            return this.BeginSetXenServerHosts(username, password, computerIdentifier, hosts, callback, asyncState);
        }

        /// <summary>
        /// End delegate for the void host-list call.
        /// </summary>
        private object[] OnEndSetXenServerHosts(System.IAsyncResult result)
        {
            this.EndSetXenServerHosts(result);
            return null;
        }

        /// <summary>
        /// Raises SetXenServerHostsCompleted when a handler is attached.
        /// </summary>
        private void OnSetXenServerHostsCompleted(object state)
        {
            if ((this.SetXenServerHostsCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Error is null on success. Cancelled and UserState are copied from InvokeAsync's
                // args.
                this.SetXenServerHostsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetXenServerHostsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts)
        {
            // Null user state overload.
            this.SetXenServerHostsAsync(username, password, computerIdentifier, hosts, null);
        }

        /// <remarks/>
        public void SetXenServerHostsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts, object userState)
        {
            // Delegate fields are filled lazily and reused by later calls.
            if ((this.onBeginSetXenServerHostsDelegate == null))
            {
                this.onBeginSetXenServerHostsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetXenServerHosts);
            }
            if ((this.onEndSetXenServerHostsDelegate == null))
            {
                this.onEndSetXenServerHostsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetXenServerHosts);
            }
            if ((this.onSetXenServerHostsCompletedDelegate == null))
            {
                this.onSetXenServerHostsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerHostsCompleted);
            }
            // Arguments are ordered to match the indexes in OnBeginSetXenServerHosts.
            this.InvokeAsync(this.onBeginSetXenServerHostsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hosts}, this.onEndSetXenServerHostsDelegate, this.onSetXenServerHostsCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms)
        {
            // Blocking upload of the VM list for the given computer identifier.
            this.Channel.SetXenServerVMs(username, password, computerIdentifier, vms);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms, System.AsyncCallback callback, object asyncState)
        {
            // Asynchronous start of the VM-list upload.
            return this.Channel.BeginSetXenServerVMs(username, password, computerIdentifier, vms, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerVMs(System.IAsyncResult result)
        {
            // Ends the VM-list upload and surfaces any exception from it.
            this.Channel.EndSetXenServerVMs(result);
        }

        /// <summary>
        /// Begin delegate for the event-based VM-list upload.
        /// </summary>
        private System.IAsyncResult OnBeginSetXenServerVMs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Reads the XenServerVMs value from index 3.
            RalleZa.Types.XenServerVMs vms = ((RalleZa.Types.XenServerVMs)(inValues[3]));
            return this.BeginSetXenServerVMs(username, password, computerIdentifier, vms, callback, asyncState);
        }

        /// <summary>
        /// Void End delegate that completes the call for InvokeAsync.
        /// </summary>
        private object[] OnEndSetXenServerVMs(System.IAsyncResult result)
        {
            this.EndSetXenServerVMs(result);
            // No results, so null is returned.
            return null;
        }

        /// <summary>
        /// Completion callback for the VM-list upload.
        /// </summary>
        private void OnSetXenServerVMsCompleted(object state)
        {
            if ((this.SetXenServerVMsCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Forwards only status, because the operation returns nothing.
                this.SetXenServerVMsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetXenServerVMsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms)
        {
            // Starts the VM-list upload with a null user state.
            this.SetXenServerVMsAsync(username, password, computerIdentifier, vms, null);
        }

        /// <remarks/>
        public void SetXenServerVMsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms, object userState)
        {
            // Creates and caches the three delegates on first use.
            if ((this.onBeginSetXenServerVMsDelegate == null))
            {
                this.onBeginSetXenServerVMsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetXenServerVMs);
            }
            if ((this.onEndSetXenServerVMsDelegate == null))
            {
                this.onEndSetXenServerVMsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetXenServerVMs);
            }
            if ((this.onSetXenServerVMsCompletedDelegate == null))
            {
                this.onSetXenServerVMsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerVMsCompleted);
            }
            // The order must match OnBeginSetXenServerVMs, with vms at index 3.
            this.InvokeAsync(this.onBeginSetXenServerVMsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        vms}, this.onEndSetXenServerVMsDelegate, this.onSetXenServerVMsCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host)
        {
            // Blocking upload of details for one host.
            this.Channel.SetXenServerHostDetails(username, password, computerIdentifier, host);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host, System.AsyncCallback callback, object asyncState)
        {
            // Non-blocking start of the host-details upload.
            return this.Channel.BeginSetXenServerHostDetails(username, password, computerIdentifier, host, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerHostDetails(System.IAsyncResult result)
        {
            // Completes the host-details upload and rethrows errors.
            this.Channel.EndSetXenServerHostDetails(result);
        }

        /// <summary>
        /// Begin delegate that unpacks the host-details arguments by position.
        /// </summary>
        private System.IAsyncResult OnBeginSetXenServerHostDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 must be a XenServerHostDetails instance or null.
            RalleZa.Types.XenServerHostDetails host = ((RalleZa.Types.XenServerHostDetails)(inValues[3]));
            return this.BeginSetXenServerHostDetails(username, password, computerIdentifier, host, callback, asyncState);
        }

        /// <summary>
        /// Void End delegate for host details.
        /// </summary>
        private object[] OnEndSetXenServerHostDetails(System.IAsyncResult result)
        {
            this.EndSetXenServerHostDetails(result);
            return null;
        }

        /// <summary>
        /// Raises SetXenServerHostDetailsCompleted with status only.
        /// </summary>
        private void OnSetXenServerHostDetailsCompleted(object state)
        {
            if ((this.SetXenServerHostDetailsCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The client is the sender, and error and cancellation come straight from
                // InvokeAsync.
                this.SetXenServerHostDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetXenServerHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host)
        {
            // Null user state overload.
            this.SetXenServerHostDetailsAsync(username, password, computerIdentifier, host, null);
        }

        /// <remarks/>
        public void SetXenServerHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host, object userState)
        {
            // Lazy one-time delegate setup for this operation.
            if ((this.onBeginSetXenServerHostDetailsDelegate == null))
            {
                this.onBeginSetXenServerHostDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetXenServerHostDetails);
            }
            if ((this.onEndSetXenServerHostDetailsDelegate == null))
            {
                this.onEndSetXenServerHostDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetXenServerHostDetails);
            }
            if ((this.onSetXenServerHostDetailsCompletedDelegate == null))
            {
                this.onSetXenServerHostDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerHostDetailsCompleted);
            }
            // Array order here is what OnBeginSetXenServerHostDetails reads back.
            this.InvokeAsync(this.onBeginSetXenServerHostDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        host}, this.onEndSetXenServerHostDetailsDelegate, this.onSetXenServerHostDetailsCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm)
        {
            // Blocking upload of details for one VM.
            this.Channel.SetXenServerVMDetails(username, password, computerIdentifier, vm);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm, System.AsyncCallback callback, object asyncState)
        {
            // Starts the VM-details upload asynchronously.
            return this.Channel.BeginSetXenServerVMDetails(username, password, computerIdentifier, vm, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerVMDetails(System.IAsyncResult result)
        {
            // Ends the VM-details upload and rethrows any service failure.
            this.Channel.EndSetXenServerVMDetails(result);
        }

        /// <summary>
        /// Begin delegate for the event-based VM-details upload.
        /// </summary>
        private System.IAsyncResult OnBeginSetXenServerVMDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The value at index 3 is cast to XenServerVMDetails.
            RalleZa.Types.XenServerVMDetails vm = ((RalleZa.Types.XenServerVMDetails)(inValues[3]));
            return this.BeginSetXenServerVMDetails(username, password, computerIdentifier, vm, callback, asyncState);
        }

        /// <summary>
        /// Completes the void VM-details call.
        /// </summary>
        private object[] OnEndSetXenServerVMDetails(System.IAsyncResult result)
        {
            this.EndSetXenServerVMDetails(result);
            return null;
        }

        /// <summary>
        /// Completion callback for the VM-details upload, doing nothing if there are no
        /// subscribers.
        /// </summary>
        private void OnSetXenServerVMDetailsCompleted(object state)
        {
            if ((this.SetXenServerVMDetailsCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Status-only event args, because there is no result.
                this.SetXenServerVMDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetXenServerVMDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm)
        {
            // Starts with a null user state.
            this.SetXenServerVMDetailsAsync(username, password, computerIdentifier, vm, null);
        }

        /// <remarks/>
        public void SetXenServerVMDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm, object userState)
        {
            // Delegates are created once and cached in this operation's fields.
            if ((this.onBeginSetXenServerVMDetailsDelegate == null))
            {
                this.onBeginSetXenServerVMDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetXenServerVMDetails);
            }
            if ((this.onEndSetXenServerVMDetailsDelegate == null))
            {
                this.onEndSetXenServerVMDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetXenServerVMDetails);
            }
            if ((this.onSetXenServerVMDetailsCompletedDelegate == null))
            {
                this.onSetXenServerVMDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerVMDetailsCompleted);
            }
            // Positional packing matching OnBeginSetXenServerVMDetails.
            this.InvokeAsync(this.onBeginSetXenServerVMDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        vm}, this.onEndSetXenServerVMDetailsDelegate, this.onSetXenServerVMDetailsCompletedDelegate, userState);
        }

        /// <remarks/>
        public void SetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots)
        {
            // Blocking upload of VM snapshot data for the given computer identifier.
            this.Channel.SetXenServerVMSnapshots(username, password, computerIdentifier, snapshots);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots, System.AsyncCallback callback, object asyncState)
        {
            // Starts the snapshot upload. The returned IAsyncResult is required by
            // EndSetXenServerVMSnapshots.
            return this.Channel.BeginSetXenServerVMSnapshots(username, password, computerIdentifier, snapshots, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerVMSnapshots(System.IAsyncResult result)
        {
            // Completes the snapshot upload and rethrows any failure.
            this.Channel.EndSetXenServerVMSnapshots(result);
        }

        /// <summary>
        /// Begin delegate for the event-based snapshot upload.
        /// </summary>
        private System.IAsyncResult OnBeginSetXenServerVMSnapshots(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 holds the XenServerVMSnapshots value.
            RalleZa.Types.XenServerVMSnapshots snapshots = ((RalleZa.Types.XenServerVMSnapshots)(inValues[3]));
            return this.BeginSetXenServerVMSnapshots(username, password, computerIdentifier, snapshots, callback, asyncState);
        }

        /// <summary>
        /// Void End delegate for snapshots.
        /// </summary>
        private object[] OnEndSetXenServerVMSnapshots(System.IAsyncResult result)
        {
            this.EndSetXenServerVMSnapshots(result);
            // Null results, which OnSetXenServerVMSnapshotsCompleted ignores.
            return null;
        }

        /// <summary>
        /// Completion callback for the snapshot upload.
        /// </summary>
        private void OnSetXenServerVMSnapshotsCompleted(object state)
        {
            if ((this.SetXenServerVMSnapshotsCompleted != null))
            {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Reports error, cancellation and user state only.
                this.SetXenServerVMSnapshotsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void SetXenServerVMSnapshotsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots)
        {
            // Passes a null user state to the overload that accepts one, which starts the
            // event-based call.
            this.SetXenServerVMSnapshotsAsync(username, password, computerIdentifier, snapshots, null);
        }
    }
}
