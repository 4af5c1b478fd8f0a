namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTasks tasks = ((RalleZa.Types.SCOMMonitoredObjectTasks)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks, callback, asyncState);
        }
        
        private object[] OnEndSetSCOMMonitoredObjectTasks(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTasks(result);
            return null;
        }
        
        private void OnSetSCOMMonitoredObjectTasksCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTasksCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTasksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTasksAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks) {
            this.SetSCOMMonitoredObjectTasksAsync(username, password, computerIdentifier, tasks, null);
        }
        
        public void SetSCOMMonitoredObjectTasksAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTasksDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTasksDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTasks);
            }
            if ((this.onEndSetSCOMMonitoredObjectTasksDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTasksDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTasks);
            }
            if ((this.onSetSCOMMonitoredObjectTasksCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTasksCompleted);
            }
            this.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTasksDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        tasks}, this.onEndSetSCOMMonitoredObjectTasksDelegate, this.onSetSCOMMonitoredObjectTasksCompletedDelegate, userState);
        }
        
        public void SetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details) {
            base.Channel.SetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTaskDetails(System.IAsyncResult result) {
            base.Channel.EndSetSCOMMonitoredObjectTaskDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTaskDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskDetails details = ((RalleZa.Types.SCOMMonitoredObjectTaskDetails)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetSCOMMonitoredObjectTaskDetails(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTaskDetails(result);
            return null;
        }
        
        private void OnSetSCOMMonitoredObjectTaskDetailsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTaskDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTaskDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTaskDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details) {
            this.SetSCOMMonitoredObjectTaskDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetSCOMMonitoredObjectTaskDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTaskDetailsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTaskDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTaskDetails);
            }
            if ((this.onEndSetSCOMMonitoredObjectTaskDetailsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTaskDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTaskDetails);
            }
            if ((this.onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTaskDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTaskDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMMonitoredObjectTaskDetailsDelegate, this.onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate, userState);
        }
        
        public void SetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results) {
            base.Channel.SetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTaskResults(System.IAsyncResult result) {
            base.Channel.EndSetSCOMMonitoredObjectTaskResults(result);
        }
        
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTaskResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskResults results = ((RalleZa.Types.SCOMMonitoredObjectTaskResults)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results, callback, asyncState);
        }
        
        private object[] OnEndSetSCOMMonitoredObjectTaskResults(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTaskResults(result);
            return null;
        }
        
        private void OnSetSCOMMonitoredObjectTaskResultsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTaskResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTaskResultsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTaskResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results) {
            this.SetSCOMMonitoredObjectTaskResultsAsync(username, password, computerIdentifier, results, null);
        }
        
        public void SetSCOMMonitoredObjectTaskResultsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTaskResultsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTaskResultsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTaskResults);
            }
            if ((this.onEndSetSCOMMonitoredObjectTaskResultsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTaskResultsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTaskResults);
            }
            if ((this.onSetSCOMMonitoredObjectTaskResultsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTaskResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTaskResultsCompleted);
            }
            this.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTaskResultsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        results}, this.onEndSetSCOMMonitoredObjectTaskResultsDelegate, this.onSetSCOMMonitoredObjectTaskResultsCompletedDelegate, userState);
        }
        
        public void SetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details) {
            base.Channel.SetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            base.Channel.EndSetSCOMMonitoredObjectTaskResultDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetSCOMMonitoredObjectTaskResultDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details = ((RalleZa.Types.SCOMMonitoredObjectTaskResultDetails)(inValues[3]));
            return this.BeginSetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetSCOMMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            this.EndSetSCOMMonitoredObjectTaskResultDetails(result);
            return null;
        }
        
        private void OnSetSCOMMonitoredObjectTaskResultDetailsCompleted(object state) {
            if ((this.SetSCOMMonitoredObjectTaskResultDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMMonitoredObjectTaskResultDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details) {
            this.SetSCOMMonitoredObjectTaskResultDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetSCOMMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, object userState) {
            if ((this.onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMMonitoredObjectTaskResultDetails);
            }
            if ((this.onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMMonitoredObjectTaskResultDetails);
            }
            if ((this.onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate == null)) {
                this.onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMMonitoredObjectTaskResultDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate, this.onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate, userState);
        }
        
        public void SetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details) {
            base.Channel.SetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSCOMLatestMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            base.Channel.EndSetSCOMLatestMonitoredObjectTaskResultDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetSCOMLatestMonitoredObjectTaskResultDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details = ((RalleZa.Types.SCOMMonitoredObjectTaskResultDetails)(inValues[3]));
            return this.BeginSetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetSCOMLatestMonitoredObjectTaskResultDetails(System.IAsyncResult result) {
            this.EndSetSCOMLatestMonitoredObjectTaskResultDetails(result);
            return null;
        }
        
        private void OnSetSCOMLatestMonitoredObjectTaskResultDetailsCompleted(object state) {
            if ((this.SetSCOMLatestMonitoredObjectTaskResultDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSCOMLatestMonitoredObjectTaskResultDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSCOMLatestMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details) {
            this.SetSCOMLatestMonitoredObjectTaskResultDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetSCOMLatestMonitoredObjectTaskResultDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, object userState) {
            if ((this.onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSCOMLatestMonitoredObjectTaskResultDetails);
            }
            if ((this.onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate == null)) {
                this.onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSCOMLatestMonitoredObjectTaskResultDetails);
            }
            if ((this.onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate == null)) {
                this.onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSCOMLatestMonitoredObjectTaskResultDetailsCompleted);
            }
            this.InvokeAsync(this.onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate, this.onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate, userState);
        }
        
        public void SetERAOverview(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview) {
            base.Channel.SetERAOverview(username, password, computerIdentifier, overview);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAOverview(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAOverview(System.IAsyncResult result) {
            base.Channel.EndSetERAOverview(result);
        }
        
        private System.IAsyncResult OnBeginSetERAOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ERAOverview overview = ((RalleZa.Types.ERAOverview)(inValues[3]));
            return this.BeginSetERAOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        private object[] OnEndSetERAOverview(System.IAsyncResult result) {
            this.EndSetERAOverview(result);
            return null;
        }
        
        private void OnSetERAOverviewCompleted(object state) {
            if ((this.SetERAOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetERAOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview) {
            this.SetERAOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        public void SetERAOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview, object userState) {
            if ((this.onBeginSetERAOverviewDelegate == null)) {
                this.onBeginSetERAOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAOverview);
            }
            if ((this.onEndSetERAOverviewDelegate == null)) {
                this.onEndSetERAOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAOverview);
            }
            if ((this.onSetERAOverviewCompletedDelegate == null)) {
                this.onSetERAOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAOverviewCompleted);
            }
            this.InvokeAsync(this.onBeginSetERAOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetERAOverviewDelegate, this.onSetERAOverviewCompletedDelegate, userState);
        }
        
        public void SetERALicenseInfo(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo) {
            base.Channel.SetERALicenseInfo(username, password, computerIdentifier, licenseInfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERALicenseInfo(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERALicenseInfo(username, password, computerIdentifier, licenseInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERALicenseInfo(System.IAsyncResult result) {
            base.Channel.EndSetERALicenseInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetERALicenseInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ERALicenseInfo licenseInfo = ((RalleZa.Types.ERALicenseInfo)(inValues[3]));
            return this.BeginSetERALicenseInfo(username, password, computerIdentifier, licenseInfo, callback, asyncState);
        }
        
        private object[] OnEndSetERALicenseInfo(System.IAsyncResult result) {
            this.EndSetERALicenseInfo(result);
            return null;
        }
        
        private void OnSetERALicenseInfoCompleted(object state) {
            if ((this.SetERALicenseInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERALicenseInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetERALicenseInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo) {
            this.SetERALicenseInfoAsync(username, password, computerIdentifier, licenseInfo, null);
        }
        
        public void SetERALicenseInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo, object userState) {
            if ((this.onBeginSetERALicenseInfoDelegate == null)) {
                this.onBeginSetERALicenseInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERALicenseInfo);
            }
            if ((this.onEndSetERALicenseInfoDelegate == null)) {
                this.onEndSetERALicenseInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERALicenseInfo);
            }
            if ((this.onSetERALicenseInfoCompletedDelegate == null)) {
                this.onSetERALicenseInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERALicenseInfoCompleted);
            }
            this.InvokeAsync(this.onBeginSetERALicenseInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        licenseInfo}, this.onEndSetERALicenseInfoDelegate, this.onSetERALicenseInfoCompletedDelegate, userState);
        }
        
        public void SetERAClients(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients) {
            base.Channel.SetERAClients(username, password, computerIdentifier, clients);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClients(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAClients(username, password, computerIdentifier, clients, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClients(System.IAsyncResult result) {
            base.Channel.EndSetERAClients(result);
        }
        
        private System.IAsyncResult OnBeginSetERAClients(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ERAClients clients = ((RalleZa.Types.ERAClients)(inValues[3]));
            return this.BeginSetERAClients(username, password, computerIdentifier, clients, callback, asyncState);
        }
        
        private object[] OnEndSetERAClients(System.IAsyncResult result) {
            this.EndSetERAClients(result);
            return null;
        }
        
        private void OnSetERAClientsCompleted(object state) {
            if ((this.SetERAClientsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAClientsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetERAClientsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients) {
            this.SetERAClientsAsync(username, password, computerIdentifier, clients, null);
        }
        
        public void SetERAClientsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients, object userState) {
            if ((this.onBeginSetERAClientsDelegate == null)) {
                this.onBeginSetERAClientsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetERAClients);
            }
            if ((this.onEndSetERAClientsDelegate == null)) {
                this.onEndSetERAClientsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetERAClients);
            }
            if ((this.onSetERAClientsCompletedDelegate == null)) {
                this.onSetERAClientsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetERAClientsCompleted);
            }
            this.InvokeAsync(this.onBeginSetERAClientsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        clients}, this.onEndSetERAClientsDelegate, this.onSetERAClientsCompletedDelegate, userState);
        }
        
        public void SetERAClientDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details) {
            base.Channel.SetERAClientDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetERAClientDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetERAClientDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetERAClientDetails(System.IAsyncResult result) {
            base.Channel.EndSetERAClientDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetERAClientDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ERAClientDetails details = ((RalleZa.Types.ERAClientDetails)(inValues[3]));
            return this.BeginSetERAClientDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetERAClientDetails(System.IAsyncResult result) {
            this.EndSetERAClientDetails(result);
            return null;
        }
        
        private void OnSetERAClientDetailsCompleted(object state) {
            if ((this.SetERAClientDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetERAClientDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetERAClientDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details) {
            this.SetERAClientDetailsAsync(username, password, computerIdentifier, details, null);
        }
    }
}
