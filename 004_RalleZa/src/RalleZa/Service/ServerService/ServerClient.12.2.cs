namespace RalleZa.Service.ServerService {
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        public void ReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result) {
            base.Channel.ReportRegistryActionResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryActionResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryActionResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryActionResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistryActionResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result = ((RalleZa.Types.SystemRegistry.Actions.RegistryActionResult)(inValues[4]));
            return this.BeginReportRegistryActionResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistryActionResult(System.IAsyncResult result) {
            this.EndReportRegistryActionResult(result);
            return null;
        }
        
        private void OnReportRegistryActionResultCompleted(object state) {
            if ((this.ReportRegistryActionResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryActionResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportRegistryActionResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result) {
            this.ReportRegistryActionResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistryActionResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result, object userState) {
            if ((this.onBeginReportRegistryActionResultDelegate == null)) {
                this.onBeginReportRegistryActionResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportRegistryActionResult);
            }
            if ((this.onEndReportRegistryActionResultDelegate == null)) {
                this.onEndReportRegistryActionResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportRegistryActionResult);
            }
            if ((this.onReportRegistryActionResultCompletedDelegate == null)) {
                this.onReportRegistryActionResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryActionResultCompleted);
            }
            base.InvokeAsync(this.onBeginReportRegistryActionResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryActionResultDelegate, this.onReportRegistryActionResultCompletedDelegate, userState);
        }
        
        public void ReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result) {
            base.Channel.ReportRegistrySearchResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistrySearchResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistrySearchResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistrySearchResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistrySearchResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result = ((RalleZa.Types.SystemRegistry.Search.RegistrySearchResult)(inValues[4]));
            return this.BeginReportRegistrySearchResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistrySearchResult(System.IAsyncResult result) {
            this.EndReportRegistrySearchResult(result);
            return null;
        }
        
        private void OnReportRegistrySearchResultCompleted(object state) {
            if ((this.ReportRegistrySearchResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistrySearchResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportRegistrySearchResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result) {
            this.ReportRegistrySearchResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistrySearchResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result, object userState) {
            if ((this.onBeginReportRegistrySearchResultDelegate == null)) {
                this.onBeginReportRegistrySearchResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportRegistrySearchResult);
            }
            if ((this.onEndReportRegistrySearchResultDelegate == null)) {
                this.onEndReportRegistrySearchResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportRegistrySearchResult);
            }
            if ((this.onReportRegistrySearchResultCompletedDelegate == null)) {
                this.onReportRegistrySearchResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistrySearchResultCompleted);
            }
            base.InvokeAsync(this.onBeginReportRegistrySearchResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistrySearchResultDelegate, this.onReportRegistrySearchResultCompletedDelegate, userState);
        }
        
        public void ReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result) {
            base.Channel.ReportRegistryImportResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryImportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryImportResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryImportResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistryImportResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result = ((RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult)(inValues[4]));
            return this.BeginReportRegistryImportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistryImportResult(System.IAsyncResult result) {
            this.EndReportRegistryImportResult(result);
            return null;
        }
        
        private void OnReportRegistryImportResultCompleted(object state) {
            if ((this.ReportRegistryImportResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryImportResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportRegistryImportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result) {
            this.ReportRegistryImportResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistryImportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result, object userState) {
            if ((this.onBeginReportRegistryImportResultDelegate == null)) {
                this.onBeginReportRegistryImportResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportRegistryImportResult);
            }
            if ((this.onEndReportRegistryImportResultDelegate == null)) {
                this.onEndReportRegistryImportResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportRegistryImportResult);
            }
            if ((this.onReportRegistryImportResultCompletedDelegate == null)) {
                this.onReportRegistryImportResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryImportResultCompleted);
            }
            base.InvokeAsync(this.onBeginReportRegistryImportResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryImportResultDelegate, this.onReportRegistryImportResultCompletedDelegate, userState);
        }
        
        public void ReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result) {
            base.Channel.ReportRegistryExportResult(username, password, computerIdentifier, operationId, result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRegistryExportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRegistryExportResult(System.IAsyncResult result) {
            base.Channel.EndReportRegistryExportResult(result);
        }
        
        private System.IAsyncResult OnBeginReportRegistryExportResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string operationId = ((string)(inValues[3]));
            RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result = ((RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult)(inValues[4]));
            return this.BeginReportRegistryExportResult(username, password, computerIdentifier, operationId, result, callback, asyncState);
        }
        
        private object[] OnEndReportRegistryExportResult(System.IAsyncResult result) {
            this.EndReportRegistryExportResult(result);
            return null;
        }
        
        private void OnReportRegistryExportResultCompleted(object state) {
            if ((this.ReportRegistryExportResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRegistryExportResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportRegistryExportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result) {
            this.ReportRegistryExportResultAsync(username, password, computerIdentifier, operationId, result, null);
        }
        
        public void ReportRegistryExportResultAsync(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result, object userState) {
            if ((this.onBeginReportRegistryExportResultDelegate == null)) {
                this.onBeginReportRegistryExportResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportRegistryExportResult);
            }
            if ((this.onEndReportRegistryExportResultDelegate == null)) {
                this.onEndReportRegistryExportResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportRegistryExportResult);
            }
            if ((this.onReportRegistryExportResultCompletedDelegate == null)) {
                this.onReportRegistryExportResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRegistryExportResultCompleted);
            }
            base.InvokeAsync(this.onBeginReportRegistryExportResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        operationId,
                        result}, this.onEndReportRegistryExportResultDelegate, this.onReportRegistryExportResultCompletedDelegate, userState);
        }
        
        public void SaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            base.Channel.SaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSaveWindowsUpdates(System.IAsyncResult result) {
            base.Channel.EndSaveWindowsUpdates(result);
        }
        
        private System.IAsyncResult OnBeginSaveWindowsUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[])(inValues[3]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[])(inValues[4]));
            return this.BeginSaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        private object[] OnEndSaveWindowsUpdates(System.IAsyncResult result) {
            this.EndSaveWindowsUpdates(result);
            return null;
        }
        
        private void OnSaveWindowsUpdatesCompleted(object state) {
            if ((this.SaveWindowsUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveWindowsUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            this.SaveWindowsUpdatesAsync(username, password, computerIdentifier, availableUpdates, installedUpdates, null);
        }
        
        public void SaveWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, object userState) {
            if ((this.onBeginSaveWindowsUpdatesDelegate == null)) {
                this.onBeginSaveWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSaveWindowsUpdates);
            }
            if ((this.onEndSaveWindowsUpdatesDelegate == null)) {
                this.onEndSaveWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSaveWindowsUpdates);
            }
            if ((this.onSaveWindowsUpdatesCompletedDelegate == null)) {
                this.onSaveWindowsUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveWindowsUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginSaveWindowsUpdatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        availableUpdates,
                        installedUpdates}, this.onEndSaveWindowsUpdatesDelegate, this.onSaveWindowsUpdatesCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            return base.Channel.ProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] EndProcessWindowsUpdates(System.IAsyncResult result) {
            return base.Channel.EndProcessWindowsUpdates(result);
        }
        
        private System.IAsyncResult OnBeginProcessWindowsUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[])(inValues[3]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[])(inValues[4]));
            return this.BeginProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates, callback, asyncState);
        }
        
        private object[] OnEndProcessWindowsUpdates(System.IAsyncResult result) {
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] retVal = this.EndProcessWindowsUpdates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessWindowsUpdatesCompleted(object state) {
            if ((this.ProcessWindowsUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ProcessWindowsUpdatesCompleted(this, new ProcessWindowsUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProcessWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            this.ProcessWindowsUpdatesAsync(username, password, computerIdentifier, availableUpdates, installedUpdates, null);
        }
        
        public void ProcessWindowsUpdatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, object userState) {
            if ((this.onBeginProcessWindowsUpdatesDelegate == null)) {
                this.onBeginProcessWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginProcessWindowsUpdates);
            }
            if ((this.onEndProcessWindowsUpdatesDelegate == null)) {
                this.onEndProcessWindowsUpdatesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndProcessWindowsUpdates);
            }
            if ((this.onProcessWindowsUpdatesCompletedDelegate == null)) {
                this.onProcessWindowsUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessWindowsUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginProcessWindowsUpdatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        availableUpdates,
                        installedUpdates}, this.onEndProcessWindowsUpdatesDelegate, this.onProcessWindowsUpdatesCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures) {
            return base.Channel.ProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] EndProcessWindowsUpdatesV2(System.IAsyncResult result) {
            return base.Channel.EndProcessWindowsUpdatesV2(result);
        }
        
        private System.IAsyncResult OnBeginProcessWindowsUpdatesV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[])(inValues[3]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[])(inValues[4]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[])(inValues[5]));
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures = ((RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[])(inValues[6]));
            return this.BeginProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures, callback, asyncState);
        }
        
        private object[] OnEndProcessWindowsUpdatesV2(System.IAsyncResult result) {
            RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] retVal = this.EndProcessWindowsUpdatesV2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessWindowsUpdatesV2Completed(object state) {
            if ((this.ProcessWindowsUpdatesV2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ProcessWindowsUpdatesV2Completed(this, new ProcessWindowsUpdatesV2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProcessWindowsUpdatesV2Async(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures) {
            this.ProcessWindowsUpdatesV2Async(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures, null);
        }
        
        public void ProcessWindowsUpdatesV2Async(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures, object userState) {
            if ((this.onBeginProcessWindowsUpdatesV2Delegate == null)) {
                this.onBeginProcessWindowsUpdatesV2Delegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginProcessWindowsUpdatesV2);
            }
            if ((this.onEndProcessWindowsUpdatesV2Delegate == null)) {
                this.onEndProcessWindowsUpdatesV2Delegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndProcessWindowsUpdatesV2);
            }
            if ((this.onProcessWindowsUpdatesV2CompletedDelegate == null)) {
                this.onProcessWindowsUpdatesV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessWindowsUpdatesV2Completed);
            }
            base.InvokeAsync(this.onBeginProcessWindowsUpdatesV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        availableUpdates,
                        installedUpdates,
                        historyEntries,
                        windowsUpdateFailures}, this.onEndProcessWindowsUpdatesV2Delegate, this.onProcessWindowsUpdatesV2CompletedDelegate, userState);
        }
        
        public RalleZa.Types.AutomationTaskData GetAutomationTaskData(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial) {
            return base.Channel.GetAutomationTaskData(username, password, systemIdentifier, taskSerial);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAutomationTaskData(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAutomationTaskData(username, password, systemIdentifier, taskSerial, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AutomationTaskData EndGetAutomationTaskData(System.IAsyncResult result) {
            return base.Channel.EndGetAutomationTaskData(result);
        }
        
        private System.IAsyncResult OnBeginGetAutomationTaskData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AutomationTaskSerialNumber taskSerial = ((RalleZa.Types.AutomationTaskSerialNumber)(inValues[3]));
            return this.BeginGetAutomationTaskData(username, password, systemIdentifier, taskSerial, callback, asyncState);
        }
    }
}
