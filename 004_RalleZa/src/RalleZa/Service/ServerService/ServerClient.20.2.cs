/*
 * Forwards IIS web site, IIS application pool, error report, IP restriction and Active Directory
 * data calls to a WCF service through ClientBase<IServer>. Each operation comes in up to three
 * forms: a blocking call that goes straight to base.Channel, a Begin/End pair for the IAsyncResult
 * pattern, and an event-based ...Async method. The event-based path packs the arguments into an
 * object array and hands it to ClientBase.InvokeAsync with three delegates. The private OnBegin...
 * helper unpacks that array by position to call Begin..., OnEnd... calls End... and wraps any
 * return value, and On...Completed raises the matching ...Completed event. Those delegates are
 * stored in per-operation fields, created on the first call and reused by every later call on the
 * same client instance.
 */
namespace RalleZa.Service.ServerService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using RalleZa.Types;
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        /// <summary>
        /// SendOrPostCallback that InvokeAsync posts when the call has finished, through the
        /// synchronization context captured when the call started, so a UI caller gets the event on
        /// its own thread. SetIISWebSites returns nothing, so only the error, the cancellation flag
        /// and the user state are passed on. If no handler is attached, the outcome, including any
        /// error, is dropped.
        /// </summary>
        private void OnSetIISWebSitesCompleted(object state) {
            if ((this.SetIISWebSitesCompleted != null)) {
                // The cast holds because ClientBase passes its InvokeAsyncCompletedEventArgs as
                // state. An exception thrown by the End call is not rethrown here; it arrives in
                // e.Error.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetIISWebSitesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetIISWebSitesAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites) {
            // Convenience overload with a null user state, so handlers get no token to tell apart
            // several SetIISWebSites calls running at once.
            this.SetIISWebSitesAsync(username, password, computerIdentifier, iisWebSites, null);
        }

        /// <remarks/>
        public void SetIISWebSitesAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites, object userState) {
            // The begin, end and completion delegates are built once and cached in fields, so
            // repeated calls allocate nothing new. The null checks take no lock; two threads
            // making the first call together may each build a delegate, and either one wraps the
            // same method.
            if ((this.onBeginSetIISWebSitesDelegate == null)) {
                this.onBeginSetIISWebSitesDelegate = new BeginOperationDelegate(OnBeginSetIISWebSites);
            }
            if ((this.onEndSetIISWebSitesDelegate == null)) {
                this.onEndSetIISWebSitesDelegate = new EndOperationDelegate(OnEndSetIISWebSites);
            }
            if ((this.onSetIISWebSitesCompletedDelegate == null)) {
                this.onSetIISWebSitesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIISWebSitesCompleted);
            }
            // The array order (username, password, computerIdentifier, iisWebSites) must match the
            // positions the begin delegate unpacks. The method returns at once, and the outcome is
            // reported only through SetIISWebSitesCompleted.
            base.InvokeAsync(this.onBeginSetIISWebSitesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        iisWebSites}, this.onEndSetIISWebSitesDelegate, this.onSetIISWebSitesCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools) {
            // Blocks until the service replies. Any fault or communication failure surfaces as an
            // exception to the caller, and there is no return value to check.
            base.Channel.SetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools, System.AsyncCallback callback, object asyncState) {
            // Starts the call without blocking. The callback runs when the call completes, and
            // asyncState comes back on the returned IAsyncResult. It is marked Advanced so editors
            // may hide it in favour of SetIISApplicationPoolsAsync.
            return base.Channel.BeginSetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetIISApplicationPools(System.IAsyncResult result) {
            // Finishes a call started by BeginSetIISApplicationPools and must get that call's
            // IAsyncResult. It waits if the call is still running and rethrows any error raised
            // during it.
            base.Channel.EndSetIISApplicationPools(result);
        }
        
        /// <summary>
        /// Begin delegate for InvokeAsync. It unpacks the argument array in the order
        /// SetIISApplicationPoolsAsync packed it: indexes 0 to 2 are the three strings and index 3
        /// is the IISApplicationPools object. Changing the packing order without changing this
        /// method gives an InvalidCastException at index 3, or quietly swaps the strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetIISApplicationPools(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.IISApplicationPools iisApplicationPools = ((RalleZa.Types.IISApplicationPools)(inValues[3]));
            return this.BeginSetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. Calling EndSetIISApplicationPools completes the call and rethrows any
        /// failure, which InvokeAsync then records as the error. It returns null because the
        /// operation has no result.
        /// </summary>
        private object[] OnEndSetIISApplicationPools(System.IAsyncResult result) {
            this.EndSetIISApplicationPools(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback for the application pool operation. Like the other void operations,
        /// it reports only error, cancellation and user state, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnSetIISApplicationPoolsCompleted(object state) {
            if ((this.SetIISApplicationPoolsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetIISApplicationPoolsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetIISApplicationPoolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools) {
            // Overload without a user state; it forwards null as the token.
            this.SetIISApplicationPoolsAsync(username, password, computerIdentifier, iisApplicationPools, null);
        }
        
        /// <remarks/>
        public void SetIISApplicationPoolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools, object userState) {
            // Each delegate is created only when its field is still null, so the first event-based
            // call fixes the delegates that every later call reuses.
            if ((this.onBeginSetIISApplicationPoolsDelegate == null)) {
                this.onBeginSetIISApplicationPoolsDelegate = new BeginOperationDelegate(OnBeginSetIISApplicationPools);
            }
            if ((this.onEndSetIISApplicationPoolsDelegate == null)) {
                this.onEndSetIISApplicationPoolsDelegate = new EndOperationDelegate(OnEndSetIISApplicationPools);
            }
            if ((this.onSetIISApplicationPoolsCompletedDelegate == null)) {
                this.onSetIISApplicationPoolsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIISApplicationPoolsCompleted);
            }
            // The four values are boxed into an array in the order the begin delegate reads them.
            // Completion is signalled through SetIISApplicationPoolsCompleted, never by a return
            // value.
            base.InvokeAsync(this.onBeginSetIISApplicationPoolsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        iisApplicationPools}, this.onEndSetIISApplicationPoolsDelegate, this.onSetIISApplicationPoolsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ReportError(RalleZa.Types.ErrorType error) {
            // Unlike most operations here, this sends only the ErrorType with no username or
            // password. It blocks until the service replies.
            base.Channel.ReportError(error);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportError(RalleZa.Types.ErrorType error, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start for ReportError. The caller must later pass the returned
            // IAsyncResult to EndReportError to finish the call and see any failure.
            return base.Channel.BeginReportError(error, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndReportError(System.IAsyncResult result) {
            // Completes the ReportError call and rethrows any error that occurred while it ran.
            base.Channel.EndReportError(result);
        }
        
        /// <summary>
        /// The argument array for this operation has a single element, so inValues[0] is the
        /// ErrorType packed by ReportErrorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginReportError(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.ErrorType error = ((RalleZa.Types.ErrorType)(inValues[0]));
            return this.BeginReportError(error, callback, asyncState);
        }
        
        /// <summary>
        /// The operation has no result, so null is handed back to InvokeAsync. Any exception from
        /// EndReportError propagates, and InvokeAsync places it in the completion args.
        /// </summary>
        private object[] OnEndReportError(System.IAsyncResult result) {
            this.EndReportError(result);
            return null;
        }
        
        /// <summary>
        /// Raises ReportErrorCompleted with the error, cancellation flag and user state taken from
        /// the InvokeAsync completion args.
        /// </summary>
        private void OnReportErrorCompleted(object state) {
            if ((this.ReportErrorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReportErrorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReportErrorAsync(RalleZa.Types.ErrorType error) {
            // Forwards with a null user state.
            this.ReportErrorAsync(error, null);
        }
        
        /// <remarks/>
        public void ReportErrorAsync(RalleZa.Types.ErrorType error, object userState) {
            // Delegate fields for ReportError are filled lazily, just as for the other operations,
            // and kept for the client's lifetime.
            if ((this.onBeginReportErrorDelegate == null)) {
                this.onBeginReportErrorDelegate = new BeginOperationDelegate(OnBeginReportError);
            }
            if ((this.onEndReportErrorDelegate == null)) {
                this.onEndReportErrorDelegate = new EndOperationDelegate(OnEndReportError);
            }
            if ((this.onReportErrorCompletedDelegate == null)) {
                this.onReportErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportErrorCompleted);
            }
            // The one-element array matches the single index read by the begin delegate. Handlers
            // learn the outcome only from ReportErrorCompleted.
            base.InvokeAsync(this.onBeginReportErrorDelegate, new object[] {
                        error}, this.onEndReportErrorDelegate, this.onReportErrorCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ReportErrors(string username, string password, RalleZa.Types.ErrorType error) {
            // Credentialed variant of error reporting: the ErrorType is sent together with
            // username and password. It blocks until the service replies.
            base.Channel.ReportErrors(username, password, error);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportErrors(string username, string password, RalleZa.Types.ErrorType error, System.AsyncCallback callback, object asyncState) {
            // Starts ReportErrors without blocking. The returned IAsyncResult must later be passed
            // to EndReportErrors.
            return base.Channel.BeginReportErrors(username, password, error, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndReportErrors(System.IAsyncResult result) {
            // Finishes the ReportErrors call and rethrows any failure raised while it ran.
            base.Channel.EndReportErrors(result);
        }
        
        /// <summary>
        /// Unpacks three values by position: username at 0, password at 1 and the ErrorType at 2,
        /// matching ReportErrorsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginReportErrors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ErrorType error = ((RalleZa.Types.ErrorType)(inValues[2]));
            return this.BeginReportErrors(username, password, error, callback, asyncState);
        }
        
        /// <summary>
        /// No return value, so null is passed back and the completion args carry no results.
        /// </summary>
        private object[] OnEndReportErrors(System.IAsyncResult result) {
            this.EndReportErrors(result);
            return null;
        }
        
        /// <summary>
        /// Raises ReportErrorsCompleted when a handler is attached. Without one, any error reported
        /// in e.Error goes unseen.
        /// </summary>
        private void OnReportErrorsCompleted(object state) {
            if ((this.ReportErrorsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReportErrorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReportErrorsAsync(string username, string password, RalleZa.Types.ErrorType error) {
            // Overload that passes a null user state.
            this.ReportErrorsAsync(username, password, error, null);
        }
        
        /// <remarks/>
        public void ReportErrorsAsync(string username, string password, RalleZa.Types.ErrorType error, object userState) {
            // Lazily creates the cached begin, end and completion delegates for ReportErrors.
            if ((this.onBeginReportErrorsDelegate == null)) {
                this.onBeginReportErrorsDelegate = new BeginOperationDelegate(OnBeginReportErrors);
            }
            if ((this.onEndReportErrorsDelegate == null)) {
                this.onEndReportErrorsDelegate = new EndOperationDelegate(OnEndReportErrors);
            }
            if ((this.onReportErrorsCompletedDelegate == null)) {
                this.onReportErrorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportErrorsCompleted);
            }
            // Starts the event-based call. The argument order (username, password, error) must
            // match the indexes used in OnBeginReportErrors.
            base.InvokeAsync(this.onBeginReportErrorsDelegate, new object[] {
                        username,
                        password,
                        error}, this.onEndReportErrorsDelegate, this.onReportErrorsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password) {
            // Blocking read that returns the IPRestriction array from the service. The caller gets
            // whatever the service sent, which may be empty or null.
            return base.Channel.GetIPRestrictions(username, password);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIPRestrictions(string username, string password, System.AsyncCallback callback, object asyncState) {
            // Starts GetIPRestrictions without blocking. The restrictions are obtained only by
            // passing the returned IAsyncResult to EndGetIPRestrictions.
            return base.Channel.BeginGetIPRestrictions(username, password, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RalleZa.Types.IPRestriction[] EndGetIPRestrictions(System.IAsyncResult result) {
            // Completes the call and returns the array, or rethrows the failure.
            return base.Channel.EndGetIPRestrictions(result);
        }
        
        /// <summary>
        /// Only two values are packed for this operation: username at index 0 and password at index
        /// 1.
        /// </summary>
        private System.IAsyncResult OnBeginGetIPRestrictions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetIPRestrictions(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, the result is kept here.
        /// </summary>
        private object[] OnEndGetIPRestrictions(System.IAsyncResult result) {
            RalleZa.Types.IPRestriction[] retVal = this.EndGetIPRestrictions(result);
            // The array is wrapped as the single element of an object array, so it travels to the
            // completion callback as e.Results with the restrictions at position 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that forwards the results as well as the status fields.
        /// </summary>
        private void OnGetIPRestrictionsCompleted(object state) {
            if ((this.GetIPRestrictionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // e.Results is passed into GetIPRestrictionsCompletedEventArgs so handlers can
                // read the returned array. If the call failed, e.Error is set and no result array
                // was produced.
                this.GetIPRestrictionsCompleted(this, new GetIPRestrictionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetIPRestrictionsAsync(string username, string password) {
            // Overload with a null user state.
            this.GetIPRestrictionsAsync(username, password, null);
        }
        
        /// <remarks/>
        public void GetIPRestrictionsAsync(string username, string password, object userState) {
            // Lazily creates and caches the three delegates used for the event-based
            // GetIPRestrictions call.
            if ((this.onBeginGetIPRestrictionsDelegate == null)) {
                this.onBeginGetIPRestrictionsDelegate = new BeginOperationDelegate(OnBeginGetIPRestrictions);
            }
            if ((this.onEndGetIPRestrictionsDelegate == null)) {
                this.onEndGetIPRestrictionsDelegate = new EndOperationDelegate(OnEndGetIPRestrictions);
            }
            if ((this.onGetIPRestrictionsCompletedDelegate == null)) {
                this.onGetIPRestrictionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIPRestrictionsCompleted);
            }
            // Packs username and password in the order OnBeginGetIPRestrictions reads them. The
            // restrictions arrive later through GetIPRestrictionsCompleted.
            base.InvokeAsync(this.onBeginGetIPRestrictionsDelegate, new object[] {
                        username,
                        password}, this.onEndGetIPRestrictionsDelegate, this.onGetIPRestrictionsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool SetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions) {
            // Blocking call that sends the whole IPRestriction array and returns the service's
            // boolean answer unchanged.
            return base.Channel.SetIPRestrictions(username, password, ipRestrictions);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions, System.AsyncCallback callback, object asyncState) {
            // Starts SetIPRestrictions without blocking. The boolean answer comes only from
            // EndSetIPRestrictions.
            return base.Channel.BeginSetIPRestrictions(username, password, ipRestrictions, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool EndSetIPRestrictions(System.IAsyncResult result) {
            // Returns the service's boolean answer, or rethrows a failure, for the call identified
            // by result.
            return base.Channel.EndSetIPRestrictions(result);
        }
        
        /// <summary>
        /// Index 2 holds the IPRestriction array. The cast is to the array type, so the packed
        /// value must be an IPRestriction[] or null.
        /// </summary>
        private System.IAsyncResult OnBeginSetIPRestrictions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.IPRestriction[] ipRestrictions = ((RalleZa.Types.IPRestriction[])(inValues[2]));
            return this.BeginSetIPRestrictions(username, password, ipRestrictions, callback, asyncState);
        }
        
        /// <summary>
        /// The bool from EndSetIPRestrictions is boxed as the single element of the results array,
        /// so a true answer reaches the completion handler as e.Results[0].
        /// </summary>
        private object[] OnEndSetIPRestrictions(System.IAsyncResult result) {
            bool retVal = this.EndSetIPRestrictions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for SetIPRestrictions that passes on the results array as well as
        /// the status fields.
        /// </summary>
        private void OnSetIPRestrictionsCompleted(object state) {
            if ((this.SetIPRestrictionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // SetIPRestrictionsCompletedEventArgs gets e.Results, so handlers can read the
                // boolean answer. After a failure only e.Error is meaningful.
                this.SetIPRestrictionsCompleted(this, new SetIPRestrictionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetIPRestrictionsAsync(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions) {
            // Overload with a null user state.
            this.SetIPRestrictionsAsync(username, password, ipRestrictions, null);
        }
        
        /// <remarks/>
        public void SetIPRestrictionsAsync(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions, object userState) {
            // The three delegates for SetIPRestrictions are built on the first event-based call
            // and reused afterwards.
            if ((this.onBeginSetIPRestrictionsDelegate == null)) {
                this.onBeginSetIPRestrictionsDelegate = new BeginOperationDelegate(OnBeginSetIPRestrictions);
            }
            if ((this.onEndSetIPRestrictionsDelegate == null)) {
                this.onEndSetIPRestrictionsDelegate = new EndOperationDelegate(OnEndSetIPRestrictions);
            }
            if ((this.onSetIPRestrictionsCompletedDelegate == null)) {
                this.onSetIPRestrictionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIPRestrictionsCompleted);
            }
            // The packing order (username, password, ipRestrictions) mirrors the unpacking in
            // OnBeginSetIPRestrictions.
            base.InvokeAsync(this.onBeginSetIPRestrictionsDelegate, new object[] {
                        username,
                        password,
                        ipRestrictions}, this.onEndSetIPRestrictionsDelegate, this.onSetIPRestrictionsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails) {
            // Sends the ADDetails for the computer named by computerIdentifier together with the
            // credentials. It blocks until the service replies and returns nothing.
            base.Channel.SetADDetails(username, password, computerIdentifier, adDetails);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start for SetADDetails. It must be paired with EndSetADDetails using
            // the returned IAsyncResult.
            return base.Channel.BeginSetADDetails(username, password, computerIdentifier, adDetails, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetADDetails(System.IAsyncResult result) {
            // Finishes SetADDetails and rethrows any failure raised while it ran.
            base.Channel.EndSetADDetails(result);
        }
        
        /// <summary>
        /// Reads the four packed values by position. The ADDetails object sits at index 3, after
        /// the three strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetADDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADDetails adDetails = ((RalleZa.Types.ADDetails)(inValues[3]));
            return this.BeginSetADDetails(username, password, computerIdentifier, adDetails, callback, asyncState);
        }
        
        /// <summary>
        /// No result to return, so null goes back to InvokeAsync.
        /// </summary>
        private object[] OnEndSetADDetails(System.IAsyncResult result) {
            this.EndSetADDetails(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetADDetailsCompleted with error, cancellation and user state. Nothing is raised
        /// to anyone if no handler is attached.
        /// </summary>
        private void OnSetADDetailsCompleted(object state) {
            if ((this.SetADDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetADDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails) {
            // Forwards with a null user state.
            this.SetADDetailsAsync(username, password, computerIdentifier, adDetails, null);
        }
        
        /// <remarks/>
        public void SetADDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails, object userState) {
            // Caches the begin, end and completion delegates for SetADDetails on first use.
            if ((this.onBeginSetADDetailsDelegate == null)) {
                this.onBeginSetADDetailsDelegate = new BeginOperationDelegate(OnBeginSetADDetails);
            }
            if ((this.onEndSetADDetailsDelegate == null)) {
                this.onEndSetADDetailsDelegate = new EndOperationDelegate(OnEndSetADDetails);
            }
            if ((this.onSetADDetailsCompletedDelegate == null)) {
                this.onSetADDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADDetailsCompleted);
            }
            // The array order must match OnBeginSetADDetails, where index 3 is cast to ADDetails.
            base.InvokeAsync(this.onBeginSetADDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        adDetails}, this.onEndSetADDetailsDelegate, this.onSetADDetailsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult) {
            // Sends an ADUserSearchResult for the given computer. It blocks until the service
            // replies.
            base.Channel.SetADUserSearchResult(username, password, computerIdentifier, searchResult);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start for SetADUserSearchResult, finished later by
            // EndSetADUserSearchResult.
            return base.Channel.BeginSetADUserSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetADUserSearchResult(System.IAsyncResult result) {
            // Completes the call and rethrows any failure raised while it ran.
            base.Channel.EndSetADUserSearchResult(result);
        }
        
        /// <summary>
        /// Unpacks username, password and computerIdentifier from indexes 0 to 2, and the
        /// ADUserSearchResult from index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetADUserSearchResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADUserSearchResult searchResult = ((RalleZa.Types.ADUserSearchResult)(inValues[3]));
            return this.BeginSetADUserSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because SetADUserSearchResult has no result.
        /// </summary>
        private object[] OnEndSetADUserSearchResult(System.IAsyncResult result) {
            this.EndSetADUserSearchResult(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback. It copies only the status fields, as there is no result to report.
        /// </summary>
        private void OnSetADUserSearchResultCompleted(object state) {
            if ((this.SetADUserSearchResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetADUserSearchResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADUserSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult) {
            // Overload with a null user state.
            this.SetADUserSearchResultAsync(username, password, computerIdentifier, searchResult, null);
        }
        
        /// <remarks/>
        public void SetADUserSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult, object userState) {
            // Builds and caches the SetADUserSearchResult delegates on the first event-based call.
            if ((this.onBeginSetADUserSearchResultDelegate == null)) {
                this.onBeginSetADUserSearchResultDelegate = new BeginOperationDelegate(OnBeginSetADUserSearchResult);
            }
            if ((this.onEndSetADUserSearchResultDelegate == null)) {
                this.onEndSetADUserSearchResultDelegate = new EndOperationDelegate(OnEndSetADUserSearchResult);
            }
            if ((this.onSetADUserSearchResultCompletedDelegate == null)) {
                this.onSetADUserSearchResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADUserSearchResultCompleted);
            }
            // The packing order must stay in step with OnBeginSetADUserSearchResult. The outcome
            // is reported through SetADUserSearchResultCompleted.
            base.InvokeAsync(this.onBeginSetADUserSearchResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        searchResult}, this.onEndSetADUserSearchResultDelegate, this.onSetADUserSearchResultCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers) {
            // Sends the ADLockedUsers data for the given computer. It blocks until the service
            // replies.
            base.Channel.SetADLockedUsers(username, password, computerIdentifier, lockedUsers);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers, System.AsyncCallback callback, object asyncState) {
            // Starts SetADLockedUsers without blocking. The caller finishes it with
            // EndSetADLockedUsers.
            return base.Channel.BeginSetADLockedUsers(username, password, computerIdentifier, lockedUsers, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetADLockedUsers(System.IAsyncResult result) {
            // Finishes the call identified by result and rethrows any failure.
            base.Channel.EndSetADLockedUsers(result);
        }
        
        /// <summary>
        /// Index 3 is cast to ADLockedUsers; the three strings come first, in the same order as the
        /// blocking method's parameters.
        /// </summary>
        private System.IAsyncResult OnBeginSetADLockedUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADLockedUsers lockedUsers = ((RalleZa.Types.ADLockedUsers)(inValues[3]));
            return this.BeginSetADLockedUsers(username, password, computerIdentifier, lockedUsers, callback, asyncState);
        }
        
        /// <summary>
        /// Null is returned because there is no result value.
        /// </summary>
        private object[] OnEndSetADLockedUsers(System.IAsyncResult result) {
            this.EndSetADLockedUsers(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetADLockedUsersCompleted only when at least one handler is attached.
        /// </summary>
        private void OnSetADLockedUsersCompleted(object state) {
            if ((this.SetADLockedUsersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetADLockedUsersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADLockedUsersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers) {
            // Overload with a null user state.
            this.SetADLockedUsersAsync(username, password, computerIdentifier, lockedUsers, null);
        }
        
        /// <remarks/>
        public void SetADLockedUsersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers, object userState) {
            // Caches the SetADLockedUsers delegates so later calls reuse them.
            if ((this.onBeginSetADLockedUsersDelegate == null)) {
                this.onBeginSetADLockedUsersDelegate = new BeginOperationDelegate(OnBeginSetADLockedUsers);
            }
            if ((this.onEndSetADLockedUsersDelegate == null)) {
                this.onEndSetADLockedUsersDelegate = new EndOperationDelegate(OnEndSetADLockedUsers);
            }
            if ((this.onSetADLockedUsersCompletedDelegate == null)) {
                this.onSetADLockedUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADLockedUsersCompleted);
            }
            // The argument order must match OnBeginSetADLockedUsers, which casts index 3 to
            // ADLockedUsers.
            base.InvokeAsync(this.onBeginSetADLockedUsersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        lockedUsers}, this.onEndSetADLockedUsersDelegate, this.onSetADLockedUsersCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser) {
            // Sends a single ADUser record for the given computer. It blocks until the service
            // replies.
            base.Channel.SetADUser(username, password, computerIdentifier, adUser);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start for SetADUser, to be completed with EndSetADUser.
            return base.Channel.BeginSetADUser(username, password, computerIdentifier, adUser, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetADUser(System.IAsyncResult result) {
            // Completes SetADUser and rethrows any failure raised while it ran.
            base.Channel.EndSetADUser(result);
        }
        
        /// <summary>
        /// Unpacks the four values by position. The ADUser object is at index 3.
        /// </summary>
        private System.IAsyncResult OnBeginSetADUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADUser adUser = ((RalleZa.Types.ADUser)(inValues[3]));
            return this.BeginSetADUser(username, password, computerIdentifier, adUser, callback, asyncState);
        }
        
        /// <summary>
        /// No result value, so null is handed back.
        /// </summary>
        private object[] OnEndSetADUser(System.IAsyncResult result) {
            this.EndSetADUser(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback for SetADUser that forwards only the error, cancellation and
        /// user-state fields.
        /// </summary>
        private void OnSetADUserCompleted(object state) {
            if ((this.SetADUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetADUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADUserAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser) {
            // Overload that passes a null user state.
            this.SetADUserAsync(username, password, computerIdentifier, adUser, null);
        }
        
        /// <remarks/>
        public void SetADUserAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser, object userState) {
            // Lazily creates and stores the three SetADUser delegates.
            if ((this.onBeginSetADUserDelegate == null)) {
                this.onBeginSetADUserDelegate = new BeginOperationDelegate(OnBeginSetADUser);
            }
            if ((this.onEndSetADUserDelegate == null)) {
                this.onEndSetADUserDelegate = new EndOperationDelegate(OnEndSetADUser);
            }
            if ((this.onSetADUserCompletedDelegate == null)) {
                this.onSetADUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADUserCompleted);
            }
            // The packing order must match OnBeginSetADUser. The result is reported through
            // SetADUserCompleted.
            base.InvokeAsync(this.onBeginSetADUserDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        adUser}, this.onEndSetADUserDelegate, this.onSetADUserCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult) {
            // Sends an ADGroupSearchResult for the given computer. It blocks until the service
            // replies.
            base.Channel.SetADGroupSearchResult(username, password, computerIdentifier, searchResult);
        }
        
        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start for SetADGroupSearchResult, finished later by
            // EndSetADGroupSearchResult.
            return base.Channel.BeginSetADGroupSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
        }

        /// <remarks/>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndSetADGroupSearchResult(System.IAsyncResult result) {
            // Completes the call and rethrows any failure raised while it ran.
            base.Channel.EndSetADGroupSearchResult(result);
        }
        
        /// <summary>
        /// Casts index 3 to ADGroupSearchResult after the three strings at indexes 0 to 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetADGroupSearchResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADGroupSearchResult searchResult = ((RalleZa.Types.ADGroupSearchResult)(inValues[3]));
            return this.BeginSetADGroupSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null since the operation produces no result.
        /// </summary>
        private object[] OnEndSetADGroupSearchResult(System.IAsyncResult result) {
            this.EndSetADGroupSearchResult(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetADGroupSearchResultCompleted with the status fields when a handler is
        /// attached.
        /// </summary>
        private void OnSetADGroupSearchResultCompleted(object state) {
            if ((this.SetADGroupSearchResultCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetADGroupSearchResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADGroupSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult) {
            // Forwards to the overload that takes a user state, passing null, so the completion
            // event carries no token.
            this.SetADGroupSearchResultAsync(username, password, computerIdentifier, searchResult, null);
        }
    }
}
