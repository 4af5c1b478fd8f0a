namespace RalleZa.Service.ServerService {
    using System.Diagnostics;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        public void SetADGroupSearchResultAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult, object userState) {
            if ((this.onBeginSetADGroupSearchResultDelegate == null)) {
                this.onBeginSetADGroupSearchResultDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADGroupSearchResult);
            }
            if ((this.onEndSetADGroupSearchResultDelegate == null)) {
                this.onEndSetADGroupSearchResultDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADGroupSearchResult);
            }
            if ((this.onSetADGroupSearchResultCompletedDelegate == null)) {
                this.onSetADGroupSearchResultCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADGroupSearchResultCompleted);
            }
            this.InvokeAsync(this.onBeginSetADGroupSearchResultDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    searchResult}, this.onEndSetADGroupSearchResultDelegate, this.onSetADGroupSearchResultCompletedDelegate, userState);
        }

        public void SetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup) {
            base.Channel.SetADGroup(username, password, computerIdentifier, adGroup);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetADGroup(username, password, computerIdentifier, adGroup, callback, asyncState);
        }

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

        public void SetADGroupAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup) {
            this.SetADGroupAsync(username, password, computerIdentifier, adGroup, null);
        }

        public void SetADGroupAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup, object userState) {
            if ((this.onBeginSetADGroupDelegate == null)) {
                this.onBeginSetADGroupDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADGroup);
            }
            if ((this.onEndSetADGroupDelegate == null)) {
                this.onEndSetADGroupDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADGroup);
            }
            if ((this.onSetADGroupCompletedDelegate == null)) {
                this.onSetADGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADGroupCompleted);
            }
            this.InvokeAsync(this.onBeginSetADGroupDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    adGroup}, this.onEndSetADGroupDelegate, this.onSetADGroupCompletedDelegate, userState);
        }

        public void SetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups) {
            base.Channel.SetADUserGroups(username, password, computerIdentifier, adUserGroups);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetADUserGroups(username, password, computerIdentifier, adUserGroups, callback, asyncState);
        }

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

        public void SetADUserGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups) {
            this.SetADUserGroupsAsync(username, password, computerIdentifier, adUserGroups, null);
        }

        public void SetADUserGroupsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups, object userState) {
            if ((this.onBeginSetADUserGroupsDelegate == null)) {
                this.onBeginSetADUserGroupsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetADUserGroups);
            }
            if ((this.onEndSetADUserGroupsDelegate == null)) {
                this.onEndSetADUserGroupsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetADUserGroups);
            }
            if ((this.onSetADUserGroupsCompletedDelegate == null)) {
                this.onSetADUserGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetADUserGroupsCompleted);
            }
            this.InvokeAsync(this.onBeginSetADUserGroupsDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    adUserGroups}, this.onEndSetADUserGroupsDelegate, this.onSetADUserGroupsCompletedDelegate, userState);
        }

        public void SetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.SetPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml, callback, asyncState);
        }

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

        public void SetPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            this.SetPCConfigurationXmlAsync(username, password, computerIdentifier, pcConfigurationXml, null);
        }

        public void SetPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, object userState) {
            if ((this.onBeginSetPCConfigurationXmlDelegate == null)) {
                this.onBeginSetPCConfigurationXmlDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPCConfigurationXml);
            }
            if ((this.onEndSetPCConfigurationXmlDelegate == null)) {
                this.onEndSetPCConfigurationXmlDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPCConfigurationXml);
            }
            if ((this.onSetPCConfigurationXmlCompletedDelegate == null)) {
                this.onSetPCConfigurationXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPCConfigurationXmlCompleted);
            }
            this.InvokeAsync(this.onBeginSetPCConfigurationXmlDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    pcConfigurationXml}, this.onEndSetPCConfigurationXmlDelegate, this.onSetPCConfigurationXmlCompletedDelegate, userState);
        }

        public void SetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters) {
            base.Channel.SetPCConfigurationXmlWithParameters(username, password, computerIdentifier, pcConfigurationXml, parameters);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPCConfigurationXmlWithParameters(username, password, computerIdentifier, pcConfigurationXml, parameters, callback, asyncState);
        }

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

        public void SetPCConfigurationXmlWithParametersAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters) {
            this.SetPCConfigurationXmlWithParametersAsync(username, password, computerIdentifier, pcConfigurationXml, parameters, null);
        }

        public void SetPCConfigurationXmlWithParametersAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters, object userState) {
            if ((this.onBeginSetPCConfigurationXmlWithParametersDelegate == null)) {
                this.onBeginSetPCConfigurationXmlWithParametersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPCConfigurationXmlWithParameters);
            }
            if ((this.onEndSetPCConfigurationXmlWithParametersDelegate == null)) {
                this.onEndSetPCConfigurationXmlWithParametersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPCConfigurationXmlWithParameters);
            }
            if ((this.onSetPCConfigurationXmlWithParametersCompletedDelegate == null)) {
                this.onSetPCConfigurationXmlWithParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPCConfigurationXmlWithParametersCompleted);
            }
            this.InvokeAsync(this.onBeginSetPCConfigurationXmlWithParametersDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    pcConfigurationXml,
                    parameters}, this.onEndSetPCConfigurationXmlWithParametersDelegate, this.onSetPCConfigurationXmlWithParametersCompletedDelegate, userState);
        }

        public string GetPCConfigurationXml(string username, string password, string computerIdentifier) {
            return base.Channel.GetPCConfigurationXml(username, password, computerIdentifier);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPCConfigurationXml(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPCConfigurationXml(username, password, computerIdentifier, callback, asyncState);
        }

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

        public void GetPCConfigurationXmlAsync(string username, string password, string computerIdentifier) {
            this.GetPCConfigurationXmlAsync(username, password, computerIdentifier, null);
        }

        public void GetPCConfigurationXmlAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetPCConfigurationXmlDelegate == null)) {
                this.onBeginGetPCConfigurationXmlDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetPCConfigurationXml);
            }
            if ((this.onEndGetPCConfigurationXmlDelegate == null)) {
                this.onEndGetPCConfigurationXmlDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetPCConfigurationXml);
            }
            if ((this.onGetPCConfigurationXmlCompletedDelegate == null)) {
                this.onGetPCConfigurationXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPCConfigurationXmlCompleted);
            }
            this.InvokeAsync(this.onBeginGetPCConfigurationXmlDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier}, this.onEndGetPCConfigurationXmlDelegate, this.onGetPCConfigurationXmlCompletedDelegate, userState);
        }

        public void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.ReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml, callback, asyncState);
        }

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

        public void ReloadPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            this.ReloadPCConfigurationXmlAsync(username, password, computerIdentifier, pcConfigurationXml, null);
        }

        public void ReloadPCConfigurationXmlAsync(string username, string password, string computerIdentifier, string pcConfigurationXml, object userState) {
            if ((this.onBeginReloadPCConfigurationXmlDelegate == null)) {
                this.onBeginReloadPCConfigurationXmlDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReloadPCConfigurationXml);
            }
            if ((this.onEndReloadPCConfigurationXmlDelegate == null)) {
                this.onEndReloadPCConfigurationXmlDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReloadPCConfigurationXml);
            }
            if ((this.onReloadPCConfigurationXmlCompletedDelegate == null)) {
                this.onReloadPCConfigurationXmlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReloadPCConfigurationXmlCompleted);
            }
            this.InvokeAsync(this.onBeginReloadPCConfigurationXmlDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    pcConfigurationXml}, this.onEndReloadPCConfigurationXmlDelegate, this.onReloadPCConfigurationXmlCompletedDelegate, userState);
        }

        public string GetPCConfigurationXmlToReload(string username, string password, string computerIdentifier) {
            return base.Channel.GetPCConfigurationXmlToReload(username, password, computerIdentifier);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPCConfigurationXmlToReload(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPCConfigurationXmlToReload(username, password, computerIdentifier, callback, asyncState);
        }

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

        public void GetPCConfigurationXmlToReloadAsync(string username, string password, string computerIdentifier) {
            this.GetPCConfigurationXmlToReloadAsync(username, password, computerIdentifier, null);
        }

        public void GetPCConfigurationXmlToReloadAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetPCConfigurationXmlToReloadDelegate == null)) {
                this.onBeginGetPCConfigurationXmlToReloadDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetPCConfigurationXmlToReload);
            }
            if ((this.onEndGetPCConfigurationXmlToReloadDelegate == null)) {
                this.onEndGetPCConfigurationXmlToReloadDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetPCConfigurationXmlToReload);
            }
            if ((this.onGetPCConfigurationXmlToReloadCompletedDelegate == null)) {
                this.onGetPCConfigurationXmlToReloadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPCConfigurationXmlToReloadCompleted);
            }
            this.InvokeAsync(this.onBeginGetPCConfigurationXmlToReloadDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier}, this.onEndGetPCConfigurationXmlToReloadDelegate, this.onGetPCConfigurationXmlToReloadCompletedDelegate, userState);
        }

        public void SetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents) {
            base.Channel.SetFolderContent(username, password, computerIdentifier, folderContents);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFolderContent(username, password, computerIdentifier, folderContents, callback, asyncState);
        }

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

        public void SetFolderContentAsync(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents) {
            this.SetFolderContentAsync(username, password, computerIdentifier, folderContents, null);
        }

        public void SetFolderContentAsync(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents, object userState) {
            if ((this.onBeginSetFolderContentDelegate == null)) {
                this.onBeginSetFolderContentDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetFolderContent);
            }
            if ((this.onEndSetFolderContentDelegate == null)) {
                this.onEndSetFolderContentDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetFolderContent);
            }
            if ((this.onSetFolderContentCompletedDelegate == null)) {
                this.onSetFolderContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFolderContentCompleted);
            }
            this.InvokeAsync(this.onBeginSetFolderContentDelegate, new object[] {
                    username,
                    password,
                    computerIdentifier,
                    folderContents}, this.onEndSetFolderContentDelegate, this.onSetFolderContentCompletedDelegate, userState);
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
            this.InvokeAsync(this.onBeginSetFileContentDelegate, new object[] {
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
    }
}
