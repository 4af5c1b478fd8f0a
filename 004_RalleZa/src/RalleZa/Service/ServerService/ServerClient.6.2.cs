/*
 * Sends data from this machine to a remote IServer service over a WCF client channel. Every call
 * carries a username, a password, a computer identifier and one payload object. An operation can
 * appear in up to three forms: a blocking method that forwards straight to Channel, a Begin/End
 * pair in the APM pattern, and an event-based XxxAsync method. The XxxAsync form gives
 * ClientBase.InvokeAsync three delegates: OnBeginXxx unpacks an object array into the Begin call,
 * OnEndXxx finishes the call, and OnXxxCompleted raises the matching Completed event. Those
 * delegates are built lazily and stored in per-operation fields, which later calls on the same
 * client instance reuse.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts once the RD scores upload
        /// finishes. The state argument is the InvokeAsyncCompletedEventArgs that ClientBase built
        /// for the call. It holds any exception from the end step, the cancelled flag and the
        /// caller's userState.
        /// </summary>
        private void OnSetRDScoresCompleted(object state) {
            // With no subscriber the outcome is dropped, error included, and the caller never sees
            // a failure; the cast below only runs when someone listens.
            if ((this.SetRDScoresCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Because the operation returns void, there are no results to pass on. Handlers
                // get a plain AsyncCompletedEventArgs, where Error is non-null when the call
                // failed and UserState is the object given to SetRDScoresAsync.
                this.SetRDScoresCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState. Handlers then see null in e.UserState and cannot
        /// use it to tell overlapping calls apart.
        /// </summary>
        public void SetRDScoresAsync(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores) {
            this.SetRDScoresAsync(username, password, computerIdentifier, scores, null);
        }

        /// <summary>
        /// Event-based entry point. It returns as soon as the call is started, and completion is
        /// reported only through SetRDScoresCompleted. The scores array is placed into the argument
        /// array as a reference, so changing it before the request is sent could change what goes
        /// out.
        /// </summary>
        public void SetRDScoresAsync(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, object userState) {
            // Each delegate field is filled on first use and reused on every later call on this
            // client instance, so the three checks only allocate once.
            if ((this.onBeginSetRDScoresDelegate == null)) {
                this.onBeginSetRDScoresDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetRDScores);
            }
            if ((this.onEndSetRDScoresDelegate == null)) {
                this.onEndSetRDScoresDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetRDScores);
            }
            if ((this.onSetRDScoresCompletedDelegate == null)) {
                this.onSetRDScoresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRDScoresCompleted);
            }
            // InvokeAsync records the synchronization context current on this thread. It then
            // calls the begin delegate with this array, calls the end delegate when the channel
            // finishes, and posts the completed delegate back to the recorded context. Keep the
            // array in the order username, password, computerIdentifier, scores, because the begin
            // delegate reads its arguments back by position.
            base.InvokeAsync(this.onBeginSetRDScoresDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        scores}, this.onEndSetRDScoresDelegate, this.onSetRDScoresCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that waits for the service to reply. Channel is the proxy held by
        /// ClientBase, which creates and opens it on first access. Communication errors and faults
        /// are thrown straight to the caller.
        /// </summary>
        public void SetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions) {
            this.Channel.SetAmazonRegions(username, password, computerIdentifier, regions);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this from IntelliSense by default. The Begin/End pair is
        /// the raw APM surface, and SetAmazonRegionsAsync reaches the channel through it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAmazonRegions(username, password, computerIdentifier, regions, callback, asyncState);
        }

        /// <summary>
        /// Call this once with the IAsyncResult from BeginSetAmazonRegions. Any failure of the
        /// service call is rethrown here rather than at Begin time.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonRegions(System.IAsyncResult result) {
            this.Channel.EndSetAmazonRegions(result);
        }
        
        /// <summary>
        /// Adapter that matches ClientBase.BeginOperationDelegate. InvokeAsync only carries an
        /// object array, so the arguments are recovered by position. For example, inValues[3] must
        /// hold an AmazonRegions, or the cast fails before any request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginSetAmazonRegions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonRegions regions = ((RalleZa.Types.AmazonRegions)(inValues[3]));
            // The callback and asyncState belong to ClientBase. They are passed on unchanged so
            // that InvokeAsync can run the end delegate when the channel completes.
            return this.BeginSetAmazonRegions(username, password, computerIdentifier, regions, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter that matches ClientBase.EndOperationDelegate. SetAmazonRegions returns void, so
        /// there are no output values and null is returned. An exception from EndSetAmazonRegions
        /// is caught by InvokeAsync and reaches handlers as e.Error; it is not thrown to the code
        /// that started the call.
        /// </summary>
        private object[] OnEndSetAmazonRegions(System.IAsyncResult result) {
            this.EndSetAmazonRegions(result);
            return null;
        }
        
        /// <summary>
        /// Handlers run on the context recorded when SetAmazonRegionsAsync was called, such as a UI
        /// thread's context. Without such a context the callback runs on a thread-pool thread.
        /// </summary>
        private void OnSetAmazonRegionsCompleted(object state) {
            if ((this.SetAmazonRegionsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The sender is this client, so one handler can be shared by several client
                // instances and still tell them apart.
                this.SetAmazonRegionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState, useful when only one regions upload runs at a time and
        /// handlers do not need to match results to calls.
        /// </summary>
        public void SetAmazonRegionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions) {
            this.SetAmazonRegionsAsync(username, password, computerIdentifier, regions, null);
        }

        /// <summary>
        /// Starts the regions upload without blocking and reports the outcome through
        /// SetAmazonRegionsCompleted. userState is passed through untouched and is the only value
        /// handlers get back that identifies this particular call.
        /// </summary>
        public void SetAmazonRegionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions, object userState) {
            // The delegates are cached per operation, so each operation keeps its own begin, end
            // and completed handlers. One operation's completion cannot raise another operation's
            // event.
            if ((this.onBeginSetAmazonRegionsDelegate == null)) {
                this.onBeginSetAmazonRegionsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAmazonRegions);
            }
            if ((this.onEndSetAmazonRegionsDelegate == null)) {
                this.onEndSetAmazonRegionsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAmazonRegions);
            }
            if ((this.onSetAmazonRegionsCompletedDelegate == null)) {
                this.onSetAmazonRegionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonRegionsCompleted);
            }
            // The argument order here has to match the indexes OnBeginSetAmazonRegions reads: 0
            // username, 1 password, 2 computerIdentifier, 3 regions. Swapping two of the strings
            // would still compile and run, but it would send the wrong values.
            base.InvokeAsync(this.onBeginSetAmazonRegionsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        regions}, this.onEndSetAmazonRegionsDelegate, this.onSetAmazonRegionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of an AmazonOverview. The calling thread waits until the service replies
        /// or the channel throws.
        /// </summary>
        public void SetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview) {
            this.Channel.SetAmazonOverview(username, password, computerIdentifier, overview);
        }

        /// <summary>
        /// The channel calls callback when the reply arrives, possibly on an I/O thread and not on
        /// the caller's thread. asyncState comes back as result.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAmazonOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }

        /// <summary>
        /// Completes the overview upload. It rethrows any error the call produced, so wrap it in
        /// error handling when you call it directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonOverview(System.IAsyncResult result) {
            this.Channel.EndSetAmazonOverview(result);
        }
        
        /// <summary>
        /// Unpacks the four arguments stored by SetAmazonOverviewAsync. Index 3 is cast to
        /// AmazonOverview, so the argument array must place the overview last.
        /// </summary>
        private System.IAsyncResult OnBeginSetAmazonOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonOverview overview = ((RalleZa.Types.AmazonOverview)(inValues[3]));
            return this.BeginSetAmazonOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the overview operation has no return value. Keep the
        /// EndSetAmazonOverview call: without it the APM call is never completed and its errors are
        /// lost.
        /// </summary>
        private object[] OnEndSetAmazonOverview(System.IAsyncResult result) {
            this.EndSetAmazonOverview(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetAmazonOverviewCompleted only when subscribers exist. It copies Error,
        /// Cancelled and UserState from the ClientBase event args into a plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private void OnSetAmazonOverviewCompleted(object state) {
            if ((this.SetAmazonOverviewCompleted != null)) {
                // The cast relies on ClientBase handing its own InvokeAsyncCompletedEventArgs to
                // the completion callback it was given.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the overview upload.
        /// </summary>
        public void SetAmazonOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview) {
            this.SetAmazonOverviewAsync(username, password, computerIdentifier, overview, null);
        }

        /// <summary>
        /// Event-based overview upload. Subscribe to SetAmazonOverviewCompleted before calling
        /// this, or the result and any error are dropped.
        /// </summary>
        public void SetAmazonOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview, object userState) {
            if ((this.onBeginSetAmazonOverviewDelegate == null)) {
                this.onBeginSetAmazonOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAmazonOverview);
            }
            if ((this.onEndSetAmazonOverviewDelegate == null)) {
                this.onEndSetAmazonOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAmazonOverview);
            }
            if ((this.onSetAmazonOverviewCompletedDelegate == null)) {
                this.onSetAmazonOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonOverviewCompleted);
            }
            // InvokeAsync packs these four values. The same order, with the payload at index 3, is
            // used by every operation in this class that has an Async form.
            base.InvokeAsync(this.onBeginSetAmazonOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetAmazonOverviewDelegate, this.onSetAmazonOverviewCompletedDelegate, userState);
        }

        /// <summary>
        /// The operation name spells VirtualMachines in the plural while the payload type does not.
        /// The call only works because the name matches the IServer member exactly, so keep that
        /// spelling.
        /// </summary>
        public void SetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances) {
            this.Channel.SetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances);
        }

        /// <summary>
        /// APM begin for the virtual machine instances upload. The result it returns must be passed
        /// to EndSetAmazonVirtualMachinesInstances.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances, callback, asyncState);
        }

        /// <summary>
        /// Ends the instances upload and surfaces any service or communication failure as an
        /// exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonVirtualMachinesInstances(System.IAsyncResult result) {
            this.Channel.EndSetAmazonVirtualMachinesInstances(result);
        }
        
        /// <summary>
        /// Rebuilds typed arguments from the array filled by
        /// SetAmazonVirtualMachinesInstancesAsync. Position 3 must be an
        /// AmazonVirtualMachineInstances.
        /// </summary>
        private System.IAsyncResult OnBeginSetAmazonVirtualMachinesInstances(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances = ((RalleZa.Types.AmazonVirtualMachineInstances)(inValues[3]));
            return this.BeginSetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no results, so null is returned as the output array. ClientBase stores
        /// it as the completed args' results, and those results are not passed on.
        /// </summary>
        private object[] OnEndSetAmazonVirtualMachinesInstances(System.IAsyncResult result) {
            this.EndSetAmazonVirtualMachinesInstances(result);
            return null;
        }
        
        /// <summary>
        /// Relays completion of the instances upload to SetAmazonVirtualMachinesInstancesCompleted.
        /// When there are no subscribers, nothing happens.
        /// </summary>
        private void OnSetAmazonVirtualMachinesInstancesCompleted(object state) {
            if ((this.SetAmazonVirtualMachinesInstancesCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonVirtualMachinesInstancesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the instances upload.
        /// </summary>
        public void SetAmazonVirtualMachinesInstancesAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances) {
            this.SetAmazonVirtualMachinesInstancesAsync(username, password, computerIdentifier, virtualMachineInstances, null);
        }

        /// <summary>
        /// Starts the instances upload. Each call goes to the server separately, and a handler can
        /// use userState to tell which of several overlapping calls has finished.
        /// </summary>
        public void SetAmazonVirtualMachinesInstancesAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances, object userState) {
            // The three delegate fields for this operation are filled on the first call and reused
            // after that.
            if ((this.onBeginSetAmazonVirtualMachinesInstancesDelegate == null)) {
                this.onBeginSetAmazonVirtualMachinesInstancesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAmazonVirtualMachinesInstances);
            }
            if ((this.onEndSetAmazonVirtualMachinesInstancesDelegate == null)) {
                this.onEndSetAmazonVirtualMachinesInstancesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAmazonVirtualMachinesInstances);
            }
            if ((this.onSetAmazonVirtualMachinesInstancesCompletedDelegate == null)) {
                this.onSetAmazonVirtualMachinesInstancesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonVirtualMachinesInstancesCompleted);
            }
            // Packs username, password, computerIdentifier and virtualMachineInstances in the
            // order the begin adapter reads back at indexes 0 to 3.
            base.InvokeAsync(this.onBeginSetAmazonVirtualMachinesInstancesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        virtualMachineInstances}, this.onEndSetAmazonVirtualMachinesInstancesDelegate, this.onSetAmazonVirtualMachinesInstancesCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of details for an Amazon virtual machine instance, forwarded unchanged
        /// to the service channel.
        /// </summary>
        public void SetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details) {
            this.Channel.SetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details);
        }

        /// <summary>
        /// APM begin for the instance details upload. It forwards the callback and state to the
        /// channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// Ends the details upload. It has to receive the IAsyncResult from the matching Begin call
        /// on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonVirtualMachineInstanceDetails(System.IAsyncResult result) {
            this.Channel.EndSetAmazonVirtualMachineInstanceDetails(result);
        }
        
        /// <summary>
        /// Unpacks the argument array for the details upload. A missing element fails the index,
        /// and a wrong-typed element at position 3 fails the cast.
        /// </summary>
        private System.IAsyncResult OnBeginSetAmazonVirtualMachineInstanceDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonVirtualMachineInstanceDetails details = ((RalleZa.Types.AmazonVirtualMachineInstanceDetails)(inValues[3]));
            return this.BeginSetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the details operation is void. Failures from the end call surface
        /// through e.Error in the completed event.
        /// </summary>
        private object[] OnEndSetAmazonVirtualMachineInstanceDetails(System.IAsyncResult result) {
            this.EndSetAmazonVirtualMachineInstanceDetails(result);
            return null;
        }
        
        /// <summary>
        /// Delivers the details upload outcome on the context recorded at call time. When nobody
        /// listens, the outcome is discarded.
        /// </summary>
        private void OnSetAmazonVirtualMachineInstanceDetailsCompleted(object state) {
            if ((this.SetAmazonVirtualMachineInstanceDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonVirtualMachineInstanceDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the details upload.
        /// </summary>
        public void SetAmazonVirtualMachineInstanceDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details) {
            this.SetAmazonVirtualMachineInstanceDetailsAsync(username, password, computerIdentifier, details, null);
        }

        /// <summary>
        /// Event-based details upload. Completion is reported through
        /// SetAmazonVirtualMachineInstanceDetailsCompleted, with userState echoed back.
        /// </summary>
        public void SetAmazonVirtualMachineInstanceDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details, object userState) {
            if ((this.onBeginSetAmazonVirtualMachineInstanceDetailsDelegate == null)) {
                this.onBeginSetAmazonVirtualMachineInstanceDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAmazonVirtualMachineInstanceDetails);
            }
            if ((this.onEndSetAmazonVirtualMachineInstanceDetailsDelegate == null)) {
                this.onEndSetAmazonVirtualMachineInstanceDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAmazonVirtualMachineInstanceDetails);
            }
            if ((this.onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate == null)) {
                this.onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonVirtualMachineInstanceDetailsCompleted);
            }
            // InvokeAsync uses these delegates to drive the call from begin to end and then posts
            // completion. This follows the same pattern as the other Async methods.
            base.InvokeAsync(this.onBeginSetAmazonVirtualMachineInstanceDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetAmazonVirtualMachineInstanceDetailsDelegate, this.onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of an AmazonAlarms payload together with the caller's credentials and
        /// computer identifier.
        /// </summary>
        public void SetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms) {
            this.Channel.SetAmazonAlarms(username, password, computerIdentifier, alarms);
        }

        /// <summary>
        /// APM begin for the alarms upload. callback fires once the channel has a reply or an
        /// error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAmazonAlarms(username, password, computerIdentifier, alarms, callback, asyncState);
        }

        /// <summary>
        /// Ends the alarms upload and rethrows any error from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonAlarms(System.IAsyncResult result) {
            this.Channel.EndSetAmazonAlarms(result);
        }
        
        /// <summary>
        /// Recovers the alarms upload arguments by position, with the AmazonAlarms value at index
        /// 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetAmazonAlarms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonAlarms alarms = ((RalleZa.Types.AmazonAlarms)(inValues[3]));
            return this.BeginSetAmazonAlarms(username, password, computerIdentifier, alarms, callback, asyncState);
        }
        
        /// <summary>
        /// There is no result to return, so null is returned. The End call is still needed to
        /// observe the outcome.
        /// </summary>
        private object[] OnEndSetAmazonAlarms(System.IAsyncResult result) {
            this.EndSetAmazonAlarms(result);
            return null;
        }
        
        /// <summary>
        /// Forwards the alarms upload outcome to SetAmazonAlarmsCompleted subscribers with sender
        /// set to this client.
        /// </summary>
        private void OnSetAmazonAlarmsCompleted(object state) {
            if ((this.SetAmazonAlarmsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonAlarmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the alarms upload.
        /// </summary>
        public void SetAmazonAlarmsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms) {
            this.SetAmazonAlarmsAsync(username, password, computerIdentifier, alarms, null);
        }

        /// <summary>
        /// Starts the alarms upload asynchronously. The delegate fields are created once and shared
        /// by every later call on this client.
        /// </summary>
        public void SetAmazonAlarmsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms, object userState) {
            if ((this.onBeginSetAmazonAlarmsDelegate == null)) {
                this.onBeginSetAmazonAlarmsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAmazonAlarms);
            }
            if ((this.onEndSetAmazonAlarmsDelegate == null)) {
                this.onEndSetAmazonAlarmsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAmazonAlarms);
            }
            if ((this.onSetAmazonAlarmsCompletedDelegate == null)) {
                this.onSetAmazonAlarmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonAlarmsCompleted);
            }
            // The element order must stay username, password, computerIdentifier, alarms so that
            // OnBeginSetAmazonAlarms casts each one correctly.
            base.InvokeAsync(this.onBeginSetAmazonAlarmsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        alarms}, this.onEndSetAmazonAlarmsDelegate, this.onSetAmazonAlarmsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of alarm details. The caller's thread is held until the reply arrives or
        /// an exception is thrown.
        /// </summary>
        public void SetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails) {
            this.Channel.SetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails);
        }

        /// <summary>
        /// APM begin for the alarm details upload, passed straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails, callback, asyncState);
        }

        /// <summary>
        /// Ends the alarm details upload. This is where any error from the call appears.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonAlarmDetails(System.IAsyncResult result) {
            this.Channel.EndSetAmazonAlarmDetails(result);
        }
        
        /// <summary>
        /// Unpacks the alarm details arguments. Index 3 must be an AmazonAlarmDetails, or the cast
        /// fails before the request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginSetAmazonAlarmDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonAlarmDetails alarmDetails = ((RalleZa.Types.AmazonAlarmDetails)(inValues[3]));
            return this.BeginSetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails, callback, asyncState);
        }
        
        /// <summary>
        /// The operation is void, so null is returned. ClientBase turns any exception thrown here
        /// into the Error of the completed args.
        /// </summary>
        private object[] OnEndSetAmazonAlarmDetails(System.IAsyncResult result) {
            this.EndSetAmazonAlarmDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetAmazonAlarmDetailsCompleted with the error, cancelled flag and userState from
        /// ClientBase, when at least one handler is attached.
        /// </summary>
        private void OnSetAmazonAlarmDetailsCompleted(object state) {
            if ((this.SetAmazonAlarmDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonAlarmDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the alarm details upload.
        /// </summary>
        public void SetAmazonAlarmDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails) {
            this.SetAmazonAlarmDetailsAsync(username, password, computerIdentifier, alarmDetails, null);
        }

        /// <summary>
        /// Event-based alarm details upload. The outcome reaches handlers only through
        /// SetAmazonAlarmDetailsCompleted.
        /// </summary>
        public void SetAmazonAlarmDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails, object userState) {
            if ((this.onBeginSetAmazonAlarmDetailsDelegate == null)) {
                this.onBeginSetAmazonAlarmDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAmazonAlarmDetails);
            }
            if ((this.onEndSetAmazonAlarmDetailsDelegate == null)) {
                this.onEndSetAmazonAlarmDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAmazonAlarmDetails);
            }
            if ((this.onSetAmazonAlarmDetailsCompletedDelegate == null)) {
                this.onSetAmazonAlarmDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonAlarmDetailsCompleted);
            }
            // The begin adapter reads these four values back at fixed positions, so adding or
            // reordering a parameter means changing both places together.
            base.InvokeAsync(this.onBeginSetAmazonAlarmDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        alarmDetails}, this.onEndSetAmazonAlarmDetailsDelegate, this.onSetAmazonAlarmDetailsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of Azure subscriptions, following the same argument scheme as the Amazon
        /// operations: credentials, computer identifier, then the payload.
        /// </summary>
        public void SetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions) {
            this.Channel.SetAzureSubscriptions(username, password, computerIdentifier, subscriptions);
        }

        /// <summary>
        /// APM begin for the subscriptions upload. asyncState is carried to the IAsyncResult so an
        /// APM callback can find its context.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAzureSubscriptions(username, password, computerIdentifier, subscriptions, callback, asyncState);
        }

        /// <summary>
        /// Ends the subscriptions upload and surfaces failures as exceptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureSubscriptions(System.IAsyncResult result) {
            this.Channel.EndSetAzureSubscriptions(result);
        }
        
        /// <summary>
        /// Rebuilds the subscriptions upload arguments from the object array, with the
        /// AzureSubscriptions value at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetAzureSubscriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureSubscriptions subscriptions = ((RalleZa.Types.AzureSubscriptions)(inValues[3]));
            return this.BeginSetAzureSubscriptions(username, password, computerIdentifier, subscriptions, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is nothing to pass back. Calling EndSetAzureSubscriptions is
        /// what lets an error be reported.
        /// </summary>
        private object[] OnEndSetAzureSubscriptions(System.IAsyncResult result) {
            this.EndSetAzureSubscriptions(result);
            return null;
        }
        
        /// <summary>
        /// Relays the subscriptions upload outcome to SetAzureSubscriptionsCompleted. The null
        /// check skips the work when nobody listens.
        /// </summary>
        private void OnSetAzureSubscriptionsCompleted(object state) {
            if ((this.SetAzureSubscriptionsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureSubscriptionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the subscriptions upload.
        /// </summary>
        public void SetAzureSubscriptionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions) {
            this.SetAzureSubscriptionsAsync(username, password, computerIdentifier, subscriptions, null);
        }

        /// <summary>
        /// Starts the subscriptions upload without blocking the caller. Completion is posted to the
        /// context that was current here.
        /// </summary>
        public void SetAzureSubscriptionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions, object userState) {
            if ((this.onBeginSetAzureSubscriptionsDelegate == null)) {
                this.onBeginSetAzureSubscriptionsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAzureSubscriptions);
            }
            if ((this.onEndSetAzureSubscriptionsDelegate == null)) {
                this.onEndSetAzureSubscriptionsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAzureSubscriptions);
            }
            if ((this.onSetAzureSubscriptionsCompletedDelegate == null)) {
                this.onSetAzureSubscriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureSubscriptionsCompleted);
            }
            // Argument order for the subscriptions upload: username, password, computerIdentifier,
            // subscriptions. The begin adapter depends on this order.
            base.InvokeAsync(this.onBeginSetAzureSubscriptionsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        subscriptions}, this.onEndSetAzureSubscriptionsDelegate, this.onSetAzureSubscriptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of an Azure subscription overview. The call fails with an exception if
        /// the channel cannot be opened or the service faults.
        /// </summary>
        public void SetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview) {
            this.Channel.SetAzureSubscriptionOverview(username, password, computerIdentifier, overview);
        }

        /// <summary>
        /// APM begin for the subscription overview upload.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAzureSubscriptionOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }

        /// <summary>
        /// Ends the subscription overview upload, given the IAsyncResult from the matching Begin
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureSubscriptionOverview(System.IAsyncResult result) {
            this.Channel.EndSetAzureSubscriptionOverview(result);
        }
        
        /// <summary>
        /// Unpacks the overview arguments by position. Position 3 must be an
        /// AzureSubscriptionOverview.
        /// </summary>
        private System.IAsyncResult OnBeginSetAzureSubscriptionOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureSubscriptionOverview overview = ((RalleZa.Types.AzureSubscriptionOverview)(inValues[3]));
            return this.BeginSetAzureSubscriptionOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation is void. Errors from the end call go to handlers as
        /// e.Error.
        /// </summary>
        private object[] OnEndSetAzureSubscriptionOverview(System.IAsyncResult result) {
            this.EndSetAzureSubscriptionOverview(result);
            return null;
        }
        
        /// <summary>
        /// Posts the overview outcome to SetAzureSubscriptionOverviewCompleted subscribers on the
        /// recorded synchronization context.
        /// </summary>
        private void OnSetAzureSubscriptionOverviewCompleted(object state) {
            if ((this.SetAzureSubscriptionOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureSubscriptionOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState for the subscription overview upload.
        /// </summary>
        public void SetAzureSubscriptionOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview) {
            this.SetAzureSubscriptionOverviewAsync(username, password, computerIdentifier, overview, null);
        }

        /// <summary>
        /// Event-based subscription overview upload. Attach to
        /// SetAzureSubscriptionOverviewCompleted first to learn whether it succeeded.
        /// </summary>
        public void SetAzureSubscriptionOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview, object userState) {
            if ((this.onBeginSetAzureSubscriptionOverviewDelegate == null)) {
                this.onBeginSetAzureSubscriptionOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetAzureSubscriptionOverview);
            }
            if ((this.onEndSetAzureSubscriptionOverviewDelegate == null)) {
                this.onEndSetAzureSubscriptionOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetAzureSubscriptionOverview);
            }
            if ((this.onSetAzureSubscriptionOverviewCompletedDelegate == null)) {
                this.onSetAzureSubscriptionOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureSubscriptionOverviewCompleted);
            }
            // Packs the overview call's arguments in the same fixed order that
            // OnBeginSetAzureSubscriptionOverview reads back.
            base.InvokeAsync(this.onBeginSetAzureSubscriptionOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetAzureSubscriptionOverviewDelegate, this.onSetAzureSubscriptionOverviewCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of Azure subscription details, forwarded directly to the channel.
        /// </summary>
        public void SetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details) {
            this.Channel.SetAzureSubscriptionDetails(username, password, computerIdentifier, details);
        }

        /// <summary>
        /// APM begin for the subscription details upload. It returns the channel's IAsyncResult,
        /// which EndSetAzureSubscriptionDetails later consumes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginSetAzureSubscriptionDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        /// <summary>
        /// Ends the subscription details upload and rethrows any error raised during the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureSubscriptionDetails(System.IAsyncResult result) {
            this.Channel.EndSetAzureSubscriptionDetails(result);
        }
        
        /// <summary>
        /// Adapter for InvokeAsync that reads the four details upload arguments back from the array
        /// by index, with the AzureSubscriptionDetails value at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetAzureSubscriptionDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureSubscriptionDetails details = ((RalleZa.Types.AzureSubscriptionDetails)(inValues[3]));
            return this.BeginSetAzureSubscriptionDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the details upload produces no values. The End call still has to
        /// run so the operation completes and any error is observed.
        /// </summary>
        private object[] OnEndSetAzureSubscriptionDetails(System.IAsyncResult result) {
            this.EndSetAzureSubscriptionDetails(result);
            return null;
        }
    }
}
