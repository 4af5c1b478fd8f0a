namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerAgentLog(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerAgentLog(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerAgentLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlServerAgentLogsData agentLogsData = ((RalleZa.Types.SqlServerAgentLogsData)(inValues[3]));
            return this.BeginSetSqlServerAgentLog(username, password, computerIdentifier, agentLogsData, callback, asyncState);
        }
        
        private object[] OnEndSetSqlServerAgentLog(System.IAsyncResult result) {
            this.EndSetSqlServerAgentLog(result);
            return null;
        }
        
        private void OnSetSqlServerAgentLogCompleted(object state) {
            if ((this.SetSqlServerAgentLogCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerAgentLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerAgentLogAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData) {
            this.SetSqlServerAgentLogAsync(username, password, computerIdentifier, agentLogsData, null);
        }
        
        public void SetSqlServerAgentLogAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData, object userState) {
            if ((this.onBeginSetSqlServerAgentLogDelegate == null)) {
                this.onBeginSetSqlServerAgentLogDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerAgentLog);
            }
            if ((this.onEndSetSqlServerAgentLogDelegate == null)) {
                this.onEndSetSqlServerAgentLogDelegate = new EndOperationDelegate(this.OnEndSetSqlServerAgentLog);
            }
            if ((this.onSetSqlServerAgentLogCompletedDelegate == null)) {
                this.onSetSqlServerAgentLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerAgentLogCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerAgentLogDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agentLogsData}, this.onEndSetSqlServerAgentLogDelegate, this.onSetSqlServerAgentLogCompletedDelegate, userState);
        }
        
        public void SetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData) {
            base.Channel.SetSqlServerAgentJobHistoryInfo(username, password, computerIdentifier, jobsHistoryData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerAgentJobHistoryInfo(username, password, computerIdentifier, jobsHistoryData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerAgentJobHistoryInfo(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerAgentJobHistoryInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerAgentJobHistoryInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData = ((RalleZa.Types.SqlServerAgentJobsHistoryData)(inValues[3]));
            return this.BeginSetSqlServerAgentJobHistoryInfo(username, password, computerIdentifier, jobsHistoryData, callback, asyncState);
        }
        
        private object[] OnEndSetSqlServerAgentJobHistoryInfo(System.IAsyncResult result) {
            this.EndSetSqlServerAgentJobHistoryInfo(result);
            return null;
        }
        
        private void OnSetSqlServerAgentJobHistoryInfoCompleted(object state) {
            if ((this.SetSqlServerAgentJobHistoryInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerAgentJobHistoryInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerAgentJobHistoryInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData) {
            this.SetSqlServerAgentJobHistoryInfoAsync(username, password, computerIdentifier, jobsHistoryData, null);
        }
        
        public void SetSqlServerAgentJobHistoryInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData, object userState) {
            if ((this.onBeginSetSqlServerAgentJobHistoryInfoDelegate == null)) {
                this.onBeginSetSqlServerAgentJobHistoryInfoDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerAgentJobHistoryInfo);
            }
            if ((this.onEndSetSqlServerAgentJobHistoryInfoDelegate == null)) {
                this.onEndSetSqlServerAgentJobHistoryInfoDelegate = new EndOperationDelegate(this.OnEndSetSqlServerAgentJobHistoryInfo);
            }
            if ((this.onSetSqlServerAgentJobHistoryInfoCompletedDelegate == null)) {
                this.onSetSqlServerAgentJobHistoryInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerAgentJobHistoryInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerAgentJobHistoryInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        jobsHistoryData}, this.onEndSetSqlServerAgentJobHistoryInfoDelegate, this.onSetSqlServerAgentJobHistoryInfoCompletedDelegate, userState);
        }
        
        public void SetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks) {
            base.Channel.SetSqlServerQueryBookmarks(username, password, computerIdentifier, bookmarks);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerQueryBookmarks(username, password, computerIdentifier, bookmarks, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerQueryBookmarks(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerQueryBookmarks(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerQueryBookmarks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlQueryBookmarks bookmarks = ((RalleZa.Types.SqlQueryBookmarks)(inValues[3]));
            return this.BeginSetSqlServerQueryBookmarks(username, password, computerIdentifier, bookmarks, callback, asyncState);
        }
        
        private object[] OnEndSetSqlServerQueryBookmarks(System.IAsyncResult result) {
            this.EndSetSqlServerQueryBookmarks(result);
            return null;
        }
        
        private void OnSetSqlServerQueryBookmarksCompleted(object state) {
            if ((this.SetSqlServerQueryBookmarksCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerQueryBookmarksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerQueryBookmarksAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks) {
            this.SetSqlServerQueryBookmarksAsync(username, password, computerIdentifier, bookmarks, null);
        }
        
        public void SetSqlServerQueryBookmarksAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks, object userState) {
            if ((this.onBeginSetSqlServerQueryBookmarksDelegate == null)) {
                this.onBeginSetSqlServerQueryBookmarksDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerQueryBookmarks);
            }
            if ((this.onEndSetSqlServerQueryBookmarksDelegate == null)) {
                this.onEndSetSqlServerQueryBookmarksDelegate = new EndOperationDelegate(this.OnEndSetSqlServerQueryBookmarks);
            }
            if ((this.onSetSqlServerQueryBookmarksCompletedDelegate == null)) {
                this.onSetSqlServerQueryBookmarksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerQueryBookmarksCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerQueryBookmarksDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        bookmarks}, this.onEndSetSqlServerQueryBookmarksDelegate, this.onSetSqlServerQueryBookmarksCompletedDelegate, userState);
        }

        public void SetComputerStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics) {
            base.Channel.SetComputerStatistics(username, password, computerIdentifier, statistics);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetComputerStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetComputerStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }
    }
}
