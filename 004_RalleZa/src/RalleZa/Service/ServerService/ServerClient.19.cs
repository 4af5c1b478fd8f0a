namespace RalleZa.Service.ServerService {
    
    
    /// <remarks/>
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        
        /// <remarks/>
        public void SetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult) {
            base.Channel.SetADGroupSearchResult(username, password, computerIdentifier, searchResult);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetADGroupSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetADGroupSearchResult(System.IAsyncResult result) {
            base.Channel.EndSetADGroupSearchResult(result);
        }
        
        private System.IAsyncResult OnBeginSetADGroupSearchResult(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADGroupSearchResult searchResult = ((RalleZa.Types.ADGroupSearchResult)(inValues[3]));
            return this.BeginSetADGroupSearchResult(username, password, computerIdentifier, searchResult, callback, asyncState);
        }
        
        private object[] OnEndSetADGroupSearchResult(System.IAsyncResult result) {
            this.EndSetADGroupSearchResult(result);
            return null;
        }
        
        private void OnSetADGroupSearchResultCompleted(object state) {
            if ((this.SetADGroupSearchResultCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetADGroupSearchResultCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADGroupSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult) {
            this.SetADGroupSearchResultAsync(username, password, computerIdentifier, searchResult, null);
        }

        /// <remarks/>
        public void SetADGroupSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult, object userState) {
            if ((this.onBeginSetADGroupSearchResultDelegate == null)) {
                this.onBeginSetADGroupSearchResultDelegate = new BeginOperationDelegate(this.OnBeginSetADGroupSearchResult);
            }
            if ((this.onEndSetADGroupSearchResultDelegate == null)) {
                this.onEndSetADGroupSearchResultDelegate = new EndOperationDelegate(this.OnEndSetADGroupSearchResult);
            }
            if ((this.onSetADGroupSearchResultCompletedDelegate == null)) {
                this.onSetADGroupSearchResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADGroupSearchResultCompleted);
            }
            base.InvokeAsync(this.onBeginSetADGroupSearchResultDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        searchResult}, this.onEndSetADGroupSearchResultDelegate, this.onSetADGroupSearchResultCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup) {
            base.Channel.SetADGroup(username, password, computerIdentifier, adGroup);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetADGroup(username, password, computerIdentifier, adGroup, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetADGroup(System.IAsyncResult result) {
            base.Channel.EndSetADGroup(result);
        }
        
        private System.IAsyncResult OnBeginSetADGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADGroup adGroup = ((RalleZa.Types.ADGroup)(inValues[3]));
            return this.BeginSetADGroup(username, password, computerIdentifier, adGroup, callback, asyncState);
        }
        
        private object[] OnEndSetADGroup(System.IAsyncResult result) {
            this.EndSetADGroup(result);
            return null;
        }
        
        private void OnSetADGroupCompleted(object state) {
            if ((this.SetADGroupCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetADGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADGroupAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup) {
            this.SetADGroupAsync(username, password, computerIdentifier, adGroup, null);
        }

        /// <remarks/>
        public void SetADGroupAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup, object userState) {
            if ((this.onBeginSetADGroupDelegate == null)) {
                this.onBeginSetADGroupDelegate = new BeginOperationDelegate(this.OnBeginSetADGroup);
            }
            if ((this.onEndSetADGroupDelegate == null)) {
                this.onEndSetADGroupDelegate = new EndOperationDelegate(this.OnEndSetADGroup);
            }
            if ((this.onSetADGroupCompletedDelegate == null)) {
                this.onSetADGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADGroupCompleted);
            }
            base.InvokeAsync(this.onBeginSetADGroupDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        adGroup}, this.onEndSetADGroupDelegate, this.onSetADGroupCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups) {
            base.Channel.SetADUserGroups(username, password, computerIdentifier, adUserGroups);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetADUserGroups(username, password, computerIdentifier, adUserGroups, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetADUserGroups(System.IAsyncResult result) {
            base.Channel.EndSetADUserGroups(result);
        }
        
        private System.IAsyncResult OnBeginSetADUserGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ADUserGroups adUserGroups = ((RalleZa.Types.ADUserGroups)(inValues[3]));
            return this.BeginSetADUserGroups(username, password, computerIdentifier, adUserGroups, callback, asyncState);
        }
        
        private object[] OnEndSetADUserGroups(System.IAsyncResult result) {
            this.EndSetADUserGroups(result);
            return null;
        }
        
        private void OnSetADUserGroupsCompleted(object state) {
            if ((this.SetADUserGroupsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetADUserGroupsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetADUserGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups) {
            this.SetADUserGroupsAsync(username, password, computerIdentifier, adUserGroups, null);
        }

        /// <remarks/>
        public void SetADUserGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups, object userState) {
            if ((this.onBeginSetADUserGroupsDelegate == null)) {
                this.onBeginSetADUserGroupsDelegate = new BeginOperationDelegate(this.OnBeginSetADUserGroups);
            }
            if ((this.onEndSetADUserGroupsDelegate == null)) {
                this.onEndSetADUserGroupsDelegate = new EndOperationDelegate(this.OnEndSetADUserGroups);
            }
            if ((this.onSetADUserGroupsCompletedDelegate == null)) {
                this.onSetADUserGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADUserGroupsCompleted);
            }
            base.InvokeAsync(this.onBeginSetADUserGroupsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        adUserGroups}, this.onEndSetADUserGroupsDelegate, this.onSetADUserGroupsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.SetPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPCConfigurationXml(System.IAsyncResult result) {
            base.Channel.EndSetPCConfigurationXml(result);
        }
        
        private System.IAsyncResult OnBeginSetPCConfigurationXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string pcConfigurationXml = ((string)(inValues[3]));
            return this.BeginSetPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml, callback, asyncState);
        }
        
        private object[] OnEndSetPCConfigurationXml(System.IAsyncResult result) {
            this.EndSetPCConfigurationXml(result);
            return null;
        }
        
        private void OnSetPCConfigurationXmlCompleted(object state) {
            if ((this.SetPCConfigurationXmlCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPCConfigurationXmlCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            this.SetPCConfigurationXmlAsync(username, password, computerIdentifier, pcConfigurationXml, null);
        }

        /// <remarks/>
        public void SetPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, object userState) {
            if ((this.onBeginSetPCConfigurationXmlDelegate == null)) {
                this.onBeginSetPCConfigurationXmlDelegate = new BeginOperationDelegate(this.OnBeginSetPCConfigurationXml);
            }
            if ((this.onEndSetPCConfigurationXmlDelegate == null)) {
                this.onEndSetPCConfigurationXmlDelegate = new EndOperationDelegate(this.OnEndSetPCConfigurationXml);
            }
            if ((this.onSetPCConfigurationXmlCompletedDelegate == null)) {
                this.onSetPCConfigurationXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPCConfigurationXmlCompleted);
            }
            base.InvokeAsync(this.onBeginSetPCConfigurationXmlDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pcConfigurationXml}, this.onEndSetPCConfigurationXmlDelegate, this.onSetPCConfigurationXmlCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters) {
            base.Channel.SetPCConfigurationXmlWithParameters(username, password, computerIdentifier, pcConfigurationXml, parameters);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPCConfigurationXmlWithParameters(username, password, computerIdentifier, pcConfigurationXml, parameters, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPCConfigurationXmlWithParameters(System.IAsyncResult result) {
            base.Channel.EndSetPCConfigurationXmlWithParameters(result);
        }
        
        private System.IAsyncResult OnBeginSetPCConfigurationXmlWithParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string pcConfigurationXml = ((string)(inValues[3]));
            RalleZa.Types.PCConfigurationXmlParameters parameters = ((RalleZa.Types.PCConfigurationXmlParameters)(inValues[4]));
            return this.BeginSetPCConfigurationXmlWithParameters(username, password, computerIdentifier, pcConfigurationXml, parameters, callback, asyncState);
        }
        
        private object[] OnEndSetPCConfigurationXmlWithParameters(System.IAsyncResult result) {
            this.EndSetPCConfigurationXmlWithParameters(result);
            return null;
        }
        
        private void OnSetPCConfigurationXmlWithParametersCompleted(object state) {
            if ((this.SetPCConfigurationXmlWithParametersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPCConfigurationXmlWithParametersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetPCConfigurationXmlWithParametersAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters) {
            this.SetPCConfigurationXmlWithParametersAsync(username, password, computerIdentifier, pcConfigurationXml, parameters, null);
        }

        /// <remarks/>
        public void SetPCConfigurationXmlWithParametersAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters, object userState) {
            if ((this.onBeginSetPCConfigurationXmlWithParametersDelegate == null)) {
                this.onBeginSetPCConfigurationXmlWithParametersDelegate = new BeginOperationDelegate(this.OnBeginSetPCConfigurationXmlWithParameters);
            }
            if ((this.onEndSetPCConfigurationXmlWithParametersDelegate == null)) {
                this.onEndSetPCConfigurationXmlWithParametersDelegate = new EndOperationDelegate(this.OnEndSetPCConfigurationXmlWithParameters);
            }
            if ((this.onSetPCConfigurationXmlWithParametersCompletedDelegate == null)) {
                this.onSetPCConfigurationXmlWithParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPCConfigurationXmlWithParametersCompleted);
            }
            base.InvokeAsync(this.onBeginSetPCConfigurationXmlWithParametersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pcConfigurationXml,
                        parameters}, this.onEndSetPCConfigurationXmlWithParametersDelegate, this.onSetPCConfigurationXmlWithParametersCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public string GetPCConfigurationXml(string username, string password, string computerIdentifier) {
            return base.Channel.GetPCConfigurationXml(username, password, computerIdentifier);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPCConfigurationXml(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPCConfigurationXml(username, password, computerIdentifier, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetPCConfigurationXml(System.IAsyncResult result) {
            return base.Channel.EndGetPCConfigurationXml(result);
        }
        
        private System.IAsyncResult OnBeginGetPCConfigurationXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetPCConfigurationXml(username, password, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetPCConfigurationXml(System.IAsyncResult result) {
            string retVal = this.EndGetPCConfigurationXml(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPCConfigurationXmlCompleted(object state) {
            if ((this.GetPCConfigurationXmlCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPCConfigurationXmlCompleted(this, new GetPCConfigurationXmlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetPCConfigurationXmlAsync(string username, string password, string computerIdentifier) {
            this.GetPCConfigurationXmlAsync(username, password, computerIdentifier, null);
        }

        /// <remarks/>
        public void GetPCConfigurationXmlAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetPCConfigurationXmlDelegate == null)) {
                this.onBeginGetPCConfigurationXmlDelegate = new BeginOperationDelegate(this.OnBeginGetPCConfigurationXml);
            }
            if ((this.onEndGetPCConfigurationXmlDelegate == null)) {
                this.onEndGetPCConfigurationXmlDelegate = new EndOperationDelegate(this.OnEndGetPCConfigurationXml);
            }
            if ((this.onGetPCConfigurationXmlCompletedDelegate == null)) {
                this.onGetPCConfigurationXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPCConfigurationXmlCompleted);
            }
            base.InvokeAsync(this.onBeginGetPCConfigurationXmlDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetPCConfigurationXmlDelegate, this.onGetPCConfigurationXmlCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.ReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReloadPCConfigurationXml(System.IAsyncResult result) {
            base.Channel.EndReloadPCConfigurationXml(result);
        }
        
        private System.IAsyncResult OnBeginReloadPCConfigurationXml(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string pcConfigurationXml = ((string)(inValues[3]));
            return this.BeginReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml, callback, asyncState);
        }
        
        private object[] OnEndReloadPCConfigurationXml(System.IAsyncResult result) {
            this.EndReloadPCConfigurationXml(result);
            return null;
        }
        
        private void OnReloadPCConfigurationXmlCompleted(object state) {
            if ((this.ReloadPCConfigurationXmlCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReloadPCConfigurationXmlCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ReloadPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            this.ReloadPCConfigurationXmlAsync(username, password, computerIdentifier, pcConfigurationXml, null);
        }

        /// <remarks/>
        public void ReloadPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, object userState) {
            if ((this.onBeginReloadPCConfigurationXmlDelegate == null)) {
                this.onBeginReloadPCConfigurationXmlDelegate = new BeginOperationDelegate(this.OnBeginReloadPCConfigurationXml);
            }
            if ((this.onEndReloadPCConfigurationXmlDelegate == null)) {
                this.onEndReloadPCConfigurationXmlDelegate = new EndOperationDelegate(this.OnEndReloadPCConfigurationXml);
            }
            if ((this.onReloadPCConfigurationXmlCompletedDelegate == null)) {
                this.onReloadPCConfigurationXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReloadPCConfigurationXmlCompleted);
            }
            base.InvokeAsync(this.onBeginReloadPCConfigurationXmlDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pcConfigurationXml}, this.onEndReloadPCConfigurationXmlDelegate, this.onReloadPCConfigurationXmlCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public string GetPCConfigurationXmlToReload(string username, string password, string computerIdentifier) {
            return base.Channel.GetPCConfigurationXmlToReload(username, password, computerIdentifier);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPCConfigurationXmlToReload(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPCConfigurationXmlToReload(username, password, computerIdentifier, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetPCConfigurationXmlToReload(System.IAsyncResult result) {
            return base.Channel.EndGetPCConfigurationXmlToReload(result);
        }
        
        private System.IAsyncResult OnBeginGetPCConfigurationXmlToReload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetPCConfigurationXmlToReload(username, password, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetPCConfigurationXmlToReload(System.IAsyncResult result) {
            string retVal = this.EndGetPCConfigurationXmlToReload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPCConfigurationXmlToReloadCompleted(object state) {
            if ((this.GetPCConfigurationXmlToReloadCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPCConfigurationXmlToReloadCompleted(this, new GetPCConfigurationXmlToReloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetPCConfigurationXmlToReloadAsync(string username, string password, string computerIdentifier) {
            this.GetPCConfigurationXmlToReloadAsync(username, password, computerIdentifier, null);
        }

        /// <remarks/>
        public void GetPCConfigurationXmlToReloadAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetPCConfigurationXmlToReloadDelegate == null)) {
                this.onBeginGetPCConfigurationXmlToReloadDelegate = new BeginOperationDelegate(this.OnBeginGetPCConfigurationXmlToReload);
            }
            if ((this.onEndGetPCConfigurationXmlToReloadDelegate == null)) {
                this.onEndGetPCConfigurationXmlToReloadDelegate = new EndOperationDelegate(this.OnEndGetPCConfigurationXmlToReload);
            }
            if ((this.onGetPCConfigurationXmlToReloadCompletedDelegate == null)) {
                this.onGetPCConfigurationXmlToReloadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPCConfigurationXmlToReloadCompleted);
            }
            base.InvokeAsync(this.onBeginGetPCConfigurationXmlToReloadDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetPCConfigurationXmlToReloadDelegate, this.onGetPCConfigurationXmlToReloadCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents) {
            base.Channel.SetFolderContent(username, password, computerIdentifier, folderContents);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFolderContent(username, password, computerIdentifier, folderContents, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFolderContent(System.IAsyncResult result) {
            base.Channel.EndSetFolderContent(result);
        }
        
        private System.IAsyncResult OnBeginSetFolderContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.FolderContent folderContents = ((RalleZa.Types.FolderContent)(inValues[3]));
            return this.BeginSetFolderContent(username, password, computerIdentifier, folderContents, callback, asyncState);
        }
        
        private object[] OnEndSetFolderContent(System.IAsyncResult result) {
            this.EndSetFolderContent(result);
            return null;
        }
        
        private void OnSetFolderContentCompleted(object state) {
            if ((this.SetFolderContentCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFolderContentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetFolderContentAsync(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents) {
            this.SetFolderContentAsync(username, password, computerIdentifier, folderContents, null);
        }

        /// <remarks/>
        public void SetFolderContentAsync(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents, object userState) {
            if ((this.onBeginSetFolderContentDelegate == null)) {
                this.onBeginSetFolderContentDelegate = new BeginOperationDelegate(this.OnBeginSetFolderContent);
            }
            if ((this.onEndSetFolderContentDelegate == null)) {
                this.onEndSetFolderContentDelegate = new EndOperationDelegate(this.OnEndSetFolderContent);
            }
            if ((this.onSetFolderContentCompletedDelegate == null)) {
                this.onSetFolderContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFolderContentCompleted);
            }
            base.InvokeAsync(this.onBeginSetFolderContentDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        folderContents}, this.onEndSetFolderContentDelegate, this.onSetFolderContentCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void SetFolderContentV2(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents) {
            base.Channel.SetFolderContentV2(username, password, computerIdentifier, folderContents);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFolderContentV2(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFolderContentV2(username, password, computerIdentifier, folderContents, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFolderContentV2(System.IAsyncResult result) {
            base.Channel.EndSetFolderContentV2(result);
        }
        
        private System.IAsyncResult OnBeginSetFolderContentV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.FolderContentV2 folderContents = ((RalleZa.Types.FolderContentV2)(inValues[3]));
            return this.BeginSetFolderContentV2(username, password, computerIdentifier, folderContents, callback, asyncState);
        }
        
        private object[] OnEndSetFolderContentV2(System.IAsyncResult result) {
            this.EndSetFolderContentV2(result);
            return null;
        }
        
        private void OnSetFolderContentV2Completed(object state) {
            if ((this.SetFolderContentV2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFolderContentV2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SetFolderContentV2Async(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents) {
            this.SetFolderContentV2Async(username, password, computerIdentifier, folderContents, null);
        }
    }
}
