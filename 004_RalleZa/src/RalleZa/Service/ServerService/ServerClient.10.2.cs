namespace RalleZa.Service.ServerService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        
        public void SetStorageCraftBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs, object userState) {
            if ((this.onBeginSetStorageCraftBackupJobsDelegate == null)) {
                this.onBeginSetStorageCraftBackupJobsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftBackupJobs);
            }
            if ((this.onEndSetStorageCraftBackupJobsDelegate == null)) {
                this.onEndSetStorageCraftBackupJobsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftBackupJobs);
            }
            if ((this.onSetStorageCraftBackupJobsCompletedDelegate == null)) {
                this.onSetStorageCraftBackupJobsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftBackupJobsCompleted);
            }
            base.InvokeAsync(this.onBeginSetStorageCraftBackupJobsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        jobs}, this.onEndSetStorageCraftBackupJobsDelegate, this.onSetStorageCraftBackupJobsCompletedDelegate, userState);
        }
        
        public void SetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details) {
            base.Channel.SetStorageCraftBackupJobDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetStorageCraftBackupJobDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftBackupJobDetails(System.IAsyncResult result) {
            base.Channel.EndSetStorageCraftBackupJobDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftBackupJobDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.StorageCraftBackupJobDetails details = ((RalleZa.Types.StorageCraftBackupJobDetails)(inValues[3]));
            return this.BeginSetStorageCraftBackupJobDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftBackupJobDetails(System.IAsyncResult result) {
            this.EndSetStorageCraftBackupJobDetails(result);
            return null;
        }
        
        private void OnSetStorageCraftBackupJobDetailsCompleted(object state) {
            if ((this.SetStorageCraftBackupJobDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftBackupJobDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftBackupJobDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details) {
            this.SetStorageCraftBackupJobDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetStorageCraftBackupJobDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details, object userState) {
            if ((this.onBeginSetStorageCraftBackupJobDetailsDelegate == null)) {
                this.onBeginSetStorageCraftBackupJobDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftBackupJobDetails);
            }
            if ((this.onEndSetStorageCraftBackupJobDetailsDelegate == null)) {
                this.onEndSetStorageCraftBackupJobDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftBackupJobDetails);
            }
            if ((this.onSetStorageCraftBackupJobDetailsCompletedDelegate == null)) {
                this.onSetStorageCraftBackupJobDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftBackupJobDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetStorageCraftBackupJobDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetStorageCraftBackupJobDetailsDelegate, this.onSetStorageCraftBackupJobDetailsCompletedDelegate, userState);
        }
        
        public void SetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history) {
            base.Channel.SetStorageCraftBackupHistory(username, password, computerIdentifier, history);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetStorageCraftBackupHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftBackupHistory(System.IAsyncResult result) {
            base.Channel.EndSetStorageCraftBackupHistory(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftBackupHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.StorageCraftBackupHistory history = ((RalleZa.Types.StorageCraftBackupHistory)(inValues[3]));
            return this.BeginSetStorageCraftBackupHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftBackupHistory(System.IAsyncResult result) {
            this.EndSetStorageCraftBackupHistory(result);
            return null;
        }
        
        private void OnSetStorageCraftBackupHistoryCompleted(object state) {
            if ((this.SetStorageCraftBackupHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftBackupHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftBackupHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history) {
            this.SetStorageCraftBackupHistoryAsync(username, password, computerIdentifier, history, null);
        }
        
        public void SetStorageCraftBackupHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history, object userState) {
            if ((this.onBeginSetStorageCraftBackupHistoryDelegate == null)) {
                this.onBeginSetStorageCraftBackupHistoryDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftBackupHistory);
            }
            if ((this.onEndSetStorageCraftBackupHistoryDelegate == null)) {
                this.onEndSetStorageCraftBackupHistoryDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftBackupHistory);
            }
            if ((this.onSetStorageCraftBackupHistoryCompletedDelegate == null)) {
                this.onSetStorageCraftBackupHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftBackupHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginSetStorageCraftBackupHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetStorageCraftBackupHistoryDelegate, this.onSetStorageCraftBackupHistoryCompletedDelegate, userState);
        }
        
        public void SetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license) {
            base.Channel.SetStorageCraftLicense(username, password, computerIdentifier, license);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetStorageCraftLicense(username, password, computerIdentifier, license, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetStorageCraftLicense(System.IAsyncResult result) {
            base.Channel.EndSetStorageCraftLicense(result);
        }
        
        private System.IAsyncResult OnBeginSetStorageCraftLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.StorageCraftLicense license = ((RalleZa.Types.StorageCraftLicense)(inValues[3]));
            return this.BeginSetStorageCraftLicense(username, password, computerIdentifier, license, callback, asyncState);
        }
        
        private object[] OnEndSetStorageCraftLicense(System.IAsyncResult result) {
            this.EndSetStorageCraftLicense(result);
            return null;
        }
        
        private void OnSetStorageCraftLicenseCompleted(object state) {
            if ((this.SetStorageCraftLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStorageCraftLicenseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStorageCraftLicenseAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license) {
            this.SetStorageCraftLicenseAsync(username, password, computerIdentifier, license, null);
        }
        
        public void SetStorageCraftLicenseAsync(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license, object userState) {
            if ((this.onBeginSetStorageCraftLicenseDelegate == null)) {
                this.onBeginSetStorageCraftLicenseDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetStorageCraftLicense);
            }
            if ((this.onEndSetStorageCraftLicenseDelegate == null)) {
                this.onEndSetStorageCraftLicenseDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetStorageCraftLicense);
            }
            if ((this.onSetStorageCraftLicenseCompletedDelegate == null)) {
                this.onSetStorageCraftLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStorageCraftLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginSetStorageCraftLicenseDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        license}, this.onEndSetStorageCraftLicenseDelegate, this.onSetStorageCraftLicenseCompletedDelegate, userState);
        }
        
        public RalleZa.Types.SyncResponse Sync(RalleZa.Types.SyncRequest request) {
            return base.Channel.Sync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSync(RalleZa.Types.SyncRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSync(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.SyncResponse EndSync(System.IAsyncResult result) {
            return base.Channel.EndSync(result);
        }
        
        private System.IAsyncResult OnBeginSync(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.SyncRequest request = ((RalleZa.Types.SyncRequest)(inValues[0]));
            return this.BeginSync(request, callback, asyncState);
        }
        
        private object[] OnEndSync(System.IAsyncResult result) {
            RalleZa.Types.SyncResponse retVal = this.EndSync(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSyncCompleted(object state) {
            if ((this.SyncCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SyncCompleted(this, new SyncCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SyncAsync(RalleZa.Types.SyncRequest request) {
            this.SyncAsync(request, null);
        }
        
        public void SyncAsync(RalleZa.Types.SyncRequest request, object userState) {
            if ((this.onBeginSyncDelegate == null)) {
                this.onBeginSyncDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSync);
            }
            if ((this.onEndSyncDelegate == null)) {
                this.onEndSyncDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSync);
            }
            if ((this.onSyncCompletedDelegate == null)) {
                this.onSyncCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSyncCompleted);
            }
            base.InvokeAsync(this.onBeginSyncDelegate, new object[] {
                        request}, this.onEndSyncDelegate, this.onSyncCompletedDelegate, userState);
        }
        
        public void SetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview) {
            base.Channel.SetWSUSOverview(username, password, computerIdentifier, overview);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSOverview(System.IAsyncResult result) {
            base.Channel.EndSetWSUSOverview(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSOverview overview = ((RalleZa.Types.WSUSOverview)(inValues[3]));
            return this.BeginSetWSUSOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSOverview(System.IAsyncResult result) {
            this.EndSetWSUSOverview(result);
            return null;
        }
        
        private void OnSetWSUSOverviewCompleted(object state) {
            if ((this.SetWSUSOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWSUSOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview) {
            this.SetWSUSOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        public void SetWSUSOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview, object userState) {
            if ((this.onBeginSetWSUSOverviewDelegate == null)) {
                this.onBeginSetWSUSOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetWSUSOverview);
            }
            if ((this.onEndSetWSUSOverviewDelegate == null)) {
                this.onEndSetWSUSOverviewDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetWSUSOverview);
            }
            if ((this.onSetWSUSOverviewCompletedDelegate == null)) {
                this.onSetWSUSOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSOverviewCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetWSUSOverviewDelegate, this.onSetWSUSOverviewCompletedDelegate, userState);
        }
        
        public void SetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo) {
            base.Channel.SetWSUSSynchronizationInfo(username, password, computerIdentifier, synchronizationInfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSSynchronizationInfo(username, password, computerIdentifier, synchronizationInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSynchronizationInfo(System.IAsyncResult result) {
            base.Channel.EndSetWSUSSynchronizationInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSSynchronizationInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo = ((RalleZa.Types.WSUSSynchronizationInfo)(inValues[3]));
            return this.BeginSetWSUSSynchronizationInfo(username, password, computerIdentifier, synchronizationInfo, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSSynchronizationInfo(System.IAsyncResult result) {
            this.EndSetWSUSSynchronizationInfo(result);
            return null;
        }
        
        private void OnSetWSUSSynchronizationInfoCompleted(object state) {
            if ((this.SetWSUSSynchronizationInfoCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSynchronizationInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWSUSSynchronizationInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo) {
            this.SetWSUSSynchronizationInfoAsync(username, password, computerIdentifier, synchronizationInfo, null);
        }
        
        public void SetWSUSSynchronizationInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo, object userState) {
            if ((this.onBeginSetWSUSSynchronizationInfoDelegate == null)) {
                this.onBeginSetWSUSSynchronizationInfoDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetWSUSSynchronizationInfo);
            }
            if ((this.onEndSetWSUSSynchronizationInfoDelegate == null)) {
                this.onEndSetWSUSSynchronizationInfoDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetWSUSSynchronizationInfo);
            }
            if ((this.onSetWSUSSynchronizationInfoCompletedDelegate == null)) {
                this.onSetWSUSSynchronizationInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSynchronizationInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSSynchronizationInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        synchronizationInfo}, this.onEndSetWSUSSynchronizationInfoDelegate, this.onSetWSUSSynchronizationInfoCompletedDelegate, userState);
        }
        
        public void SetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems) {
            base.Channel.SetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSynchronizationHistoryItems(System.IAsyncResult result) {
            base.Channel.EndSetWSUSSynchronizationHistoryItems(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSSynchronizationHistoryItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSynchronizationHistoryItems historyItems = ((RalleZa.Types.WSUSSynchronizationHistoryItems)(inValues[3]));
            return this.BeginSetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSSynchronizationHistoryItems(System.IAsyncResult result) {
            this.EndSetWSUSSynchronizationHistoryItems(result);
            return null;
        }
        
        private void OnSetWSUSSynchronizationHistoryItemsCompleted(object state) {
            if ((this.SetWSUSSynchronizationHistoryItemsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSynchronizationHistoryItemsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWSUSSynchronizationHistoryItemsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems) {
            this.SetWSUSSynchronizationHistoryItemsAsync(username, password, computerIdentifier, historyItems, null);
        }
        
        public void SetWSUSSynchronizationHistoryItemsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems, object userState) {
            if ((this.onBeginSetWSUSSynchronizationHistoryItemsDelegate == null)) {
                this.onBeginSetWSUSSynchronizationHistoryItemsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetWSUSSynchronizationHistoryItems);
            }
            if ((this.onEndSetWSUSSynchronizationHistoryItemsDelegate == null)) {
                this.onEndSetWSUSSynchronizationHistoryItemsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetWSUSSynchronizationHistoryItems);
            }
            if ((this.onSetWSUSSynchronizationHistoryItemsCompletedDelegate == null)) {
                this.onSetWSUSSynchronizationHistoryItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSynchronizationHistoryItemsCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSSynchronizationHistoryItemsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        historyItems}, this.onEndSetWSUSSynchronizationHistoryItemsDelegate, this.onSetWSUSSynchronizationHistoryItemsCompletedDelegate, userState);
        }
        
        public void SetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details) {
            base.Channel.SetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSSynchronizationHistoryItemDetails(System.IAsyncResult result) {
            base.Channel.EndSetWSUSSynchronizationHistoryItemDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSSynchronizationHistoryItemDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSSynchronizationHistoryItemDetails details = ((RalleZa.Types.WSUSSynchronizationHistoryItemDetails)(inValues[3]));
            return this.BeginSetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSSynchronizationHistoryItemDetails(System.IAsyncResult result) {
            this.EndSetWSUSSynchronizationHistoryItemDetails(result);
            return null;
        }
        
        private void OnSetWSUSSynchronizationHistoryItemDetailsCompleted(object state) {
            if ((this.SetWSUSSynchronizationHistoryItemDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSSynchronizationHistoryItemDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWSUSSynchronizationHistoryItemDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details) {
            this.SetWSUSSynchronizationHistoryItemDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetWSUSSynchronizationHistoryItemDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details, object userState) {
            if ((this.onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate == null)) {
                this.onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(this.OnBeginSetWSUSSynchronizationHistoryItemDetails);
            }
            if ((this.onEndSetWSUSSynchronizationHistoryItemDetailsDelegate == null)) {
                this.onEndSetWSUSSynchronizationHistoryItemDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(this.OnEndSetWSUSSynchronizationHistoryItemDetails);
            }
            if ((this.onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate == null)) {
                this.onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWSUSSynchronizationHistoryItemDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetWSUSSynchronizationHistoryItemDetailsDelegate, this.onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate, userState);
        }
        
        public void SetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers) {
            base.Channel.SetWSUSComputers(username, password, computerIdentifier, computers);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWSUSComputers(username, password, computerIdentifier, computers, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWSUSComputers(System.IAsyncResult result) {
            base.Channel.EndSetWSUSComputers(result);
        }
        
        private System.IAsyncResult OnBeginSetWSUSComputers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WSUSComputers computers = ((RalleZa.Types.WSUSComputers)(inValues[3]));
            return this.BeginSetWSUSComputers(username, password, computerIdentifier, computers, callback, asyncState);
        }
        
        private object[] OnEndSetWSUSComputers(System.IAsyncResult result) {
            this.EndSetWSUSComputers(result);
            return null;
        }
        
        private void OnSetWSUSComputersCompleted(object state) {
            if ((this.SetWSUSComputersCompleted != null)) {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWSUSComputersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetWSUSComputersAsync(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers) {
            this.SetWSUSComputersAsync(username, password, computerIdentifier, computers, null);
        }
    }
}
