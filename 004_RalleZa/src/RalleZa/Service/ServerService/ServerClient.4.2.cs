/*
 * Continues the client proxy for the IServer service contract, covering group policy and
 * ping-response operations. Each operation is exposed in three forms that all end in the same
 * channel call. The synchronous form blocks on base.Channel. The Begin/End pair follows the
 * IAsyncResult pattern. The event-based XxxAsync form hands an argument array to
 * ClientBase.InvokeAsync; ClientBase calls an OnBegin delegate that unpacks the array by index,
 * then an OnEnd delegate that packs the result into an object[], then posts an OnXxxCompleted
 * callback that raises the matching Completed event. The delegates for each operation are created
 * on first use and kept in instance fields, so later calls reuse them.
 */
namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// Runs as the posted completion step of SetGroupPolicyBytesAsync, through the
        /// SendOrPostCallback cached below. When no handler is attached to
        /// SetGroupPolicyBytesCompleted, the outcome is silently dropped.
        /// </summary>
        private void OnSetGroupPolicyBytesCompleted(object state) {
            if ((this.SetGroupPolicyBytesCompleted != null)) {
                // ClientBase passes its InvokeAsyncCompletedEventArgs as the callback state, so
                // this cast matches what InvokeAsync supplies; Results is the array returned by
                // the end delegate.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The whole Results array is handed to the typed event args together with Error,
                // Cancelled and UserState, so handlers should check Error before reading the
                // result.
                this.SetGroupPolicyBytesCompleted(this, new SetGroupPolicyBytesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that starts the call with a null user state, so handlers receive
        /// null in UserState and cannot tell overlapping calls apart by it.
        /// </summary>
        public void SetGroupPolicyBytesAsync(string username, string password, string groupName, byte[] groupPolicyBytes) {
            this.SetGroupPolicyBytesAsync(username, password, groupName, groupPolicyBytes, null);
        }

        /// <summary>
        /// Event-based entry point: it returns as soon as the call is queued and reports the
        /// outcome only through SetGroupPolicyBytesCompleted. The argument array order here must
        /// match the indexes the begin delegate reads back.
        /// </summary>
        public void SetGroupPolicyBytesAsync(string username, string password, string groupName, byte[] groupPolicyBytes, object userState) {
            // Each of the three delegates is built only when its field is still null, so repeated
            // calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginSetGroupPolicyBytesDelegate == null)) {
                this.onBeginSetGroupPolicyBytesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetGroupPolicyBytes);
            }
            if ((this.onEndSetGroupPolicyBytesDelegate == null)) {
                this.onEndSetGroupPolicyBytesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetGroupPolicyBytes);
            }
            if ((this.onSetGroupPolicyBytesCompletedDelegate == null)) {
                // The completion callback is a SendOrPostCallback because ClientBase posts it
                // through the synchronization context captured when InvokeAsync is called, for
                // example the UI thread in a desktop client.
                this.onSetGroupPolicyBytesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetGroupPolicyBytesCompleted);
            }
            // The array positions are username 0, password 1, groupName 2, groupPolicyBytes 3;
            // swapping two entries would pass values to the wrong parameters without any
            // compile-time error.
            this.InvokeAsync(this.onBeginSetGroupPolicyBytesDelegate, new object[] {
                        username,
                        password,
                        groupName,
                        groupPolicyBytes}, this.onEndSetGroupPolicyBytesDelegate, this.onSetGroupPolicyBytesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that waits for the service reply and returns its bool unchanged; any
        /// communication or service fault surfaces as an exception from the channel.
        /// </summary>
        public bool DeleteGroupPolicy(string username, string password, string name) {
            return base.Channel.DeleteGroupPolicy(username, password, name);
        }

        /// <summary>
        /// Starts the call under the IAsyncResult pattern. The caller must later pass the returned
        /// IAsyncResult to EndDeleteGroupPolicy to obtain the result or the error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteGroupPolicy(string username, string password, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteGroupPolicy(username, password, name, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteGroupPolicy(System.IAsyncResult result) {
            return base.Channel.EndDeleteGroupPolicy(result);
        }

        /// <summary>
        /// Begin delegate used by InvokeAsync; it reads the array built in DeleteGroupPolicyAsync
        /// by position, so index 0 is username, 1 is password and 2 is name. An element of the
        /// wrong type would throw InvalidCastException at the cast.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteGroupPolicy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginDeleteGroupPolicy(username, password, name, callback, asyncState);
        }

        /// <summary>
        /// End delegate: ClientBase expects an object[], so the bool is boxed into a one-element
        /// array and the completed args find it at Results[0].
        /// </summary>
        private object[] OnEndDeleteGroupPolicy(System.IAsyncResult result) {
            bool retVal = this.EndDeleteGroupPolicy(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises DeleteGroupPolicyCompleted only when a handler is attached; otherwise the
        /// finished result is discarded.
        /// </summary>
        private void OnDeleteGroupPolicyCompleted(object state) {
            if ((this.DeleteGroupPolicyCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState come straight from ClientBase, and Results
                // carries the array from OnEndDeleteGroupPolicy.
                this.DeleteGroupPolicyCompleted(this, new DeleteGroupPolicyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the delete with a null user state.
        /// </summary>
        public void DeleteGroupPolicyAsync(string username, string password, string name) {
            this.DeleteGroupPolicyAsync(username, password, name, null);
        }

        /// <summary>
        /// Lazily builds and caches the begin, end and completion delegates, then queues the call;
        /// the method returns before the service has answered.
        /// </summary>
        public void DeleteGroupPolicyAsync(string username, string password, string name, object userState) {
            if ((this.onBeginDeleteGroupPolicyDelegate == null)) {
                this.onBeginDeleteGroupPolicyDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginDeleteGroupPolicy);
            }
            if ((this.onEndDeleteGroupPolicyDelegate == null)) {
                this.onEndDeleteGroupPolicyDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndDeleteGroupPolicy);
            }
            if ((this.onDeleteGroupPolicyCompletedDelegate == null)) {
                this.onDeleteGroupPolicyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteGroupPolicyCompleted);
            }
            // The array order here (username, password, name) is the contract with
            // OnBeginDeleteGroupPolicy, which reads indexes 0 to 2.
            this.InvokeAsync(this.onBeginDeleteGroupPolicyDelegate, new object[] {
                        username,
                        password,
                        name}, this.onEndDeleteGroupPolicyDelegate, this.onDeleteGroupPolicyCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocks on the channel and returns the GroupPolicyValue exactly as the service sends it
        /// back.
        /// </summary>
        public RalleZa.Types.GroupPolicyValue GetGroupPolicyValue(string username, string password, string name) {
            return base.Channel.GetGroupPolicyValue(username, password, name);
        }

        /// <summary>
        /// IAsyncResult-style start of GetGroupPolicyValue; it must be paired with
        /// EndGetGroupPolicyValue on the same IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyValue(string username, string password, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyValue(username, password, name, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicyValue EndGetGroupPolicyValue(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyValue(result);
        }

        /// <summary>
        /// Unpacks username, password and name from indexes 0, 1 and 2 of the array built by
        /// GetGroupPolicyValueAsync and forwards them to BeginGetGroupPolicyValue.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyValue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string name = ((string)(inValues[2]));
            return this.BeginGetGroupPolicyValue(username, password, name, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned GroupPolicyValue in a one-element array so it reaches the completed
        /// event args as Results[0].
        /// </summary>
        private object[] OnEndGetGroupPolicyValue(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicyValue retVal = this.EndGetGroupPolicyValue(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted completion step: it converts ClientBase's completion state into
        /// GetGroupPolicyValueCompletedEventArgs and raises the event when someone is subscribed.
        /// </summary>
        private void OnGetGroupPolicyValueCompleted(object state) {
            if ((this.GetGroupPolicyValueCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyValueCompleted(this, new GetGroupPolicyValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes null as the user state.
        /// </summary>
        public void GetGroupPolicyValueAsync(string username, string password, string name) {
            this.GetGroupPolicyValueAsync(username, password, name, null);
        }

        /// <summary>
        /// Creates the three delegates on first use, caches them in fields, then hands the call to
        /// InvokeAsync, which drives begin, end and completion in that order.
        /// </summary>
        public void GetGroupPolicyValueAsync(string username, string password, string name, object userState) {
            if ((this.onBeginGetGroupPolicyValueDelegate == null)) {
                this.onBeginGetGroupPolicyValueDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyValue);
            }
            if ((this.onEndGetGroupPolicyValueDelegate == null)) {
                this.onEndGetGroupPolicyValueDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyValue);
            }
            if ((this.onGetGroupPolicyValueCompletedDelegate == null)) {
                this.onGetGroupPolicyValueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyValueCompleted);
            }
            // Arguments go in the order OnBeginGetGroupPolicyValue expects: username, password,
            // name.
            this.InvokeAsync(this.onBeginGetGroupPolicyValueDelegate, new object[] {
                        username,
                        password,
                        name}, this.onEndGetGroupPolicyValueDelegate, this.onGetGroupPolicyValueCompletedDelegate, userState);
        }

        /// <summary>
        /// Synchronous lookup keyed by a computer identifier rather than a name; it blocks until
        /// the channel returns the GroupPolicyValue.
        /// </summary>
        public RalleZa.Types.GroupPolicyValue GetGroupPolicyValueForComputer(string username, string password, string computerIdentifier) {
            return base.Channel.GetGroupPolicyValueForComputer(username, password, computerIdentifier);
        }

        /// <summary>
        /// Starts the computer-keyed lookup under the IAsyncResult pattern; the result is collected
        /// through EndGetGroupPolicyValueForComputer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyValueForComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyValueForComputer(username, password, computerIdentifier, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicyValue EndGetGroupPolicyValueForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyValueForComputer(result);
        }

        /// <summary>
        /// Index 2 of the argument array holds computerIdentifier here, not a policy name; the
        /// array comes from GetGroupPolicyValueForComputerAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyValueForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetGroupPolicyValueForComputer(username, password, computerIdentifier, callback, asyncState);
        }

        /// <summary>
        /// Packs the single return value as Results[0] for the completion step.
        /// </summary>
        private object[] OnEndGetGroupPolicyValueForComputer(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicyValue retVal = this.EndGetGroupPolicyValueForComputer(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Turns the ClientBase completion state into
        /// GetGroupPolicyValueForComputerCompletedEventArgs and raises the event only if a handler
        /// is attached.
        /// </summary>
        private void OnGetGroupPolicyValueForComputerCompleted(object state) {
            if ((this.GetGroupPolicyValueForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyValueForComputerCompleted(this, new GetGroupPolicyValueForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the computer-keyed lookup with a null user state.
        /// </summary>
        public void GetGroupPolicyValueForComputerAsync(string username, string password, string computerIdentifier) {
            this.GetGroupPolicyValueForComputerAsync(username, password, computerIdentifier, null);
        }

        /// <summary>
        /// Same lazy delegate caching and InvokeAsync flow as the other event-based methods; the
        /// call returns at once and the outcome arrives through
        /// GetGroupPolicyValueForComputerCompleted.
        /// </summary>
        public void GetGroupPolicyValueForComputerAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetGroupPolicyValueForComputerDelegate == null)) {
                this.onBeginGetGroupPolicyValueForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyValueForComputer);
            }
            if ((this.onEndGetGroupPolicyValueForComputerDelegate == null)) {
                this.onEndGetGroupPolicyValueForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyValueForComputer);
            }
            if ((this.onGetGroupPolicyValueForComputerCompletedDelegate == null)) {
                this.onGetGroupPolicyValueForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyValueForComputerCompleted);
            }
            // Order is username, password, computerIdentifier, matching indexes 0 to 2 in the
            // begin delegate.
            this.InvokeAsync(this.onBeginGetGroupPolicyValueForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetGroupPolicyValueForComputerDelegate, this.onGetGroupPolicyValueForComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call with four inputs, adding serialNumber to the computer identifier; it
        /// returns the GroupPolicyProfilesValue from the channel unchanged.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber);
        }

        /// <summary>
        /// IAsyncResult start of the profiles lookup; pair it with
        /// EndGetGroupPolicyProfilesForComputer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue EndGetGroupPolicyProfilesForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyProfilesForComputer(result);
        }

        /// <summary>
        /// Four-element unpacking: username 0, password 1, computerIdentifier 2, serialNumber 3, in
        /// the order GetGroupPolicyProfilesForComputerAsync packed them.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyProfilesForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Wraps the GroupPolicyProfilesValue into the one-element array that ClientBase passes on
        /// as Results.
        /// </summary>
        private object[] OnEndGetGroupPolicyProfilesForComputer(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue retVal = this.EndGetGroupPolicyProfilesForComputer(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetGroupPolicyProfilesForComputerCompleted with the packed result, error,
        /// cancellation flag and user state; with no subscriber nothing happens.
        /// </summary>
        private void OnGetGroupPolicyProfilesForComputerCompleted(object state) {
            if ((this.GetGroupPolicyProfilesForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyProfilesForComputerCompleted(this, new GetGroupPolicyProfilesForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the profiles lookup with a null user state.
        /// </summary>
        public void GetGroupPolicyProfilesForComputerAsync(string username, string password, string computerIdentifier, string serialNumber) {
            this.GetGroupPolicyProfilesForComputerAsync(username, password, computerIdentifier, serialNumber, null);
        }

        /// <summary>
        /// Caches the delegates on first use and queues the four-argument call; the completion
        /// event is raised later through the captured synchronization context.
        /// </summary>
        public void GetGroupPolicyProfilesForComputerAsync(string username, string password, string computerIdentifier, string serialNumber, object userState) {
            if ((this.onBeginGetGroupPolicyProfilesForComputerDelegate == null)) {
                this.onBeginGetGroupPolicyProfilesForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyProfilesForComputer);
            }
            if ((this.onEndGetGroupPolicyProfilesForComputerDelegate == null)) {
                this.onEndGetGroupPolicyProfilesForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyProfilesForComputer);
            }
            if ((this.onGetGroupPolicyProfilesForComputerCompletedDelegate == null)) {
                this.onGetGroupPolicyProfilesForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyProfilesForComputerCompleted);
            }
            // serialNumber must stay last at index 3, because
            // OnBeginGetGroupPolicyProfilesForComputer reads it from there.
            this.InvokeAsync(this.onBeginGetGroupPolicyProfilesForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        serialNumber}, this.onEndGetGroupPolicyProfilesForComputerDelegate, this.onGetGroupPolicyProfilesForComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking variant that returns GroupPolicyProfilesAdaptedValue rather than
        /// GroupPolicyProfilesValue, with the same four inputs as the profiles lookup.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue GetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber);
        }

        /// <summary>
        /// IAsyncResult start of the adapted-profiles lookup; collect the outcome through
        /// EndGetGroupPolicyProfilesAdaptedForComputer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue EndGetGroupPolicyProfilesAdaptedForComputer(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyProfilesAdaptedForComputer(result);
        }

        /// <summary>
        /// Reads the four arguments back by index from the array built in
        /// GetGroupPolicyProfilesAdaptedForComputerAsync and forwards them to the Begin method.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyProfilesAdaptedForComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// The adapted value becomes Results[0] for the completion step.
        /// </summary>
        private object[] OnEndGetGroupPolicyProfilesAdaptedForComputer(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue retVal = this.EndGetGroupPolicyProfilesAdaptedForComputer(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted completion step for the adapted-profiles call; it is skipped entirely when no
        /// handler is attached.
        /// </summary>
        private void OnGetGroupPolicyProfilesAdaptedForComputerCompleted(object state) {
            if ((this.GetGroupPolicyProfilesAdaptedForComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyProfilesAdaptedForComputerCompleted(this, new GetGroupPolicyProfilesAdaptedForComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the adapted-profiles lookup with a null user state.
        /// </summary>
        public void GetGroupPolicyProfilesAdaptedForComputerAsync(string username, string password, string computerIdentifier, string serialNumber) {
            this.GetGroupPolicyProfilesAdaptedForComputerAsync(username, password, computerIdentifier, serialNumber, null);
        }

        /// <summary>
        /// Lazily builds the delegate trio for this operation, then queues the call through
        /// InvokeAsync and returns immediately.
        /// </summary>
        public void GetGroupPolicyProfilesAdaptedForComputerAsync(string username, string password, string computerIdentifier, string serialNumber, object userState) {
            if ((this.onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate == null)) {
                this.onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyProfilesAdaptedForComputer);
            }
            if ((this.onEndGetGroupPolicyProfilesAdaptedForComputerDelegate == null)) {
                this.onEndGetGroupPolicyProfilesAdaptedForComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyProfilesAdaptedForComputer);
            }
            if ((this.onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate == null)) {
                this.onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyProfilesAdaptedForComputerCompleted);
            }
            // The packing order (username, password, computerIdentifier, serialNumber) mirrors the
            // indexes read in OnBeginGetGroupPolicyProfilesAdaptedForComputer.
            this.InvokeAsync(this.onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        serialNumber}, this.onEndGetGroupPolicyProfilesAdaptedForComputerDelegate, this.onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call returning a GroupPolicyAgentResponse for a computer identifier and serial
        /// number, forwarded to the channel unchanged.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber);
        }

        /// <summary>
        /// IAsyncResult start of the identifier-based policy-bytes request; pair it with
        /// EndGetGroupPolicyBytesByIdentifier.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse EndGetGroupPolicyBytesByIdentifier(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyBytesByIdentifier(result);
        }

        /// <summary>
        /// Unpacks the four strings by position; index 2 is the computer identifier, in contrast to
        /// the group-name variant below, which uses the same slot for groupName.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyBytesByIdentifier(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Packs the response as the single element of Results.
        /// </summary>
        private object[] OnEndGetGroupPolicyBytesByIdentifier(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse retVal = this.EndGetGroupPolicyBytesByIdentifier(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the completion state into GetGroupPolicyBytesByIdentifierCompletedEventArgs and
        /// raises the event when subscribed.
        /// </summary>
        private void OnGetGroupPolicyBytesByIdentifierCompleted(object state) {
            if ((this.GetGroupPolicyBytesByIdentifierCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyBytesByIdentifierCompleted(this, new GetGroupPolicyBytesByIdentifierCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the identifier-based request with a null user state.
        /// </summary>
        public void GetGroupPolicyBytesByIdentifierAsync(string username, string password, string computerIdentifier, string serialNumber) {
            this.GetGroupPolicyBytesByIdentifierAsync(username, password, computerIdentifier, serialNumber, null);
        }

        /// <summary>
        /// Same cached-delegate pattern; the response is delivered only through
        /// GetGroupPolicyBytesByIdentifierCompleted.
        /// </summary>
        public void GetGroupPolicyBytesByIdentifierAsync(string username, string password, string computerIdentifier, string serialNumber, object userState) {
            if ((this.onBeginGetGroupPolicyBytesByIdentifierDelegate == null)) {
                this.onBeginGetGroupPolicyBytesByIdentifierDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyBytesByIdentifier);
            }
            if ((this.onEndGetGroupPolicyBytesByIdentifierDelegate == null)) {
                this.onEndGetGroupPolicyBytesByIdentifierDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyBytesByIdentifier);
            }
            if ((this.onGetGroupPolicyBytesByIdentifierCompletedDelegate == null)) {
                this.onGetGroupPolicyBytesByIdentifierCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyBytesByIdentifierCompleted);
            }
            // Index order must match OnBeginGetGroupPolicyBytesByIdentifier: username, password,
            // computerIdentifier, serialNumber.
            this.InvokeAsync(this.onBeginGetGroupPolicyBytesByIdentifierDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        serialNumber}, this.onEndGetGroupPolicyBytesByIdentifierDelegate, this.onGetGroupPolicyBytesByIdentifierCompletedDelegate, userState);
        }

        /// <summary>
        /// Same return type as the identifier-based request, but keyed by groupName; it blocks
        /// until the channel replies.
        /// </summary>
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber) {
            return base.Channel.GetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber);
        }

        /// <summary>
        /// IAsyncResult start of the group-name request; the result comes from
        /// EndGetGroupPolicyBytesByGroupName.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse EndGetGroupPolicyBytesByGroupName(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicyBytesByGroupName(result);
        }

        /// <summary>
        /// Index 2 carries groupName here; the array comes from
        /// GetGroupPolicyBytesByGroupNameAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetGroupPolicyBytesByGroupName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string groupName = ((string)(inValues[2]));
            string serialNumber = ((string)(inValues[3]));
            return this.BeginGetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber, callback, asyncState);
        }

        /// <summary>
        /// Boxes the response into a one-element array so the completed args can read Results[0].
        /// </summary>
        private object[] OnEndGetGroupPolicyBytesByGroupName(System.IAsyncResult result) {
            RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse retVal = this.EndGetGroupPolicyBytesByGroupName(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetGroupPolicyBytesByGroupNameCompleted only when it has a handler; the result is
        /// otherwise discarded.
        /// </summary>
        private void OnGetGroupPolicyBytesByGroupNameCompleted(object state) {
            if ((this.GetGroupPolicyBytesByGroupNameCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPolicyBytesByGroupNameCompleted(this, new GetGroupPolicyBytesByGroupNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the group-name request with a null user state.
        /// </summary>
        public void GetGroupPolicyBytesByGroupNameAsync(string username, string password, string groupName, string serialNumber) {
            this.GetGroupPolicyBytesByGroupNameAsync(username, password, groupName, serialNumber, null);
        }

        /// <summary>
        /// Builds the begin, end and completion delegates once, then queues the call with
        /// InvokeAsync.
        /// </summary>
        public void GetGroupPolicyBytesByGroupNameAsync(string username, string password, string groupName, string serialNumber, object userState) {
            if ((this.onBeginGetGroupPolicyBytesByGroupNameDelegate == null)) {
                this.onBeginGetGroupPolicyBytesByGroupNameDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetGroupPolicyBytesByGroupName);
            }
            if ((this.onEndGetGroupPolicyBytesByGroupNameDelegate == null)) {
                this.onEndGetGroupPolicyBytesByGroupNameDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetGroupPolicyBytesByGroupName);
            }
            if ((this.onGetGroupPolicyBytesByGroupNameCompletedDelegate == null)) {
                this.onGetGroupPolicyBytesByGroupNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetGroupPolicyBytesByGroupNameCompleted);
            }
            // The order username, password, groupName, serialNumber is what
            // OnBeginGetGroupPolicyBytesByGroupName reads back.
            this.InvokeAsync(this.onBeginGetGroupPolicyBytesByGroupNameDelegate, new object[] {
                        username,
                        password,
                        groupName,
                        serialNumber}, this.onEndGetGroupPolicyBytesByGroupNameDelegate, this.onGetGroupPolicyBytesByGroupNameCompletedDelegate, userState);
        }

        /// <summary>
        /// One-way-style void call from the caller's view: nothing is returned, but it still blocks
        /// until the channel call finishes and throws on failure.
        /// </summary>
        public void SetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses) {
            base.Channel.SetPingResponses(username, password, computerIdentifier, responses);
        }

        /// <summary>
        /// IAsyncResult start for uploading ping results; EndSetPingResponses must still be called
        /// to observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPingResponses(username, password, computerIdentifier, responses, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingResponses(System.IAsyncResult result) {
            base.Channel.EndSetPingResponses(result);
        }

        /// <summary>
        /// Index 3 holds a PingResponseResults object rather than a string, so the cast differs
        /// from the other slots.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingResponses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.PingResponseResults responses = ((RalleZa.Types.PingResponseResults)(inValues[3]));
            return this.BeginSetPingResponses(username, password, computerIdentifier, responses, callback, asyncState);
        }

        /// <summary>
        /// The operation has no return value, so the end delegate returns null and the completion
        /// state carries null Results.
        /// </summary>
        private object[] OnEndSetPingResponses(System.IAsyncResult result) {
            this.EndSetPingResponses(result);
            return null;
        }

        /// <summary>
        /// Raises SetPingResponsesCompleted with plain AsyncCompletedEventArgs, since there is no
        /// result to expose, only error, cancellation and user state.
        /// </summary>
        private void OnSetPingResponsesCompleted(object state) {
            if ((this.SetPingResponsesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPingResponsesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the upload with a null user state.
        /// </summary>
        public void SetPingResponsesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses) {
            this.SetPingResponsesAsync(username, password, computerIdentifier, responses, null);
        }

        /// <summary>
        /// Same lazy delegate caching as the other event-based methods; completion is reported
        /// through SetPingResponsesCompleted without a result value.
        /// </summary>
        public void SetPingResponsesAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses, object userState) {
            if ((this.onBeginSetPingResponsesDelegate == null)) {
                this.onBeginSetPingResponsesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPingResponses);
            }
            if ((this.onEndSetPingResponsesDelegate == null)) {
                this.onEndSetPingResponsesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPingResponses);
            }
            if ((this.onSetPingResponsesCompletedDelegate == null)) {
                this.onSetPingResponsesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPingResponsesCompleted);
            }
            // Packing order username, password, computerIdentifier, responses must stay aligned
            // with the casts in OnBeginSetPingResponses.
            this.InvokeAsync(this.onBeginSetPingResponsesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        responses}, this.onEndSetPingResponsesDelegate, this.onSetPingResponsesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking void upload of a PingResponseResultHistory for one computer; failures surface
        /// as exceptions from the channel.
        /// </summary>
        public void SetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history) {
            base.Channel.SetPingResponseHistory(username, password, computerIdentifier, history);
        }

        /// <summary>
        /// IAsyncResult start for uploading the history; pair it with EndSetPingResponseHistory to
        /// observe completion or errors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPingResponseHistory(username, password, computerIdentifier, history, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPingResponseHistory(System.IAsyncResult result) {
            base.Channel.EndSetPingResponseHistory(result);
        }

        /// <summary>
        /// Reads the history object from index 3 of the argument array and the three strings from
        /// indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetPingResponseHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.PingResponseResultHistory history = ((RalleZa.Types.PingResponseResultHistory)(inValues[3]));
            return this.BeginSetPingResponseHistory(username, password, computerIdentifier, history, callback, asyncState);
        }

        /// <summary>
        /// Returns null because the operation produces no value; only Error and Cancelled are
        /// meaningful at completion.
        /// </summary>
        private object[] OnEndSetPingResponseHistory(System.IAsyncResult result) {
            this.EndSetPingResponseHistory(result);
            return null;
        }

        /// <summary>
        /// Raises SetPingResponseHistoryCompleted with plain AsyncCompletedEventArgs when a handler
        /// is attached.
        /// </summary>
        private void OnSetPingResponseHistoryCompleted(object state) {
            if ((this.SetPingResponseHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPingResponseHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the history upload by forwarding to the user-state overload with null.
        /// </summary>
        public void SetPingResponseHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history) {
            this.SetPingResponseHistoryAsync(username, password, computerIdentifier, history, null);
        }
    }
}
