/*
 * Client proxy members that forward calls to a remote IServer service over the WCF channel. Each
 * operation comes in three forms: a blocking call, a Begin/End pair, and an event-based XAsync
 * method. The event-based form packs its arguments into an object array and hands
 * ClientBase.InvokeAsync three delegates. OnBeginX unpacks the array and starts the Begin call,
 * OnEndX finishes the call and wraps any return value in an array, and OnXCompleted then raises
 * the XCompleted event. The delegates sit in per-operation fields that are filled on first use and
 * reused after. Every operation except ReportError sends a username and password with its payload.
 */
namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        /// <summary>
        /// InvokeAsync posts this callback once the SetIISDetails call has ended. Handlers
        /// therefore run on the synchronization context captured when the call began. With no
        /// subscriber the outcome is dropped silently, including any Error.
        /// </summary>
        private void OnSetIISDetailsCompleted(object state) {
			if ((this.SetIISDetailsCompleted != null)) {
				// ClientBase passes its InvokeAsyncCompletedEventArgs as the state object. The
				// cast would fail only if this method were wired to some other callback.
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				// A void operation has no Results, so the plain AsyncCompletedEventArgs carries
				// only the error, the cancel flag and the caller's token. Handlers must check
				// Error before assuming the update reached the service.
				this.SetIISDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// With a null userState, handlers can't tell overlapping SetIISDetails calls apart by
		/// token.
		/// </summary>
		public void SetIISDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails) {
			this.SetIISDetailsAsync(username, password, computerIdentifier, iisDetails, null);
		}

		/// <summary>
		/// Builds each delegate on the first call and caches it in a field, so later calls reuse
		/// the same instances. The three null checks are independent, so each field is filled on
		/// its own. The order of the argument array must match the indexes OnBeginSetIISDetails
		/// reads.
		/// </summary>
		public void SetIISDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails, object userState) {
			if ((this.onBeginSetIISDetailsDelegate == null)) {
				this.onBeginSetIISDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetIISDetails);
			}
			if ((this.onEndSetIISDetailsDelegate == null)) {
				this.onEndSetIISDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetIISDetails);
			}
			if ((this.onSetIISDetailsCompletedDelegate == null)) {
				this.onSetIISDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIISDetailsCompleted);
			}
			// Returns at once; the network call, the End step and the completion event all happen
			// later. A fault from the service shows up as Error in SetIISDetailsCompleted instead
			// of being thrown here.
			this.InvokeAsync(this.onBeginSetIISDetailsDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            iisDetails}, this.onEndSetIISDetailsDelegate, this.onSetIISDetailsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Blocks until the service replies. A fault or communication failure is thrown straight to
		/// the caller.
		/// </summary>
		public void SetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites) {
			base.Channel.SetIISWebSites(username, password, computerIdentifier, iisWebSites);
		}
		
		/// <summary>
		/// EditorBrowsableState.Advanced hides this pair from IntelliSense. Callers who use it must
		/// pass the returned IAsyncResult to EndSetIISWebSites to finish the call and observe any
		/// error.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetIISWebSites(username, password, computerIdentifier, iisWebSites, callback, asyncState);
		}
		
		/// <summary>
		/// Waits for the call to finish if it hasn't already, and rethrows any fault raised by the
		/// service.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndSetIISWebSites(System.IAsyncResult result) {
			base.Channel.EndSetIISWebSites(result);
		}
		
		/// <summary>
		/// Unpacks the array built in SetIISWebSitesAsync by position. Indexes 0 to 2 are all
		/// strings, so swapping them would not throw; it would silently send, for example, the
		/// password as the username. Index 3 throws InvalidCastException unless it holds an
		/// IISWebSites, though a null value casts through.
		/// </summary>
		private System.IAsyncResult OnBeginSetIISWebSites(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string computerIdentifier = ((string)(inValues[2]));
			RalleZa.Types.IISWebSites iisWebSites = ((RalleZa.Types.IISWebSites)(inValues[3]));
			return this.BeginSetIISWebSites(username, password, computerIdentifier, iisWebSites, callback, asyncState);
		}
		
		/// <summary>
		/// Returns null because the operation yields nothing. OnSetIISWebSitesCompleted therefore
		/// never reads e.Results.
		/// </summary>
		private object[] OnEndSetIISWebSites(System.IAsyncResult result) {
			this.EndSetIISWebSites(result);
			return null;
		}
		
		/// <summary>
		/// Runs on the captured context after OnEndSetIISWebSites. It raises
		/// SetIISWebSitesCompleted only when a handler is attached.
		/// </summary>
		private void OnSetIISWebSitesCompleted(object state) {
			if ((this.SetIISWebSitesCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				// Forwards the caller's userState unchanged, so handlers can match this completion
				// to the SetIISWebSitesAsync call that started it.
				this.SetIISWebSitesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		/// <summary>
		/// Same as the five-argument overload, with a null userState.
		/// </summary>
		public void SetIISWebSitesAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites) {
			this.SetIISWebSitesAsync(username, password, computerIdentifier, iisWebSites, null);
		}

		/// <summary>
		/// Same lazy setup as the other XAsync methods. The array slots are 0 username, 1 password,
		/// 2 computerIdentifier and 3 iisWebSites, and OnBeginSetIISWebSites reads them in that
		/// order.
		/// </summary>
		public void SetIISWebSitesAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites, object userState) {
			if ((this.onBeginSetIISWebSitesDelegate == null)) {
				this.onBeginSetIISWebSitesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetIISWebSites);
			}
			if ((this.onEndSetIISWebSitesDelegate == null)) {
				this.onEndSetIISWebSitesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetIISWebSites);
			}
			if ((this.onSetIISWebSitesCompletedDelegate == null)) {
				this.onSetIISWebSitesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIISWebSitesCompleted);
			}
			// Non-blocking. Errors arrive through SetIISWebSitesCompleted, not as exceptions from
			// this call.
			this.InvokeAsync(this.onBeginSetIISWebSitesDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            iisWebSites}, this.onEndSetIISWebSitesDelegate, this.onSetIISWebSitesCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Same pattern as SetIISWebSites, carrying an IISApplicationPools payload instead.
		/// </summary>
		public void SetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools) {
			base.Channel.SetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools);
		}
		
		/// <summary>
		/// Advanced-only Begin half. It must be paired with EndSetIISApplicationPools on the same
		/// IAsyncResult.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools, callback, asyncState);
		}
		
		/// <summary>
		/// Completes the call and rethrows any service fault.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndSetIISApplicationPools(System.IAsyncResult result) {
			base.Channel.EndSetIISApplicationPools(result);
		}
		
		/// <summary>
		/// Reads slot 0 as username, 1 as password, 2 as computerIdentifier and 3 as the pools
		/// payload. This matches the array packed in SetIISApplicationPoolsAsync.
		/// </summary>
		private System.IAsyncResult OnBeginSetIISApplicationPools(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string computerIdentifier = ((string)(inValues[2]));
			RalleZa.Types.IISApplicationPools iisApplicationPools = ((RalleZa.Types.IISApplicationPools)(inValues[3]));
			return this.BeginSetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools, callback, asyncState);
		}
		
		/// <summary>
		/// No return value, so the result array is null.
		/// </summary>
		private object[] OnEndSetIISApplicationPools(System.IAsyncResult result) {
			this.EndSetIISApplicationPools(result);
			return null;
		}
		
		/// <summary>
		/// Raises SetIISApplicationPoolsCompleted with only error, cancel and token information,
		/// because the operation is void.
		/// </summary>
		private void OnSetIISApplicationPoolsCompleted(object state) {
			if ((this.SetIISApplicationPoolsCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.SetIISApplicationPoolsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void SetIISApplicationPoolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools) {
			this.SetIISApplicationPoolsAsync(username, password, computerIdentifier, iisApplicationPools, null);
		}

		/// <summary>
		/// The three delegate fields are filled once and reused for every later
		/// SetIISApplicationPoolsAsync call on this client.
		/// </summary>
		public void SetIISApplicationPoolsAsync(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools, object userState) {
			if ((this.onBeginSetIISApplicationPoolsDelegate == null)) {
				this.onBeginSetIISApplicationPoolsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetIISApplicationPools);
			}
			if ((this.onEndSetIISApplicationPoolsDelegate == null)) {
				this.onEndSetIISApplicationPoolsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetIISApplicationPools);
			}
			if ((this.onSetIISApplicationPoolsCompletedDelegate == null)) {
				this.onSetIISApplicationPoolsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIISApplicationPoolsCompleted);
			}
			// Argument order here must stay in step with OnBeginSetIISApplicationPools.
			this.InvokeAsync(this.onBeginSetIISApplicationPoolsDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            iisApplicationPools}, this.onEndSetIISApplicationPoolsDelegate, this.onSetIISApplicationPoolsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Unlike ReportErrors, sends only the ErrorType, with no username or password.
		/// </summary>
		public void ReportError(RalleZa.Types.ErrorType error) {
			base.Channel.ReportError(error);
		}
		
		/// <summary>
		/// Advanced Begin half of ReportError. It must be finished with EndReportError.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginReportError(RalleZa.Types.ErrorType error, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginReportError(error, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndReportError(System.IAsyncResult result) {
			base.Channel.EndReportError(result);
		}
		
		/// <summary>
		/// The array has a single slot: inValues[0] is the error packed by ReportErrorAsync.
		/// </summary>
		private System.IAsyncResult OnBeginReportError(object[] inValues, System.AsyncCallback callback, object asyncState) {
			RalleZa.Types.ErrorType error = ((RalleZa.Types.ErrorType)(inValues[0]));
			return this.BeginReportError(error, callback, asyncState);
		}
		
		/// <summary>
		/// Void operation, so the result array is null.
		/// </summary>
		private object[] OnEndReportError(System.IAsyncResult result) {
			this.EndReportError(result);
			return null;
		}
		
		/// <summary>
		/// Raises ReportErrorCompleted on the captured context if anyone listens. Otherwise a
		/// failed report goes unnoticed.
		/// </summary>
		private void OnReportErrorCompleted(object state) {
			if ((this.ReportErrorCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.ReportErrorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void ReportErrorAsync(RalleZa.Types.ErrorType error) {
			this.ReportErrorAsync(error, null);
		}

		/// <summary>
		/// Creates the three ReportError delegates on first use, then queues the one-element
		/// argument array. The call returns before the report is sent.
		/// </summary>
		public void ReportErrorAsync(RalleZa.Types.ErrorType error, object userState) {
			if ((this.onBeginReportErrorDelegate == null)) {
				this.onBeginReportErrorDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportError);
			}
			if ((this.onEndReportErrorDelegate == null)) {
				this.onEndReportErrorDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportError);
			}
			if ((this.onReportErrorCompletedDelegate == null)) {
				this.onReportErrorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportErrorCompleted);
			}
			this.InvokeAsync(this.onBeginReportErrorDelegate, new object[] {
                            error}, this.onEndReportErrorDelegate, this.onReportErrorCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Authenticated form of error reporting: username and password travel with the ErrorType.
		/// There is no computer identifier.
		/// </summary>
		public void ReportErrors(string username, string password, RalleZa.Types.ErrorType error) {
			base.Channel.ReportErrors(username, password, error);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginReportErrors(string username, string password, RalleZa.Types.ErrorType error, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginReportErrors(username, password, error, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndReportErrors(System.IAsyncResult result) {
			base.Channel.EndReportErrors(result);
		}
		
		/// <summary>
		/// Slots are 0 username, 1 password and 2 error. There is no computerIdentifier slot, so
		/// reading four slots as the Set methods do would throw IndexOutOfRangeException.
		/// </summary>
		private System.IAsyncResult OnBeginReportErrors(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			RalleZa.Types.ErrorType error = ((RalleZa.Types.ErrorType)(inValues[2]));
			return this.BeginReportErrors(username, password, error, callback, asyncState);
		}
		
		/// <summary>
		/// Nothing to return for this void operation.
		/// </summary>
		private object[] OnEndReportErrors(System.IAsyncResult result) {
			this.EndReportErrors(result);
			return null;
		}
		
		/// <summary>
		/// Builds plain AsyncCompletedEventArgs, because ReportErrors yields no result.
		/// </summary>
		private void OnReportErrorsCompleted(object state) {
			if ((this.ReportErrorsCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.ReportErrorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void ReportErrorsAsync(string username, string password, RalleZa.Types.ErrorType error) {
			this.ReportErrorsAsync(username, password, error, null);
		}

		/// <summary>
		/// Packs three values in the order OnBeginReportErrors expects. Delegates are cached in
		/// fields after the first call.
		/// </summary>
		public void ReportErrorsAsync(string username, string password, RalleZa.Types.ErrorType error, object userState) {
			if ((this.onBeginReportErrorsDelegate == null)) {
				this.onBeginReportErrorsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportErrors);
			}
			if ((this.onEndReportErrorsDelegate == null)) {
				this.onEndReportErrorsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportErrors);
			}
			if ((this.onReportErrorsCompletedDelegate == null)) {
				this.onReportErrorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportErrorsCompleted);
			}
			this.InvokeAsync(this.onBeginReportErrorsDelegate, new object[] {
                            username,
                            password,
                            error}, this.onEndReportErrorsDelegate, this.onReportErrorsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Returns the array produced by the service as received through the channel. Whether it
		/// can be null or empty depends on the service.
		/// </summary>
		public RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password) {
			return base.Channel.GetIPRestrictions(username, password);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetIPRestrictions(string username, string password, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetIPRestrictions(username, password, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public RalleZa.Types.IPRestriction[] EndGetIPRestrictions(System.IAsyncResult result) {
			return base.Channel.EndGetIPRestrictions(result);
		}
		
		/// <summary>
		/// Only two slots, username and password, as packed by GetIPRestrictionsAsync.
		/// </summary>
		private System.IAsyncResult OnBeginGetIPRestrictions(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			return this.BeginGetIPRestrictions(username, password, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the array in a one-element object[] so that ClientBase can carry it as e.Results.
		/// For example, a reply of three restrictions gives Results of length 1, whose only element
		/// is an IPRestriction[] of length 3.
		/// </summary>
		private object[] OnEndGetIPRestrictions(System.IAsyncResult result) {
			RalleZa.Types.IPRestriction[] retVal = this.EndGetIPRestrictions(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Hands e.Results to GetIPRestrictionsCompletedEventArgs, which exposes the typed array.
		/// When the call failed, ClientBase supplies no results, so handlers must check Error
		/// before reading the result.
		/// </summary>
		private void OnGetIPRestrictionsCompleted(object state) {
			if ((this.GetIPRestrictionsCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.GetIPRestrictionsCompleted(this, new GetIPRestrictionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetIPRestrictionsAsync(string username, string password) {
			this.GetIPRestrictionsAsync(username, password, null);
		}

		/// <summary>
		/// Lazily creates the three GetIPRestrictions delegates, then starts the call. The
		/// restrictions come back only through GetIPRestrictionsCompleted.
		/// </summary>
		public void GetIPRestrictionsAsync(string username, string password, object userState) {
			if ((this.onBeginGetIPRestrictionsDelegate == null)) {
				this.onBeginGetIPRestrictionsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetIPRestrictions);
			}
			if ((this.onEndGetIPRestrictionsDelegate == null)) {
				this.onEndGetIPRestrictionsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetIPRestrictions);
			}
			if ((this.onGetIPRestrictionsCompletedDelegate == null)) {
				this.onGetIPRestrictionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIPRestrictionsCompleted);
			}
			this.InvokeAsync(this.onBeginGetIPRestrictionsDelegate, new object[] {
                            username,
                            password}, this.onEndGetIPRestrictionsDelegate, this.onGetIPRestrictionsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Returns the service's bool as is. A fault is thrown, not turned into false.
		/// </summary>
		public bool SetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions) {
			return base.Channel.SetIPRestrictions(username, password, ipRestrictions);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetIPRestrictions(username, password, ipRestrictions, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public bool EndSetIPRestrictions(System.IAsyncResult result) {
			return base.Channel.EndSetIPRestrictions(result);
		}
		
		/// <summary>
		/// Slot 2 holds the whole IPRestriction[]. A null array casts through and is sent as null.
		/// </summary>
		private System.IAsyncResult OnBeginSetIPRestrictions(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			RalleZa.Types.IPRestriction[] ipRestrictions = ((RalleZa.Types.IPRestriction[])(inValues[2]));
			return this.BeginSetIPRestrictions(username, password, ipRestrictions, callback, asyncState);
		}
		
		/// <summary>
		/// Boxes the bool into a one-element array. SetIPRestrictionsCompletedEventArgs reads it
		/// back from e.Results[0].
		/// </summary>
		private object[] OnEndSetIPRestrictions(System.IAsyncResult result) {
			bool retVal = this.EndSetIPRestrictions(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Uses a typed args class because, unlike the void operations, this one carries a result.
		/// </summary>
		private void OnSetIPRestrictionsCompleted(object state) {
			if ((this.SetIPRestrictionsCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.SetIPRestrictionsCompleted(this, new SetIPRestrictionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void SetIPRestrictionsAsync(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions) {
			this.SetIPRestrictionsAsync(username, password, ipRestrictions, null);
		}

		/// <summary>
		/// Packs username, password and the restriction array in the order OnBeginSetIPRestrictions
		/// reads them.
		/// </summary>
		public void SetIPRestrictionsAsync(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions, object userState) {
			if ((this.onBeginSetIPRestrictionsDelegate == null)) {
				this.onBeginSetIPRestrictionsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetIPRestrictions);
			}
			if ((this.onEndSetIPRestrictionsDelegate == null)) {
				this.onEndSetIPRestrictionsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetIPRestrictions);
			}
			if ((this.onSetIPRestrictionsCompletedDelegate == null)) {
				this.onSetIPRestrictionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetIPRestrictionsCompleted);
			}
			// Returns immediately. The bool and any error reach the caller only through
			// SetIPRestrictionsCompleted.
			this.InvokeAsync(this.onBeginSetIPRestrictionsDelegate, new object[] {
                            username,
                            password,
                            ipRestrictions}, this.onEndSetIPRestrictionsDelegate, this.onSetIPRestrictionsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Blocking call carrying an ADDetails payload for the given computer identifier.
		/// </summary>
		public void SetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails) {
			base.Channel.SetADDetails(username, password, computerIdentifier, adDetails);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetADDetails(username, password, computerIdentifier, adDetails, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndSetADDetails(System.IAsyncResult result) {
			base.Channel.EndSetADDetails(result);
		}
		
		/// <summary>
		/// Four slots in the same layout as the IIS setters, with ADDetails at index 3.
		/// </summary>
		private System.IAsyncResult OnBeginSetADDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string computerIdentifier = ((string)(inValues[2]));
			RalleZa.Types.ADDetails adDetails = ((RalleZa.Types.ADDetails)(inValues[3]));
			return this.BeginSetADDetails(username, password, computerIdentifier, adDetails, callback, asyncState);
		}
		
		/// <summary>
		/// Void operation, so it returns null instead of a result array.
		/// </summary>
		private object[] OnEndSetADDetails(System.IAsyncResult result) {
			this.EndSetADDetails(result);
			return null;
		}
		
		/// <summary>
		/// Raises SetADDetailsCompleted with error, cancel and token only.
		/// </summary>
		private void OnSetADDetailsCompleted(object state) {
			if ((this.SetADDetailsCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.SetADDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void SetADDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails) {
			this.SetADDetailsAsync(username, password, computerIdentifier, adDetails, null);
		}

		/// <summary>
		/// The delegate fields are filled on first use. The array order must match
		/// OnBeginSetADDetails.
		/// </summary>
		public void SetADDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails, object userState) {
			if ((this.onBeginSetADDetailsDelegate == null)) {
				this.onBeginSetADDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADDetails);
			}
			if ((this.onEndSetADDetailsDelegate == null)) {
				this.onEndSetADDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADDetails);
			}
			if ((this.onSetADDetailsCompletedDelegate == null)) {
				this.onSetADDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADDetailsCompleted);
			}
			this.InvokeAsync(this.onBeginSetADDetailsDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            adDetails}, this.onEndSetADDetailsDelegate, this.onSetADDetailsCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Blocking call sending an ADUserSearchResult for the computer identifier.
		/// </summary>
		public void SetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult) {
			base.Channel.SetADUserSearchResult(username, password, computerIdentifier, searchResult);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetADUserSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndSetADUserSearchResult(System.IAsyncResult result) {
			base.Channel.EndSetADUserSearchResult(result);
		}
		
		/// <summary>
		/// Index 3 must hold an ADUserSearchResult, or the cast throws InvalidCastException.
		/// </summary>
		private System.IAsyncResult OnBeginSetADUserSearchResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string computerIdentifier = ((string)(inValues[2]));
			RalleZa.Types.ADUserSearchResult searchResult = ((RalleZa.Types.ADUserSearchResult)(inValues[3]));
			return this.BeginSetADUserSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
		}
		
		/// <summary>
		/// Nothing to return.
		/// </summary>
		private object[] OnEndSetADUserSearchResult(System.IAsyncResult result) {
			this.EndSetADUserSearchResult(result);
			return null;
		}
		
		/// <summary>
		/// With no handler attached, completion and any Error are discarded.
		/// </summary>
		private void OnSetADUserSearchResultCompleted(object state) {
			if ((this.SetADUserSearchResultCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.SetADUserSearchResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void SetADUserSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult) {
			this.SetADUserSearchResultAsync(username, password, computerIdentifier, searchResult, null);
		}

		/// <summary>
		/// Caches the three delegates, then queues the call with the caller's userState.
		/// </summary>
		public void SetADUserSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult, object userState) {
			if ((this.onBeginSetADUserSearchResultDelegate == null)) {
				this.onBeginSetADUserSearchResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADUserSearchResult);
			}
			if ((this.onEndSetADUserSearchResultDelegate == null)) {
				this.onEndSetADUserSearchResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADUserSearchResult);
			}
			if ((this.onSetADUserSearchResultCompletedDelegate == null)) {
				this.onSetADUserSearchResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADUserSearchResultCompleted);
			}
			this.InvokeAsync(this.onBeginSetADUserSearchResultDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            searchResult}, this.onEndSetADUserSearchResultDelegate, this.onSetADUserSearchResultCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Blocking call sending an ADLockedUsers payload.
		/// </summary>
		public void SetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers) {
			base.Channel.SetADLockedUsers(username, password, computerIdentifier, lockedUsers);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetADLockedUsers(username, password, computerIdentifier, lockedUsers, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndSetADLockedUsers(System.IAsyncResult result) {
			base.Channel.EndSetADLockedUsers(result);
		}
		
		/// <summary>
		/// Same four-slot layout, with index 3 holding ADLockedUsers.
		/// </summary>
		private System.IAsyncResult OnBeginSetADLockedUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string computerIdentifier = ((string)(inValues[2]));
			RalleZa.Types.ADLockedUsers lockedUsers = ((RalleZa.Types.ADLockedUsers)(inValues[3]));
			return this.BeginSetADLockedUsers(username, password, computerIdentifier, lockedUsers, callback, asyncState);
		}
		
		/// <summary>
		/// Void result, so null.
		/// </summary>
		private object[] OnEndSetADLockedUsers(System.IAsyncResult result) {
			this.EndSetADLockedUsers(result);
			return null;
		}
		
		/// <summary>
		/// Raises SetADLockedUsersCompleted on the captured context.
		/// </summary>
		private void OnSetADLockedUsersCompleted(object state) {
			if ((this.SetADLockedUsersCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.SetADLockedUsersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void SetADLockedUsersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers) {
			this.SetADLockedUsersAsync(username, password, computerIdentifier, lockedUsers, null);
		}

		/// <summary>
		/// Lazily builds the delegates. The array order must match OnBeginSetADLockedUsers.
		/// </summary>
		public void SetADLockedUsersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers, object userState) {
			if ((this.onBeginSetADLockedUsersDelegate == null)) {
				this.onBeginSetADLockedUsersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADLockedUsers);
			}
			if ((this.onEndSetADLockedUsersDelegate == null)) {
				this.onEndSetADLockedUsersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADLockedUsers);
			}
			if ((this.onSetADLockedUsersCompletedDelegate == null)) {
				this.onSetADLockedUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADLockedUsersCompleted);
			}
			this.InvokeAsync(this.onBeginSetADLockedUsersDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            lockedUsers}, this.onEndSetADLockedUsersDelegate, this.onSetADLockedUsersCompletedDelegate, userState);
		}
		
		/// <summary>
		/// Blocking call sending a single ADUser for the computer identifier.
		/// </summary>
		public void SetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser) {
			base.Channel.SetADUser(username, password, computerIdentifier, adUser);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetADUser(username, password, computerIdentifier, adUser, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void EndSetADUser(System.IAsyncResult result) {
			base.Channel.EndSetADUser(result);
		}
		
		/// <summary>
		/// Index 3 must hold an ADUser; slots 0 to 2 are the three strings in the fixed order.
		/// </summary>
		private System.IAsyncResult OnBeginSetADUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string username = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string computerIdentifier = ((string)(inValues[2]));
			RalleZa.Types.ADUser adUser = ((RalleZa.Types.ADUser)(inValues[3]));
			return this.BeginSetADUser(username, password, computerIdentifier, adUser, callback, asyncState);
		}
		
		/// <summary>
		/// Void operation, so no result array.
		/// </summary>
		private object[] OnEndSetADUser(System.IAsyncResult result) {
			this.EndSetADUser(result);
			return null;
		}
		
		/// <summary>
		/// Raises SetADUserCompleted with error, cancel and token.
		/// </summary>
		private void OnSetADUserCompleted(object state) {
			if ((this.SetADUserCompleted != null)) {
				System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
				this.SetADUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void SetADUserAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser) {
			this.SetADUserAsync(username, password, computerIdentifier, adUser, null);
		}

		/// <summary>
		/// Same lazy delegate caching as every other XAsync method. The call runs in the background
		/// and reports through SetADUserCompleted.
		/// </summary>
		public void SetADUserAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser, object userState) {
			if ((this.onBeginSetADUserDelegate == null)) {
				this.onBeginSetADUserDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADUser);
			}
			if ((this.onEndSetADUserDelegate == null)) {
				this.onEndSetADUserDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADUser);
			}
			if ((this.onSetADUserCompletedDelegate == null)) {
				this.onSetADUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADUserCompleted);
			}
			this.InvokeAsync(this.onBeginSetADUserDelegate, new object[] {
                            username,
                            password,
                            computerIdentifier,
                            adUser}, this.onEndSetADUserDelegate, this.onSetADUserCompletedDelegate, userState);
		}
    }
}
