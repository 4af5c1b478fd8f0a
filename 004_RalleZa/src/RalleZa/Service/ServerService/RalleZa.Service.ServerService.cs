/*
 * Client proxy over the IServer channel that sends one computer's status data (username, password,
 * computer identifier and one payload object) to a remote service, plus a single Sync
 * request/response call. Each operation can be reached three ways: a blocking call straight on
 * base.Channel, a Begin/End pair in the IAsyncResult pattern, and an event-based XxxAsync method.
 * The event-based path packs its arguments into an object array and gives ClientBase.InvokeAsync a
 * begin delegate, an end delegate and a completion callback. The private OnBegin, OnEnd and
 * OnCompleted helpers then unpack that array, call Begin and End, and raise the matching Completed
 * event. The three delegate fields for each operation are filled on first use and reused by later
 * calls on the same client instance.
 */
namespace RalleZa.Service.ServerService {

    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        /// <summary>
        /// Event-based upload of ERA client details. It returns at once, and the outcome arrives
        /// later through the callback stored in onSetERAClientDetailsCompletedDelegate.
        /// </summary>
        public void SetERAClientDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details, object userState) {
            // Delegates are built on the first call and kept in fields, so later calls reuse them
            // instead of allocating three new delegates each time.
            if ((this.onBeginSetERAClientDetailsDelegate == null)) {
                this.onBeginSetERAClientDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetERAClientDetails);
            }
            if ((this.onEndSetERAClientDetailsDelegate == null)) {
                this.onEndSetERAClientDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetERAClientDetails);
            }
            if ((this.onSetERAClientDetailsCompletedDelegate == null)) {
                // InvokeAsync needs a SendOrPostCallback for the completion step. It posts that
                // step to the synchronization context captured when the call starts, so handlers
                // run on the caller's context, such as a UI thread, rather than on the I/O thread.
                this.onSetERAClientDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientDetailsCompleted);
            }
            // The order username, password, computerIdentifier, details is what
            // OnBeginSetERAClientDetails reads by index. userState travels separately and comes
            // back in the event args, so handlers can tell overlapping calls apart.
            base.InvokeAsync(this.onBeginSetERAClientDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetERAClientDetailsDelegate, this.onSetERAClientDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that forwards to the channel and returns only after the service replies.
        /// Communication or fault exceptions reach the caller directly from this method.
        /// </summary>
        public void SetERAClientScans(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans) {
            base.Channel.SetERAClientScans(username, password, computerIdentifier, scans);
        }
        
        /// <summary>
        /// The Advanced setting hides this Begin/End pair from default IntelliSense listings and
        /// steers callers toward the blocking or XxxAsync forms. It does not change runtime
        /// behaviour.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClientScans(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans, System.AsyncCallback callback, object asyncState) {
            // Starts the request and returns an IAsyncResult at once. callback fires when the
            // reply or an error is ready, and asyncState comes back unchanged on that result.
            return base.Channel.BeginSetERAClientScans(username, password, computerIdentifier, scans, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClientScans(System.IAsyncResult result) {
            // Must receive the IAsyncResult from the matching BeginSetERAClientScans on this
            // client. It completes the call and rethrows any error raised while the call ran.
            base.Channel.EndSetERAClientScans(result);
        }
        
        /// <summary>
        /// Adapter from InvokeAsync's untyped begin signature to the typed Begin method. It unpacks
        /// the argument array that SetERAClientScansAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAClientScans(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // Index 3 holds the payload because SetERAClientScansAsync places scans fourth. If
            // that array is reordered without changing these casts, they throw
            // InvalidCastException or quietly swap the three strings.
            RalleZa.Types.ERAClientScans scans = ((RalleZa.Types.ERAClientScans)(inValues[3]));
            return this.BeginSetERAClientScans(username, password, computerIdentifier, scans, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call on behalf of InvokeAsync. InvokeAsync catches any exception thrown by
        /// End and delivers it as the Error of the completed event instead of throwing it.
        /// </summary>
        private object[] OnEndSetERAClientScans(System.IAsyncResult result) {
            this.EndSetERAClientScans(result);
            // A void operation has no results to pass on, so null is returned. The completed args
            // built later carry only the error, the cancel flag and the user state.
            return null;
        }
        
        private void OnSetERAClientScansCompleted(object state) {
            // With no subscribers the completion is dropped, including any error. A handler
            // attached only after the completion has been posted never sees it.
            if ((this.SetERAClientScansCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that InvokeAsync posts to this
                // callback. This method is reached only through
                // onSetERAClientScansCompletedDelegate, so the direct cast holds.
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The args are rewrapped as a plain AsyncCompletedEventArgs because a void
                // operation has no Results to expose. Handlers should check Error before treating
                // the upload as accepted.
                this.SetERAClientScansCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetERAClientScansAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans) {
            // Convenience overload that passes a null userState. This works for one call at a time
            // but gives handlers no way to tell concurrent calls apart.
            this.SetERAClientScansAsync(username, password, computerIdentifier, scans, null);
        }
        
        public void SetERAClientScansAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans, object userState) {
            // Same lazy caching as the other operations. Each operation has its own three fields,
            // so Scans never shares delegates with ScanDetails or any other call.
            if ((this.onBeginSetERAClientScansDelegate == null)) {
                this.onBeginSetERAClientScansDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetERAClientScans);
            }
            if ((this.onEndSetERAClientScansDelegate == null)) {
                this.onEndSetERAClientScansDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetERAClientScans);
            }
            if ((this.onSetERAClientScansCompletedDelegate == null)) {
                this.onSetERAClientScansCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientScansCompleted);
            }
            // scans goes fourth here to match the inValues[3] cast in OnBeginSetERAClientScans.
            // userState is passed outside the array and is not part of that indexing.
            base.InvokeAsync(this.onBeginSetERAClientScansDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        scans}, this.onEndSetERAClientScansDelegate, this.onSetERAClientScansCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous upload of scan details for the computer named by computerIdentifier. It
        /// blocks until the service answers and has no return value.
        /// </summary>
        public void SetERAClientScanDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details) {
            base.Channel.SetERAClientScanDetails(username, password, computerIdentifier, details);
        }
        
        /// <summary>
        /// Advanced hides this method from default member lists only. The XxxAsync form below calls
        /// it through OnBeginSetERAClientScanDetails.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClientScanDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details, System.AsyncCallback callback, object asyncState) {
            // Returns the channel's IAsyncResult unchanged, which EndSetERAClientScanDetails later
            // needs to finish this exact call.
            return base.Channel.BeginSetERAClientScanDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClientScanDetails(System.IAsyncResult result) {
            // Rethrows any error from the service call. Calling it twice with the same result, or
            // with a result from another operation, is outside the Begin/End contract.
            base.Channel.EndSetERAClientScanDetails(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the array from SetERAClientScanDetailsAsync. The string
        /// positions are username 0, password 1 and identifier 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetERAClientScanDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The fourth slot holds the ERAClientScanDetails object, in the same position as the
            // payload in every four-argument operation here.
            RalleZa.Types.ERAClientScanDetails details = ((RalleZa.Types.ERAClientScanDetails)(inValues[3]));
            return this.BeginSetERAClientScanDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        /// <summary>
        /// There is no return value to forward. Errors thrown by End are captured by InvokeAsync
        /// and surface in the completed event.
        /// </summary>
        private object[] OnEndSetERAClientScanDetails(System.IAsyncResult result) {
            this.EndSetERAClientScanDetails(result);
            return null;
        }
        
        private void OnSetERAClientScanDetailsCompleted(object state) {
            // The null test stops a NullReferenceException when no one listens. The call still
            // ran, but its result is ignored.
            if ((this.SetERAClientScanDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Error, Cancelled and UserState out of the InvokeAsync args. A void call
                // has nothing more to expose.
                this.SetERAClientScanDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completed event's UserState will be null for
        /// calls started this way.
        /// </summary>
        public void SetERAClientScanDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details) {
            this.SetERAClientScanDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetERAClientScanDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details, object userState) {
            // The first call on the client fills the three fields, and later calls skip these
            // branches and reuse the same delegates.
            if ((this.onBeginSetERAClientScanDetailsDelegate == null)) {
                this.onBeginSetERAClientScanDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetERAClientScanDetails);
            }
            if ((this.onEndSetERAClientScanDetailsDelegate == null)) {
                this.onEndSetERAClientScanDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetERAClientScanDetails);
            }
            if ((this.onSetERAClientScanDetailsCompletedDelegate == null)) {
                this.onSetERAClientScanDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientScanDetailsCompleted);
            }
            // Packing order matches OnBeginSetERAClientScanDetails: three strings first, then
            // details at index 3.
            base.InvokeAsync(this.onBeginSetERAClientScanDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetERAClientScanDetailsDelegate, this.onSetERAClientScanDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of a StorageCraft overview object for one computer. Exceptions from the
        /// channel propagate to the caller.
        /// </summary>
        public void SetStorageCraftOverview(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview) {
            base.Channel.SetStorageCraftOverview(username, password, computerIdentifier, overview);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftOverview(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview, System.AsyncCallback callback, object asyncState) {
            // Starts the overview upload without blocking. The callback may run on a worker
            // thread, not the caller's context; only the XxxAsync path marshals back.
            return base.Channel.BeginSetStorageCraftOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftOverview(System.IAsyncResult result) {
            // Ends the overview upload and surfaces any service or transport error as an exception
            // from this call.
            base.Channel.EndSetStorageCraftOverview(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // The cast from index 3 relies on SetStorageCraftOverviewAsync putting overview last
            // in its four-element array.
            RalleZa.Types.StorageCraftOverview overview = ((RalleZa.Types.StorageCraftOverview)(inValues[3]));
            return this.BeginSetStorageCraftOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftOverview(System.IAsyncResult result) {
            this.EndSetStorageCraftOverview(result);
            // Returns null because the overview upload yields nothing. InvokeAsync then hands a
            // null Results to the completion callback.
            return null;
        }
        
        private void OnSetStorageCraftOverviewCompleted(object state) {
            // The completion is raised only when handlers exist. A failed upload with no
            // subscribers goes unnoticed.
            if ((this.SetStorageCraftOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Hands subscribers a standard AsyncCompletedEventArgs. Reading its result
                // properties rethrows a stored Error, so check Error first.
                this.SetStorageCraftOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview) {
            // A null userState is the default for this overload, so the event's UserState is null.
            this.SetStorageCraftOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        public void SetStorageCraftOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview, object userState) {
            // Lazily creates the begin adapter for the overview upload, which InvokeAsync calls
            // with the packed argument array.
            if ((this.onBeginSetStorageCraftOverviewDelegate == null)) {
                this.onBeginSetStorageCraftOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftOverview);
            }
            if ((this.onEndSetStorageCraftOverviewDelegate == null)) {
                this.onEndSetStorageCraftOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftOverview);
            }
            if ((this.onSetStorageCraftOverviewCompletedDelegate == null)) {
                this.onSetStorageCraftOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftOverviewCompleted);
            }
            // Four values in fixed order, with overview last, feed
            // OnBeginSetStorageCraftOverview's index-based casts.
            base.InvokeAsync(this.onBeginSetStorageCraftOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetStorageCraftOverviewDelegate, this.onSetStorageCraftOverviewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous upload of the StorageCraft backup job list for a computer. It waits for the
        /// service reply.
        /// </summary>
        public void SetStorageCraftBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs) {
            base.Channel.SetStorageCraftBackupJobs(username, password, computerIdentifier, jobs);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the backup-jobs upload. asyncState is carried through to the
            // IAsyncResult.
            return base.Channel.BeginSetStorageCraftBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftBackupJobs(System.IAsyncResult result) {
            // Completes the backup-jobs upload. It must be called exactly once for each Begin to
            // observe errors.
            base.Channel.EndSetStorageCraftBackupJobs(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftBackupJobs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // jobs sits at index 3, matching SetStorageCraftBackupJobsAsync's array layout.
            RalleZa.Types.StorageCraftBackupJobs jobs = ((RalleZa.Types.StorageCraftBackupJobs)(inValues[3]));
            return this.BeginSetStorageCraftBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftBackupJobs(System.IAsyncResult result) {
            this.EndSetStorageCraftBackupJobs(result);
            // The void operation returns null here, so the later AsyncCompletedEventArgs has no
            // Results to carry.
            return null;
        }
        
        private void OnSetStorageCraftBackupJobsCompleted(object state) {
            // No handler means the outcome is dropped silently.
            if ((this.SetStorageCraftBackupJobsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The event sender is this client, so one handler can serve several client
                // instances and use the sender to tell them apart.
                this.SetStorageCraftBackupJobsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs) {
            // This overload passes null userState to the full SetStorageCraftBackupJobsAsync.
            this.SetStorageCraftBackupJobsAsync(username, password, computerIdentifier, jobs, null);
        }
        
        public void SetStorageCraftBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs, object userState) {
            // Builds and caches the begin, end and completion delegates for backup jobs on the
            // first use of this client.
            if ((this.onBeginSetStorageCraftBackupJobsDelegate == null)) {
                this.onBeginSetStorageCraftBackupJobsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftBackupJobs);
            }
            if ((this.onEndSetStorageCraftBackupJobsDelegate == null)) {
                this.onEndSetStorageCraftBackupJobsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftBackupJobs);
            }
            if ((this.onSetStorageCraftBackupJobsCompletedDelegate == null)) {
                this.onSetStorageCraftBackupJobsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftBackupJobsCompleted);
            }
            // The argument order must stay username, password, computerIdentifier, jobs for
            // OnBeginSetStorageCraftBackupJobs to unpack it.
            base.InvokeAsync(this.onBeginSetStorageCraftBackupJobsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        jobs}, this.onEndSetStorageCraftBackupJobsDelegate, this.onSetStorageCraftBackupJobsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of backup job details. It has the same credential and identifier
        /// parameters as the other uploads.
        /// </summary>
        public void SetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details) {
            base.Channel.SetStorageCraftBackupJobDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details, System.AsyncCallback callback, object asyncState) {
            // Begins the job-details upload and returns the channel's IAsyncResult for
            // EndSetStorageCraftBackupJobDetails.
            return base.Channel.BeginSetStorageCraftBackupJobDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftBackupJobDetails(System.IAsyncResult result) {
            // Finishes the job-details upload. Errors raised during the call are thrown here.
            base.Channel.EndSetStorageCraftBackupJobDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftBackupJobDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // details comes from the fourth slot that SetStorageCraftBackupJobDetailsAsync fills.
            RalleZa.Types.StorageCraftBackupJobDetails details = ((RalleZa.Types.StorageCraftBackupJobDetails)(inValues[3]));
            return this.BeginSetStorageCraftBackupJobDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftBackupJobDetails(System.IAsyncResult result) {
            this.EndSetStorageCraftBackupJobDetails(result);
            // There is nothing to return for this void operation, so null is returned.
            return null;
        }
        
        private void OnSetStorageCraftBackupJobDetailsCompleted(object state) {
            // The event fires only when subscribed. The error, cancel flag and user state are all
            // carried in the args built below.
            if ((this.SetStorageCraftBackupJobDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftBackupJobDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftBackupJobDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details) {
            // Short form that calls the full overload with null userState.
            this.SetStorageCraftBackupJobDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetStorageCraftBackupJobDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details, object userState) {
            // The first-use check leaves each delegate in place once set, so the same adapters
            // serve every later job-details call.
            if ((this.onBeginSetStorageCraftBackupJobDetailsDelegate == null)) {
                this.onBeginSetStorageCraftBackupJobDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftBackupJobDetails);
            }
            if ((this.onEndSetStorageCraftBackupJobDetailsDelegate == null)) {
                this.onEndSetStorageCraftBackupJobDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftBackupJobDetails);
            }
            if ((this.onSetStorageCraftBackupJobDetailsCompletedDelegate == null)) {
                this.onSetStorageCraftBackupJobDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftBackupJobDetailsCompleted);
            }
            // details goes fourth, matching the inValues[3] cast in
            // OnBeginSetStorageCraftBackupJobDetails.
            base.InvokeAsync(this.onBeginSetStorageCraftBackupJobDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetStorageCraftBackupJobDetailsDelegate, this.onSetStorageCraftBackupJobDetailsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous upload of StorageCraft backup history for one computer. It blocks until the
        /// reply arrives.
        /// </summary>
        public void SetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history) {
            base.Channel.SetStorageCraftBackupHistory(username, password, computerIdentifier, history);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history, System.AsyncCallback callback, object asyncState) {
            // Starts the history upload asynchronously. The caller owns calling
            // EndSetStorageCraftBackupHistory with the returned result.
            return base.Channel.BeginSetStorageCraftBackupHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftBackupHistory(System.IAsyncResult result) {
            // Completes the history upload and rethrows any failure from the service call.
            base.Channel.EndSetStorageCraftBackupHistory(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftBackupHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // history is read from index 3, as packed by SetStorageCraftBackupHistoryAsync.
            RalleZa.Types.StorageCraftBackupHistory history = ((RalleZa.Types.StorageCraftBackupHistory)(inValues[3]));
            return this.BeginSetStorageCraftBackupHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftBackupHistory(System.IAsyncResult result) {
            this.EndSetStorageCraftBackupHistory(result);
            // Returns null because the history upload produces no data.
            return null;
        }
        
        private void OnSetStorageCraftBackupHistoryCompleted(object state) {
            // When no handler is attached, completion, including failure, is dropped without
            // notice.
            if ((this.SetStorageCraftBackupHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftBackupHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftBackupHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history) {
            // Passes null userState, so concurrent history uploads started through this overload
            // look identical in their events.
            this.SetStorageCraftBackupHistoryAsync(username, password, computerIdentifier, history, null);
        }
        
        public void SetStorageCraftBackupHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history, object userState) {
            // Delegate caching for the history operation, in the same pattern as every other
            // XxxAsync method in this class.
            if ((this.onBeginSetStorageCraftBackupHistoryDelegate == null)) {
                this.onBeginSetStorageCraftBackupHistoryDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftBackupHistory);
            }
            if ((this.onEndSetStorageCraftBackupHistoryDelegate == null)) {
                this.onEndSetStorageCraftBackupHistoryDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftBackupHistory);
            }
            if ((this.onSetStorageCraftBackupHistoryCompletedDelegate == null)) {
                this.onSetStorageCraftBackupHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftBackupHistoryCompleted);
            }
            // The packed order must match OnBeginSetStorageCraftBackupHistory's index reads, with
            // history last at position 3.
            base.InvokeAsync(this.onBeginSetStorageCraftBackupHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetStorageCraftBackupHistoryDelegate, this.onSetStorageCraftBackupHistoryCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking upload of a StorageCraft license object for the identified computer.
        /// </summary>
        public void SetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license) {
            base.Channel.SetStorageCraftLicense(username, password, computerIdentifier, license);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license, System.AsyncCallback callback, object asyncState) {
            // Starts the license upload without blocking. The IAsyncResult is needed to end the
            // call.
            return base.Channel.BeginSetStorageCraftLicense(username, password, computerIdentifier, license, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftLicense(System.IAsyncResult result) {
            // Ends the license upload. A transport or service error appears as an exception here.
            base.Channel.EndSetStorageCraftLicense(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // license is cast from index 3, in the position SetStorageCraftLicenseAsync gives it.
            RalleZa.Types.StorageCraftLicense license = ((RalleZa.Types.StorageCraftLicense)(inValues[3]));
            return this.BeginSetStorageCraftLicense(username, password, computerIdentifier, license, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftLicense(System.IAsyncResult result) {
            this.EndSetStorageCraftLicense(result);
            // The void license call has no results to report, so null is returned.
            return null;
        }
        
        private void OnSetStorageCraftLicenseCompleted(object state) {
            // Raises SetStorageCraftLicenseCompleted only if something subscribed. Otherwise the
            // outcome is dropped.
            if ((this.SetStorageCraftLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftLicenseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftLicenseAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license) {
            // Calls the full overload with a null userState.
            this.SetStorageCraftLicenseAsync(username, password, computerIdentifier, license, null);
        }
        
        public void SetStorageCraftLicenseAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license, object userState) {
            // Fills the license delegates once per client instance and reuses them afterwards.
            if ((this.onBeginSetStorageCraftLicenseDelegate == null)) {
                this.onBeginSetStorageCraftLicenseDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftLicense);
            }
            if ((this.onEndSetStorageCraftLicenseDelegate == null)) {
                this.onEndSetStorageCraftLicenseDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftLicense);
            }
            if ((this.onSetStorageCraftLicenseCompletedDelegate == null)) {
                this.onSetStorageCraftLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftLicenseCompleted);
            }
            // The array layout is three strings and then license, exactly as
            // OnBeginSetStorageCraftLicense expects.
            base.InvokeAsync(this.onBeginSetStorageCraftLicenseDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        license}, this.onEndSetStorageCraftLicenseDelegate, this.onSetStorageCraftLicenseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only operation here that returns data and the only one taking a single request
        /// object instead of credentials plus identifier. It blocks until the SyncResponse arrives.
        /// </summary>
        public RalleZa.Types.SyncResponse Sync(RalleZa.Types.SyncRequest request) {
            return base.Channel.Sync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSync(RalleZa.Types.SyncRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts Sync without blocking. EndSync with the returned result yields the response.
            return base.Channel.BeginSync(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.SyncResponse EndSync(System.IAsyncResult result) {
            // Returns the SyncResponse from the finished call, or throws the error the call ended
            // with.
            return base.Channel.EndSync(result);
        }
        
        private System.IAsyncResult OnBeginSync(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only entry, matching the one-element array that SyncAsync builds.
            RalleZa.Types.SyncRequest request = ((RalleZa.Types.SyncRequest)(inValues[0]));
            return this.BeginSync(request, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, this returns the response wrapped in a one-element array.
        /// InvokeAsync stores that array as Results of the completed args.
        /// </summary>
        private object[] OnEndSync(System.IAsyncResult result) {
            RalleZa.Types.SyncResponse retVal = this.EndSync(result);
            // Position 0 of this array is where the response travels to OnSyncCompleted through
            // e.Results.
            return new object[] {
                    retVal};
        }
        
        private void OnSyncCompleted(object state) {
            if ((this.SyncCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Passes e.Results into SyncCompletedEventArgs so a handler can reach the
                // SyncResponse. When EndSync threw, there is no response, and Error holds the
                // exception instead.
                this.SyncCompleted(this, new RalleZa.Service.ServerService.SyncCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncAsync(RalleZa.Types.SyncRequest request) {
            // Forwards to the full SyncAsync with a null userState.
            this.SyncAsync(request, null);
        }
        
        public void SyncAsync(RalleZa.Types.SyncRequest request, object userState) {
            // The Sync delegates are cached like the others but point at the single-argument
            // adapters OnBeginSync and OnEndSync.
            if ((this.onBeginSyncDelegate == null)) {
                this.onBeginSyncDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSync);
            }
            if ((this.onEndSyncDelegate == null)) {
                this.onEndSyncDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSync);
            }
            if ((this.onSyncCompletedDelegate == null)) {
                this.onSyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncCompleted);
            }
            // The array carries just the request, and its position must match the inValues[0] cast
            // in OnBeginSync.
            base.InvokeAsync(this.onBeginSyncDelegate, new object[] {
                        request}, this.onEndSyncDelegate, this.onSyncCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of a WSUS overview object for one computer. Channel exceptions propagate
        /// to the caller.
        /// </summary>
        public void SetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview)
        {
            base.Channel.SetWSUSOverview(username, password, computerIdentifier, overview);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview, System.AsyncCallback callback, object asyncState)
        {
            // Begins the WSUS overview upload and returns the IAsyncResult that EndSetWSUSOverview
            // needs.
            return base.Channel.BeginSetWSUSOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSOverview(System.IAsyncResult result)
        {
            // Completes the WSUS overview upload and rethrows any error from the call.
            base.Channel.EndSetWSUSOverview(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSOverview(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            // overview is taken from index 3, as placed by SetWSUSOverviewAsync.
            RalleZa.Types.WSUSOverview overview = ((RalleZa.Types.WSUSOverview)(inValues[3]));
            return this.BeginSetWSUSOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSOverview(System.IAsyncResult result)
        {
            this.EndSetWSUSOverview(result);
            // The WSUS overview call returns nothing, so null is returned.
            return null;
        }
        
        private void OnSetWSUSOverviewCompleted(object state)
        {
            // Without subscribers the completion and any error are dropped.
            if ((this.SetWSUSOverviewCompleted != null))
            {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs because there is no result data to
                // expose.
                this.SetWSUSOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWSUSOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview)
        {
            // Short overload that passes null userState.
            this.SetWSUSOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        public void SetWSUSOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview, object userState)
        {
            if ((this.onBeginSetWSUSOverviewDelegate == null))
            {
                // The short name ClientBase<IServer> resolves to the same IServer as the fully
                // qualified form elsewhere, because this class sits in the
                // RalleZa.Service.ServerService namespace.
                this.onBeginSetWSUSOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetWSUSOverview);
            }
            if ((this.onEndSetWSUSOverviewDelegate == null))
            {
                // Caches the end adapter so later WSUS overview calls reuse it.
                this.onEndSetWSUSOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetWSUSOverview);
            }
            if ((this.onSetWSUSOverviewCompletedDelegate == null))
            {
                // The completion callback is posted through the captured synchronization context,
                // where it raises SetWSUSOverviewCompleted.
                this.onSetWSUSOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSOverviewCompleted);
            }
            // overview is packed fourth to line up with the inValues[3] cast in
            // OnBeginSetWSUSOverview.
            base.InvokeAsync(this.onBeginSetWSUSOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetWSUSOverviewDelegate, this.onSetWSUSOverviewCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking upload of WSUS synchronization info for the identified computer. It waits for
        /// the service reply.
        /// </summary>
        public void SetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo)
        {
            base.Channel.SetWSUSSynchronizationInfo(username, password, computerIdentifier, synchronizationInfo);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo, System.AsyncCallback callback, object asyncState)
        {
            // Starts the WSUS synchronization-info upload without blocking and returns the
            // channel's IAsyncResult.
            return base.Channel.BeginSetWSUSSynchronizationInfo(username, password, computerIdentifier, synchronizationInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSynchronizationInfo(System.IAsyncResult result)
        {
            // Finishes the synchronization-info upload. It must get the result from
            // BeginSetWSUSSynchronizationInfo and rethrows any failure.
            base.Channel.EndSetWSUSSynchronizationInfo(result);
        }
    }
}
