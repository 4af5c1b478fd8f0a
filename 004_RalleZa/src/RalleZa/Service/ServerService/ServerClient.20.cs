#pragma warning disable 1591

namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        public void SetFolderContentV2Async(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents, object userState) {
            if ((this.onBeginSetFolderContentV2Delegate == null)) {
                this.onBeginSetFolderContentV2Delegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetFolderContentV2);
            }
            if ((this.onEndSetFolderContentV2Delegate == null)) {
                this.onEndSetFolderContentV2Delegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetFolderContentV2);
            }
            if ((this.onSetFolderContentV2CompletedDelegate == null)) {
                this.onSetFolderContentV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFolderContentV2Completed);
            }
            base.InvokeAsync(this.onBeginSetFolderContentV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        folderContents}, this.onEndSetFolderContentV2Delegate, this.onSetFolderContentV2CompletedDelegate, userState);
        }
        
        public void SetFileContent(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent) {
            base.Channel.SetFileContent(username, password, computerIdentifier, fileContent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFileContent(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFileContent(username, password, computerIdentifier, fileContent, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFileContent(System.IAsyncResult result) {
            base.Channel.EndSetFileContent(result);
        }
        
        private System.IAsyncResult OnBeginSetFileContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.FileContent fileContent = ((RalleZa.Types.FileContent)(inValues[3]));
            return this.BeginSetFileContent(username, password, computerIdentifier, fileContent, callback, asyncState);
        }
        
        private object[] OnEndSetFileContent(System.IAsyncResult result) {
            this.EndSetFileContent(result);
            return null;
        }
        
        private void OnSetFileContentCompleted(object state) {
            if ((this.SetFileContentCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFileContentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetFileContentAsync(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent) {
            this.SetFileContentAsync(username, password, computerIdentifier, fileContent, null);
        }
        
        public void SetFileContentAsync(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent, object userState) {
            if ((this.onBeginSetFileContentDelegate == null)) {
                this.onBeginSetFileContentDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetFileContent);
            }
            if ((this.onEndSetFileContentDelegate == null)) {
                this.onEndSetFileContentDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetFileContent);
            }
            if ((this.onSetFileContentCompletedDelegate == null)) {
                this.onSetFileContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFileContentCompleted);
            }
            base.InvokeAsync(this.onBeginSetFileContentDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileContent}, this.onEndSetFileContentDelegate, this.onSetFileContentCompletedDelegate, userState);
        }
        
        public void SendDiagnosticLogsPackage(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent) {
            base.Channel.SendDiagnosticLogsPackage(username, password, computerIdentifier, fetchIdentifier, fileContent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendDiagnosticLogsPackage(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendDiagnosticLogsPackage(username, password, computerIdentifier, fetchIdentifier, fileContent, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendDiagnosticLogsPackage(System.IAsyncResult result) {
            base.Channel.EndSendDiagnosticLogsPackage(result);
        }
        
        private System.IAsyncResult OnBeginSendDiagnosticLogsPackage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string fetchIdentifier = ((string)(inValues[3]));
            RalleZa.Types.FileContent fileContent = ((RalleZa.Types.FileContent)(inValues[4]));
            return this.BeginSendDiagnosticLogsPackage(username, password, computerIdentifier, fetchIdentifier, fileContent, callback, asyncState);
        }
        
        private object[] OnEndSendDiagnosticLogsPackage(System.IAsyncResult result) {
            this.EndSendDiagnosticLogsPackage(result);
            return null;
        }
        
        private void OnSendDiagnosticLogsPackageCompleted(object state) {
            if ((this.SendDiagnosticLogsPackageCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendDiagnosticLogsPackageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendDiagnosticLogsPackageAsync(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent) {
            this.SendDiagnosticLogsPackageAsync(username, password, computerIdentifier, fetchIdentifier, fileContent, null);
        }
        
        public void SendDiagnosticLogsPackageAsync(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent, object userState) {
            if ((this.onBeginSendDiagnosticLogsPackageDelegate == null)) {
                this.onBeginSendDiagnosticLogsPackageDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendDiagnosticLogsPackage);
            }
            if ((this.onEndSendDiagnosticLogsPackageDelegate == null)) {
                this.onEndSendDiagnosticLogsPackageDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendDiagnosticLogsPackage);
            }
            if ((this.onSendDiagnosticLogsPackageCompletedDelegate == null)) {
                this.onSendDiagnosticLogsPackageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendDiagnosticLogsPackageCompleted);
            }
            base.InvokeAsync(this.onBeginSendDiagnosticLogsPackageDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fetchIdentifier,
                        fileContent}, this.onEndSendDiagnosticLogsPackageDelegate, this.onSendDiagnosticLogsPackageCompletedDelegate, userState);
        }
        
        public void SetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail) {
            base.Channel.SetFileTail(username, password, computerIdentifier, fileTail);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFileTail(username, password, computerIdentifier, fileTail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFileTail(System.IAsyncResult result) {
            base.Channel.EndSetFileTail(result);
        }
        
        private System.IAsyncResult OnBeginSetFileTail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.FileTail fileTail = ((RalleZa.Types.FileTail)(inValues[3]));
            return this.BeginSetFileTail(username, password, computerIdentifier, fileTail, callback, asyncState);
        }
        
        private object[] OnEndSetFileTail(System.IAsyncResult result) {
            this.EndSetFileTail(result);
            return null;
        }
        
        private void OnSetFileTailCompleted(object state) {
            if ((this.SetFileTailCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFileTailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetFileTailAsync(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail) {
            this.SetFileTailAsync(username, password, computerIdentifier, fileTail, null);
        }
        
        public void SetFileTailAsync(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail, object userState) {
            if ((this.onBeginSetFileTailDelegate == null)) {
                this.onBeginSetFileTailDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetFileTail);
            }
            if ((this.onEndSetFileTailDelegate == null)) {
                this.onEndSetFileTailDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetFileTail);
            }
            if ((this.onSetFileTailCompletedDelegate == null)) {
                this.onSetFileTailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFileTailCompleted);
            }
            base.InvokeAsync(this.onBeginSetFileTailDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileTail}, this.onEndSetFileTailDelegate, this.onSetFileTailCompletedDelegate, userState);
        }
        
        public void SetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus) {
            base.Channel.SetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWUUpdatesStatus(System.IAsyncResult result) {
            base.Channel.EndSetWUUpdatesStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetWUUpdatesStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WUStatus wuUpdatesStatus = ((RalleZa.Types.WUStatus)(inValues[3]));
            return this.BeginSetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus, callback, asyncState);
        }
        
        private object[] OnEndSetWUUpdatesStatus(System.IAsyncResult result) {
            this.EndSetWUUpdatesStatus(result);
            return null;
        }
        
        private void OnSetWUUpdatesStatusCompleted(object state) {
            if ((this.SetWUUpdatesStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWUUpdatesStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWUUpdatesStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus) {
            this.SetWUUpdatesStatusAsync(username, password, computerIdentifier, wuUpdatesStatus, null);
        }
        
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
            base.InvokeAsync(this.onBeginSetWUUpdatesStatusDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        wuUpdatesStatus}, this.onEndSetWUUpdatesStatusDelegate, this.onSetWUUpdatesStatusCompletedDelegate, userState);
        }
        
        public void SetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers) {
            base.Channel.SetExchangeServers(username, password, computerIdentifier, servers);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetExchangeServers(username, password, computerIdentifier, servers, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetExchangeServers(System.IAsyncResult result) {
            base.Channel.EndSetExchangeServers(result);
        }
        
        private System.IAsyncResult OnBeginSetExchangeServers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeServers servers = ((RalleZa.Types.ExchangeServers)(inValues[3]));
            return this.BeginSetExchangeServers(username, password, computerIdentifier, servers, callback, asyncState);
        }
        
        private object[] OnEndSetExchangeServers(System.IAsyncResult result) {
            this.EndSetExchangeServers(result);
            return null;
        }
        
        private void OnSetExchangeServersCompleted(object state) {
            if ((this.SetExchangeServersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeServersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeServersAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers) {
            this.SetExchangeServersAsync(username, password, computerIdentifier, servers, null);
        }
        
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
            base.InvokeAsync(this.onBeginSetExchangeServersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        servers}, this.onEndSetExchangeServersDelegate, this.onSetExchangeServersCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSetExchangeMailboxes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxesSearchResult mailboxes = ((RalleZa.Types.ExchangeMailboxesSearchResult)(inValues[3]));
            return this.BeginSetExchangeMailboxes(username, password, computerIdentifier, mailboxes, callback, asyncState);
        }
        
        private object[] OnEndSetExchangeMailboxes(System.IAsyncResult result) {
            this.EndSetExchangeMailboxes(result);
            return null;
        }
        
        private void OnSetExchangeMailboxesCompleted(object state) {
            if ((this.SetExchangeMailboxesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeMailboxesAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes) {
            this.SetExchangeMailboxesAsync(username, password, computerIdentifier, mailboxes, null);
        }
        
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
            base.InvokeAsync(this.onBeginSetExchangeMailboxesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        mailboxes}, this.onEndSetExchangeMailboxesDelegate, this.onSetExchangeMailboxesCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSetExchangeMailbox(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailbox mailbox = ((RalleZa.Types.ExchangeMailbox)(inValues[3]));
            return this.BeginSetExchangeMailbox(username, password, computerIdentifier, mailbox, callback, asyncState);
        }
        
        private object[] OnEndSetExchangeMailbox(System.IAsyncResult result) {
            this.EndSetExchangeMailbox(result);
            return null;
        }
        
        private void OnSetExchangeMailboxCompleted(object state) {
            if ((this.SetExchangeMailboxCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeMailboxAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox) {
            this.SetExchangeMailboxAsync(username, password, computerIdentifier, mailbox, null);
        }
        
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
            base.InvokeAsync(this.onBeginSetExchangeMailboxDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        mailbox}, this.onEndSetExchangeMailboxDelegate, this.onSetExchangeMailboxCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSetExchangeMailboxStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxStatistics statistics = ((RalleZa.Types.ExchangeMailboxStatistics)(inValues[3]));
            return this.BeginSetExchangeMailboxStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }
        
        private object[] OnEndSetExchangeMailboxStatistics(System.IAsyncResult result) {
            this.EndSetExchangeMailboxStatistics(result);
            return null;
        }
        
        private void OnSetExchangeMailboxStatisticsCompleted(object state) {
            if ((this.SetExchangeMailboxStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeMailboxStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics) {
            this.SetExchangeMailboxStatisticsAsync(username, password, computerIdentifier, statistics, null);
        }
        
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
            base.InvokeAsync(this.onBeginSetExchangeMailboxStatisticsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statistics}, this.onEndSetExchangeMailboxStatisticsDelegate, this.onSetExchangeMailboxStatisticsCompletedDelegate, userState);
        }
        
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
        
        private System.IAsyncResult OnBeginSetExchangeMailboxMAPIConnectivity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity = ((RalleZa.Types.ExchangeMailboxMAPIConnectivity)(inValues[3]));
            return this.BeginSetExchangeMailboxMAPIConnectivity(username, password, computerIdentifier, connectivity, callback, asyncState);
        }
        
        private object[] OnEndSetExchangeMailboxMAPIConnectivity(System.IAsyncResult result) {
            this.EndSetExchangeMailboxMAPIConnectivity(result);
            return null;
        }
        
        private void OnSetExchangeMailboxMAPIConnectivityCompleted(object state) {
            if ((this.SetExchangeMailboxMAPIConnectivityCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetExchangeMailboxMAPIConnectivityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetExchangeMailboxMAPIConnectivityAsync(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity) {
            this.SetExchangeMailboxMAPIConnectivityAsync(username, password, computerIdentifier, connectivity, null);
        }
        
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
            base.InvokeAsync(this.onBeginSetExchangeMailboxMAPIConnectivityDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        connectivity}, this.onEndSetExchangeMailboxMAPIConnectivityDelegate, this.onSetExchangeMailboxMAPIConnectivityCompletedDelegate, userState);
        }
        
        public void SetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues) {
            base.Channel.SetExchangeActiveQueues(username, password, computerIdentifier, queues);
        }
    }
}

#pragma warning restore 1591
