namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        private void OnSendDiagnosticLogsPackageCompleted(object state) {
            // With no subscriber, nothing observes the outcome. A fault raised by the end call is
            // carried only in e.Error, so it is dropped here and never thrown to the caller of the
            // Async method.
            if ((this.SendDiagnosticLogsPackageCompleted != null)) {
                // ClientBase passes its own InvokeAsyncCompletedEventArgs as the state object for
                // the completion callback. That is why the cast is safe as long as this method is
                // only reached through InvokeAsync.
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                // The result is rewrapped as plain AsyncCompletedEventArgs because the operation
                // returns nothing. Only the error, the cancellation flag and the caller's
                // userState are forwarded.
                this.SendDiagnosticLogsPackageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// This overload passes a null userState, so handlers cannot tell concurrent calls apart by
        /// their state. Use the overload with userState when several sends may overlap.
        /// </summary>
        public void SendDiagnosticLogsPackageAsync(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent) {
            this.SendDiagnosticLogsPackageAsync(username, password, computerIdentifier, fetchIdentifier, fileContent, null);
        }

        /// <summary>
        /// The call returns at once, and completion is reported only through
        /// SendDiagnosticLogsPackageCompleted. Credentials and the file content travel with every
        /// call; nothing is cached by this client.
        /// </summary>
        public void SendDiagnosticLogsPackageAsync(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent, object userState) {
            // The three delegates are created once and reused for every later call on this client.
            // The null checks are not locked, so two first calls racing on different threads may
            // each build one; either instance works the same.
            if ((this.onBeginSendDiagnosticLogsPackageDelegate == null)) {
                this.onBeginSendDiagnosticLogsPackageDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendDiagnosticLogsPackage);
            }
            if ((this.onEndSendDiagnosticLogsPackageDelegate == null)) {
                this.onEndSendDiagnosticLogsPackageDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendDiagnosticLogsPackage);
            }
            if ((this.onSendDiagnosticLogsPackageCompletedDelegate == null)) {
                this.onSendDiagnosticLogsPackageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendDiagnosticLogsPackageCompleted);
            }
            // The order of this array is a contract with OnBeginSendDiagnosticLogsPackage, which
            // reads the values back by position. Reordering, adding or removing an element here
            // without changing that reader in step would pass the wrong value or fail the cast.
            base.InvokeAsync(this.onBeginSendDiagnosticLogsPackageDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fetchIdentifier,
                        fileContent}, this.onEndSendDiagnosticLogsPackageDelegate, this.onSendDiagnosticLogsPackageCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies or the channel times out. Channel faults surface as
        /// exceptions here, not through the Completed event.
        /// </summary>
        public void SetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail) {
            base.Channel.SetFileTail(username, password, computerIdentifier, fileTail);
        }

        /// <summary>
        /// Hidden from normal IntelliSense because the event-based SetFileTailAsync is the intended
        /// asynchronous entry point. Every BeginSetFileTail must be paired with exactly one
        /// EndSetFileTail on the same IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFileTail(username, password, computerIdentifier, fileTail, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFileTail(System.IAsyncResult result) {
            base.Channel.EndSetFileTail(result);
        }

        private System.IAsyncResult OnBeginSetFileTail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Each index matches a position in the array built in SetFileTailAsync. With four
            // values, the valid indexes are 0 to 3. An InvalidCastException here means the two
            // lists have drifted apart.
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.FileTail fileTail = ((RalleZa.Types.FileTail)(inValues[3]));
            return this.BeginSetFileTail(username, password, computerIdentifier, fileTail, callback, asyncState);
        }

        /// <summary>
        /// The operation has no return value, so there are no out values to hand back. Null is what
        /// InvokeAsync expects in that case. Any fault from the channel propagates out of
        /// EndSetFileTail and reaches the Completed handler as e.Error.
        /// </summary>
        private object[] OnEndSetFileTail(System.IAsyncResult result) {
            this.EndSetFileTail(result);
            return null;
        }

        /// <summary>
        /// ClientBase.InvokeAsync posts this callback through the synchronization context captured
        /// when the call began. With a UI context, handlers therefore run on that thread; without
        /// one, they run on a pool thread.
        /// </summary>
        private void OnSetFileTailCompleted(object state) {
            // When the event has no handlers, the error carried in e.Error is dropped and the
            // caller is never told the call failed.
            if ((this.SetFileTailCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFileTailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// A null userState is passed, so completions of overlapping calls cannot be told apart by
        /// their state.
        /// </summary>
        public void SetFileTailAsync(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail) {
            this.SetFileTailAsync(username, password, computerIdentifier, fileTail, null);
        }

        /// <summary>
        /// Returns immediately. The outcome arrives only through SetFileTailCompleted.
        /// </summary>
        public void SetFileTailAsync(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail, object userState) {
            // Lazily created and cached for later calls. See the note in
            // SendDiagnosticLogsPackageAsync about first calls on several threads.
            if ((this.onBeginSetFileTailDelegate == null)) {
                this.onBeginSetFileTailDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetFileTail);
            }
            if ((this.onEndSetFileTailDelegate == null)) {
                this.onEndSetFileTailDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetFileTail);
            }
            if ((this.onSetFileTailCompletedDelegate == null)) {
                this.onSetFileTailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFileTailCompleted);
            }
            // The four values must stay in this order: OnBeginSetFileTail reads index 0 as
            // username, 1 as password, 2 as computerIdentifier and 3 as the file tail. A swap here
            // would make the cast at index 3 throw, or silently send the password as the user
            // name.
            base.InvokeAsync(this.onBeginSetFileTailDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileTail}, this.onEndSetFileTailDelegate, this.onSetFileTailCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus) {
            base.Channel.SetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus);
        }

        /// <summary>
        /// Every Begin call must be matched by one EndSetWUUpdatesStatus with its IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWUUpdatesStatus(System.IAsyncResult result) {
            base.Channel.EndSetWUUpdatesStatus(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetWUUpdatesStatusAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetWUUpdatesStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WUStatus wuUpdatesStatus = ((RalleZa.Types.WUStatus)(inValues[3]));
            return this.BeginSetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns no out values, so null is returned. Faults reach the handler as
        /// e.Error.
        /// </summary>
        private object[] OnEndSetWUUpdatesStatus(System.IAsyncResult result) {
            this.EndSetWUUpdatesStatus(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetWUUpdatesStatusCompleted(object state) {
            if ((this.SetWUUpdatesStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWUUpdatesStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// The null userState makes overlapping calls indistinguishable in the handler.
        /// </summary>
        public void SetWUUpdatesStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus) {
            this.SetWUUpdatesStatusAsync(username, password, computerIdentifier, wuUpdatesStatus, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetWUUpdatesStatusCompleted.
        /// </summary>
        public void SetWUUpdatesStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus, object userState) {
            if ((this.onBeginSetWUUpdatesStatusDelegate == null)) {
                this.onBeginSetWUUpdatesStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetWUUpdatesStatus);
            }
            if ((this.onEndSetWUUpdatesStatusDelegate == null)) {
                this.onEndSetWUUpdatesStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetWUUpdatesStatus);
            }
            if ((this.onSetWUUpdatesStatusCompletedDelegate == null)) {
                this.onSetWUUpdatesStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWUUpdatesStatusCompleted);
            }
            // The positional order here must match OnBeginSetWUUpdatesStatus, which casts index 3
            // to WUStatus. Any other order breaks that cast.
            base.InvokeAsync(this.onBeginSetWUUpdatesStatusDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        wuUpdatesStatus}, this.onEndSetWUUpdatesStatusDelegate, this.onSetWUUpdatesStatusCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers) {
            base.Channel.SetExchangeServers(username, password, computerIdentifier, servers);
        }

        /// <summary>
        /// Every Begin call must be matched by one EndSetExchangeServers with its IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeServers(username, password, computerIdentifier, servers, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeServers(System.IAsyncResult result) {
            base.Channel.EndSetExchangeServers(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetExchangeServersAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeServers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeServers servers = ((RalleZa.Types.ExchangeServers)(inValues[3]));
            return this.BeginSetExchangeServers(username, password, computerIdentifier, servers, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeServers(System.IAsyncResult result) {
            this.EndSetExchangeServers(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeServersCompleted(object state) {
            if ((this.SetExchangeServersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeServersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeServersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers) {
            this.SetExchangeServersAsync(username, password, computerIdentifier, servers, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetExchangeServersCompleted.
        /// </summary>
        public void SetExchangeServersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers, object userState) {
            if ((this.onBeginSetExchangeServersDelegate == null)) {
                this.onBeginSetExchangeServersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeServers);
            }
            if ((this.onEndSetExchangeServersDelegate == null)) {
                this.onEndSetExchangeServersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeServers);
            }
            if ((this.onSetExchangeServersCompletedDelegate == null)) {
                this.onSetExchangeServersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeServersCompleted);
            }
            // The positional order here must match OnBeginSetExchangeServers, which casts index 3
            // to ExchangeServers.
            base.InvokeAsync(this.onBeginSetExchangeServersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        servers}, this.onEndSetExchangeServersDelegate, this.onSetExchangeServersCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetExchangeMailboxes(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes) {
            base.Channel.SetExchangeMailboxes(username, password, computerIdentifier, mailboxes);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeMailboxes(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeMailboxes(username, password, computerIdentifier, mailboxes, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeMailboxes(System.IAsyncResult result) {
            base.Channel.EndSetExchangeMailboxes(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetExchangeMailboxesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeMailboxes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxesSearchResult mailboxes = ((RalleZa.Types.ExchangeMailboxesSearchResult)(inValues[3]));
            return this.BeginSetExchangeMailboxes(username, password, computerIdentifier, mailboxes, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeMailboxes(System.IAsyncResult result) {
            this.EndSetExchangeMailboxes(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeMailboxesCompleted(object state) {
            if ((this.SetExchangeMailboxesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeMailboxesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes) {
            this.SetExchangeMailboxesAsync(username, password, computerIdentifier, mailboxes, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetExchangeMailboxesCompleted.
        /// </summary>
        public void SetExchangeMailboxesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes, object userState) {
            if ((this.onBeginSetExchangeMailboxesDelegate == null)) {
                this.onBeginSetExchangeMailboxesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeMailboxes);
            }
            if ((this.onEndSetExchangeMailboxesDelegate == null)) {
                this.onEndSetExchangeMailboxesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeMailboxes);
            }
            if ((this.onSetExchangeMailboxesCompletedDelegate == null)) {
                this.onSetExchangeMailboxesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxesCompleted);
            }
            // The positional order here must match OnBeginSetExchangeMailboxes, which casts index
            // 3 to ExchangeMailboxesSearchResult.
            base.InvokeAsync(this.onBeginSetExchangeMailboxesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        mailboxes}, this.onEndSetExchangeMailboxesDelegate, this.onSetExchangeMailboxesCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a single mailbox, unlike SetExchangeMailboxes, which sends a search result. This
        /// blocks until the server replies.
        /// </summary>
        public void SetExchangeMailbox(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox) {
            base.Channel.SetExchangeMailbox(username, password, computerIdentifier, mailbox);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeMailbox(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeMailbox(username, password, computerIdentifier, mailbox, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeMailbox(System.IAsyncResult result) {
            base.Channel.EndSetExchangeMailbox(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetExchangeMailboxAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeMailbox(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailbox mailbox = ((RalleZa.Types.ExchangeMailbox)(inValues[3]));
            return this.BeginSetExchangeMailbox(username, password, computerIdentifier, mailbox, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeMailbox(System.IAsyncResult result) {
            this.EndSetExchangeMailbox(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeMailboxCompleted(object state) {
            if ((this.SetExchangeMailboxCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeMailboxAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox) {
            this.SetExchangeMailboxAsync(username, password, computerIdentifier, mailbox, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetExchangeMailboxCompleted.
        /// </summary>
        public void SetExchangeMailboxAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox, object userState) {
            if ((this.onBeginSetExchangeMailboxDelegate == null)) {
                this.onBeginSetExchangeMailboxDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeMailbox);
            }
            if ((this.onEndSetExchangeMailboxDelegate == null)) {
                this.onEndSetExchangeMailboxDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeMailbox);
            }
            if ((this.onSetExchangeMailboxCompletedDelegate == null)) {
                this.onSetExchangeMailboxCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxCompleted);
            }
            // The positional order here must match OnBeginSetExchangeMailbox, which casts index 3
            // to ExchangeMailbox.
            base.InvokeAsync(this.onBeginSetExchangeMailboxDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        mailbox}, this.onEndSetExchangeMailboxDelegate, this.onSetExchangeMailboxCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetExchangeMailboxStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics) {
            base.Channel.SetExchangeMailboxStatistics(username, password, computerIdentifier, statistics);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeMailboxStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeMailboxStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeMailboxStatistics(System.IAsyncResult result) {
            base.Channel.EndSetExchangeMailboxStatistics(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetExchangeMailboxStatisticsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeMailboxStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxStatistics statistics = ((RalleZa.Types.ExchangeMailboxStatistics)(inValues[3]));
            return this.BeginSetExchangeMailboxStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeMailboxStatistics(System.IAsyncResult result) {
            this.EndSetExchangeMailboxStatistics(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeMailboxStatisticsCompleted(object state) {
            if ((this.SetExchangeMailboxStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeMailboxStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics) {
            this.SetExchangeMailboxStatisticsAsync(username, password, computerIdentifier, statistics, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetExchangeMailboxStatisticsCompleted.
        /// </summary>
        public void SetExchangeMailboxStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics, object userState) {
            if ((this.onBeginSetExchangeMailboxStatisticsDelegate == null)) {
                this.onBeginSetExchangeMailboxStatisticsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeMailboxStatistics);
            }
            if ((this.onEndSetExchangeMailboxStatisticsDelegate == null)) {
                this.onEndSetExchangeMailboxStatisticsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeMailboxStatistics);
            }
            if ((this.onSetExchangeMailboxStatisticsCompletedDelegate == null)) {
                this.onSetExchangeMailboxStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxStatisticsCompleted);
            }
            // The positional order here must match OnBeginSetExchangeMailboxStatistics, which
            // casts index 3 to ExchangeMailboxStatistics.
            base.InvokeAsync(this.onBeginSetExchangeMailboxStatisticsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statistics}, this.onEndSetExchangeMailboxStatisticsDelegate, this.onSetExchangeMailboxStatisticsCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity) {
            base.Channel.SetExchangeMailboxMAPIConnectivity(username, password, computerIdentifier, connectivity);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeMailboxMAPIConnectivity(username, password, computerIdentifier, connectivity, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeMailboxMAPIConnectivity(System.IAsyncResult result) {
            base.Channel.EndSetExchangeMailboxMAPIConnectivity(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetExchangeMailboxMAPIConnectivityAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeMailboxMAPIConnectivity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity = ((RalleZa.Types.ExchangeMailboxMAPIConnectivity)(inValues[3]));
            return this.BeginSetExchangeMailboxMAPIConnectivity(username, password, computerIdentifier, connectivity, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeMailboxMAPIConnectivity(System.IAsyncResult result) {
            this.EndSetExchangeMailboxMAPIConnectivity(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeMailboxMAPIConnectivityCompleted(object state) {
            if ((this.SetExchangeMailboxMAPIConnectivityCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxMAPIConnectivityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeMailboxMAPIConnectivityAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity) {
            this.SetExchangeMailboxMAPIConnectivityAsync(username, password, computerIdentifier, connectivity, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetExchangeMailboxMAPIConnectivityCompleted.
        /// </summary>
        public void SetExchangeMailboxMAPIConnectivityAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity, object userState) {
            if ((this.onBeginSetExchangeMailboxMAPIConnectivityDelegate == null)) {
                this.onBeginSetExchangeMailboxMAPIConnectivityDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeMailboxMAPIConnectivity);
            }
            if ((this.onEndSetExchangeMailboxMAPIConnectivityDelegate == null)) {
                this.onEndSetExchangeMailboxMAPIConnectivityDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeMailboxMAPIConnectivity);
            }
            if ((this.onSetExchangeMailboxMAPIConnectivityCompletedDelegate == null)) {
                this.onSetExchangeMailboxMAPIConnectivityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeMailboxMAPIConnectivityCompleted);
            }
            // The positional order here must match OnBeginSetExchangeMailboxMAPIConnectivity,
            // which casts index 3 to ExchangeMailboxMAPIConnectivity.
            base.InvokeAsync(this.onBeginSetExchangeMailboxMAPIConnectivityDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        connectivity}, this.onEndSetExchangeMailboxMAPIConnectivityDelegate, this.onSetExchangeMailboxMAPIConnectivityCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues) {
            base.Channel.SetExchangeActiveQueues(username, password, computerIdentifier, queues);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeActiveQueues(username, password, computerIdentifier, queues, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeActiveQueues(System.IAsyncResult result) {
            base.Channel.EndSetExchangeActiveQueues(result);
        }

        /// <summary>
        /// Indexes 0 to 3 follow the array built in SetExchangeActiveQueuesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeActiveQueues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeQueues queues = ((RalleZa.Types.ExchangeQueues)(inValues[3]));
            return this.BeginSetExchangeActiveQueues(username, password, computerIdentifier, queues, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeActiveQueues(System.IAsyncResult result) {
            this.EndSetExchangeActiveQueues(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeActiveQueuesCompleted(object state) {
            if ((this.SetExchangeActiveQueuesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeActiveQueuesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetExchangeActiveQueuesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues) {
            this.SetExchangeActiveQueuesAsync(username, password, computerIdentifier, queues, null);
        }

        /// <summary>
        /// Cached delegates are created on first use, and the result is reported only by
        /// SetExchangeActiveQueuesCompleted.
        /// </summary>
        public void SetExchangeActiveQueuesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, object userState) {
            if ((this.onBeginSetExchangeActiveQueuesDelegate == null)) {
                this.onBeginSetExchangeActiveQueuesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetExchangeActiveQueues);
            }
            if ((this.onEndSetExchangeActiveQueuesDelegate == null)) {
                this.onEndSetExchangeActiveQueuesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetExchangeActiveQueues);
            }
            if ((this.onSetExchangeActiveQueuesCompletedDelegate == null)) {
                this.onSetExchangeActiveQueuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetExchangeActiveQueuesCompleted);
            }
            // The positional order here must match OnBeginSetExchangeActiveQueues, which casts
            // index 3 to ExchangeQueues.
            base.InvokeAsync(this.onBeginSetExchangeActiveQueuesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        queues}, this.onEndSetExchangeActiveQueuesDelegate, this.onSetExchangeActiveQueuesCompletedDelegate, userState);
        }

        /// <summary>
        /// This blocks until the server replies. Failures surface as exceptions.
        /// </summary>
        public void SetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases) {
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
        /// Index 3 must hold ExchangeDatabases, or the cast throws before any request is sent.
        /// </summary>
        private System.IAsyncResult OnBeginSetExchangeDatabases(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeDatabases databases = ((RalleZa.Types.ExchangeDatabases)(inValues[3]));
            return this.BeginSetExchangeDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }

        /// <summary>
        /// A void operation returns null. Faults reach the handler as e.Error.
        /// </summary>
        private object[] OnEndSetExchangeDatabases(System.IAsyncResult result) {
            this.EndSetExchangeDatabases(result);
            return null;
        }

        /// <summary>
        /// When the event has no handlers, any error from the call is discarded.
        /// </summary>
        private void OnSetExchangeDatabasesCompleted(object state) {
            if ((this.SetExchangeDatabasesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeDatabasesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// A null userState is forwarded, so handlers cannot tell overlapping database reports
        /// apart.
        /// </summary>
        public void SetExchangeDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases) {
            this.SetExchangeDatabasesAsync(username, password, computerIdentifier, databases, null);
        }
    }
}
