namespace RalleZa.Service.ServerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        private System.IAsyncResult OnBeginSetSqlServerDatabases(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.DbDatabases databases = ((RalleZa.Types.DbDatabases)(inValues[3]));
            return this.BeginSetSqlServerDatabases(username, password, computerIdentifier, databases, callback, asyncState);
        }
        
        private object[] OnEndSetSqlServerDatabases(System.IAsyncResult result) {
            this.EndSetSqlServerDatabases(result);
            return null;
        }
        
        private void OnSetSqlServerDatabasesCompleted(object state) {
            if ((this.SetSqlServerDatabasesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerDatabasesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.DbDatabases databases) {
            this.SetSqlServerDatabasesAsync(username, password, computerIdentifier, databases, null);
        }
        
        public void SetSqlServerDatabasesAsync(string username, string password, string computerIdentifier, RalleZa.Types.DbDatabases databases, object userState) {
            if ((this.onBeginSetSqlServerDatabasesDelegate == null)) {
                this.onBeginSetSqlServerDatabasesDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerDatabases);
            }
            if ((this.onEndSetSqlServerDatabasesDelegate == null)) {
                this.onEndSetSqlServerDatabasesDelegate = new EndOperationDelegate(this.OnEndSetSqlServerDatabases);
            }
            if ((this.onSetSqlServerDatabasesCompletedDelegate == null)) {
                this.onSetSqlServerDatabasesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerDatabasesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerDatabasesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        databases}, this.onEndSetSqlServerDatabasesDelegate, this.onSetSqlServerDatabasesCompletedDelegate, userState);
        }

        public void SetSqlServerDatabaseTables(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables) {
            base.Channel.SetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerDatabaseTables(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerDatabaseTables(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerDatabaseTables(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerDatabaseTables(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.DbTables databaseTables = ((RalleZa.Types.DbTables)(inValues[3]));
            return this.BeginSetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables, callback, asyncState);
        }

        private object[] OnEndSetSqlServerDatabaseTables(System.IAsyncResult result) {
            this.EndSetSqlServerDatabaseTables(result);
            return null;
        }
        
        private void OnSetSqlServerDatabaseTablesCompleted(object state) {
            if ((this.SetSqlServerDatabaseTablesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerDatabaseTablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerDatabaseTablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables) {
            this.SetSqlServerDatabaseTablesAsync(username, password, computerIdentifier, databaseTables, null);
        }
        
        public void SetSqlServerDatabaseTablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables, object userState) {
            if ((this.onBeginSetSqlServerDatabaseTablesDelegate == null)) {
                this.onBeginSetSqlServerDatabaseTablesDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerDatabaseTables);
            }
            if ((this.onEndSetSqlServerDatabaseTablesDelegate == null)) {
                this.onEndSetSqlServerDatabaseTablesDelegate = new EndOperationDelegate(this.OnEndSetSqlServerDatabaseTables);
            }
            if ((this.onSetSqlServerDatabaseTablesCompletedDelegate == null)) {
                this.onSetSqlServerDatabaseTablesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerDatabaseTablesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerDatabaseTablesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        databaseTables}, this.onEndSetSqlServerDatabaseTablesDelegate, this.onSetSqlServerDatabaseTablesCompletedDelegate, userState);
        }

        public void SetSqlServerLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData) {
            base.Channel.SetSqlServerLog(username, password, computerIdentifier, logsData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerLog(username, password, computerIdentifier, logsData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerLog(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerLog(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlServerLogsData logsData = ((RalleZa.Types.SqlServerLogsData)(inValues[3]));
            return this.BeginSetSqlServerLog(username, password, computerIdentifier, logsData, callback, asyncState);
        }

        private object[] OnEndSetSqlServerLog(System.IAsyncResult result) {
            this.EndSetSqlServerLog(result);
            return null;
        }
        
        private void OnSetSqlServerLogCompleted(object state) {
            if ((this.SetSqlServerLogCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerLogAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData) {
            this.SetSqlServerLogAsync(username, password, computerIdentifier, logsData, null);
        }
        
        public void SetSqlServerLogAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData, object userState) {
            if ((this.onBeginSetSqlServerLogDelegate == null)) {
                this.onBeginSetSqlServerLogDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerLog);
            }
            if ((this.onEndSetSqlServerLogDelegate == null)) {
                this.onEndSetSqlServerLogDelegate = new EndOperationDelegate(this.OnEndSetSqlServerLog);
            }
            if ((this.onSetSqlServerLogCompletedDelegate == null)) {
                this.onSetSqlServerLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerLogCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerLogDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        logsData}, this.onEndSetSqlServerLogDelegate, this.onSetSqlServerLogCompletedDelegate, userState);
        }
        
        public void SetSqlServerQueryResult(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult) {
            base.Channel.SetSqlServerQueryResult(username, password, computerIdentifier, queryResult);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerQueryResult(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerQueryResult(username, password, computerIdentifier, queryResult, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerQueryResult(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerQueryResult(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerQueryResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlQueryResult queryResult = ((RalleZa.Types.SqlQueryResult)(inValues[3]));
            return this.BeginSetSqlServerQueryResult(username, password, computerIdentifier, queryResult, callback, asyncState);
        }

        private object[] OnEndSetSqlServerQueryResult(System.IAsyncResult result) {
            this.EndSetSqlServerQueryResult(result);
            return null;
        }
        
        private void OnSetSqlServerQueryResultCompleted(object state) {
            if ((this.SetSqlServerQueryResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerQueryResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerQueryResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult) {
            this.SetSqlServerQueryResultAsync(username, password, computerIdentifier, queryResult, null);
        }
        
        public void SetSqlServerQueryResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult, object userState) {
            if ((this.onBeginSetSqlServerQueryResultDelegate == null)) {
                this.onBeginSetSqlServerQueryResultDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerQueryResult);
            }
            if ((this.onEndSetSqlServerQueryResultDelegate == null)) {
                this.onEndSetSqlServerQueryResultDelegate = new EndOperationDelegate(this.OnEndSetSqlServerQueryResult);
            }
            if ((this.onSetSqlServerQueryResultCompletedDelegate == null)) {
                this.onSetSqlServerQueryResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerQueryResultCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerQueryResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        queryResult}, this.onEndSetSqlServerQueryResultDelegate, this.onSetSqlServerQueryResultCompletedDelegate, userState);
        }
        
        public void SetSqlServerAgentInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo) {
            base.Channel.SetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerAgentInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerAgentInfo(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerAgentInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerAgentInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlServerAgent agentInfo = ((RalleZa.Types.SqlServerAgent)(inValues[3]));
            return this.BeginSetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo, callback, asyncState);
        }
        
        private object[] OnEndSetSqlServerAgentInfo(System.IAsyncResult result) {
            this.EndSetSqlServerAgentInfo(result);
            return null;
        }
        
        private void OnSetSqlServerAgentInfoCompleted(object state) {
            if ((this.SetSqlServerAgentInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerAgentInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerAgentInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo) {
            this.SetSqlServerAgentInfoAsync(username, password, computerIdentifier, agentInfo, null);
        }
        
        public void SetSqlServerAgentInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo, object userState) {
            if ((this.onBeginSetSqlServerAgentInfoDelegate == null)) {
                this.onBeginSetSqlServerAgentInfoDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerAgentInfo);
            }
            if ((this.onEndSetSqlServerAgentInfoDelegate == null)) {
                this.onEndSetSqlServerAgentInfoDelegate = new EndOperationDelegate(this.OnEndSetSqlServerAgentInfo);
            }
            if ((this.onSetSqlServerAgentInfoCompletedDelegate == null)) {
                this.onSetSqlServerAgentInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerAgentInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerAgentInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agentInfo}, this.onEndSetSqlServerAgentInfoDelegate, this.onSetSqlServerAgentInfoCompletedDelegate, userState);
        }
        
        public void SetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo) {
            base.Channel.SetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSqlServerAgentJobInfo(System.IAsyncResult result) {
            base.Channel.EndSetSqlServerAgentJobInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetSqlServerAgentJobInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SqlServerAgentJobInfo jobInfo = ((RalleZa.Types.SqlServerAgentJobInfo)(inValues[3]));
            return this.BeginSetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo, callback, asyncState);
        }
        
        private object[] OnEndSetSqlServerAgentJobInfo(System.IAsyncResult result) {
            this.EndSetSqlServerAgentJobInfo(result);
            return null;
        }
        
        private void OnSetSqlServerAgentJobInfoCompleted(object state) {
            if ((this.SetSqlServerAgentJobInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSqlServerAgentJobInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSqlServerAgentJobInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo) {
            this.SetSqlServerAgentJobInfoAsync(username, password, computerIdentifier, jobInfo, null);
        }
        
        public void SetSqlServerAgentJobInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo, object userState) {
            if ((this.onBeginSetSqlServerAgentJobInfoDelegate == null)) {
                this.onBeginSetSqlServerAgentJobInfoDelegate = new BeginOperationDelegate(this.OnBeginSetSqlServerAgentJobInfo);
            }
            if ((this.onEndSetSqlServerAgentJobInfoDelegate == null)) {
                this.onEndSetSqlServerAgentJobInfoDelegate = new EndOperationDelegate(this.OnEndSetSqlServerAgentJobInfo);
            }
            if ((this.onSetSqlServerAgentJobInfoCompletedDelegate == null)) {
                this.onSetSqlServerAgentJobInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSqlServerAgentJobInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetSqlServerAgentJobInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        jobInfo}, this.onEndSetSqlServerAgentJobInfoDelegate, this.onSetSqlServerAgentJobInfoCompletedDelegate, userState);
        }
        
        public void SetSqlServerAgentLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData) {
            base.Channel.SetSqlServerAgentLog(username, password, computerIdentifier, agentLogsData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSqlServerAgentLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSqlServerAgentLog(username, password, computerIdentifier, agentLogsData, callback, asyncState);
        }
        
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
