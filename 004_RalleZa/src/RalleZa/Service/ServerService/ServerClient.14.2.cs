namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        public void GetManagedStorageFileDownloadInfoV2Async(string username, string password, string computerIdentifier, long fileId, object userState) {
            if ((this.onBeginGetManagedStorageFileDownloadInfoV2Delegate == null)) {
                this.onBeginGetManagedStorageFileDownloadInfoV2Delegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetManagedStorageFileDownloadInfoV2);
            }
            if ((this.onEndGetManagedStorageFileDownloadInfoV2Delegate == null)) {
                this.onEndGetManagedStorageFileDownloadInfoV2Delegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetManagedStorageFileDownloadInfoV2);
            }
            if ((this.onGetManagedStorageFileDownloadInfoV2CompletedDelegate == null)) {
                this.onGetManagedStorageFileDownloadInfoV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetManagedStorageFileDownloadInfoV2Completed);
            }
            base.InvokeAsync(this.onBeginGetManagedStorageFileDownloadInfoV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        fileId}, this.onEndGetManagedStorageFileDownloadInfoV2Delegate, this.onGetManagedStorageFileDownloadInfoV2CompletedDelegate, userState);
        }

        public void SendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            base.Channel.SendAgentData(username, password, computerIdentifier, dataPacket);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendAgentData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendAgentData(System.IAsyncResult result) {
            base.Channel.EndSendAgentData(result);
        }

        private System.IAsyncResult OnBeginSendAgentData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.DataPacketDto dataPacket = ((RalleZa.Types.DataPacketDto)(inValues[3]));
            return this.BeginSendAgentData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }

        private object[] OnEndSendAgentData(System.IAsyncResult result) {
            this.EndSendAgentData(result);
            return null;
        }

        private void OnSendAgentDataCompleted(object state) {
            if ((this.SendAgentDataCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendAgentDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendAgentDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            this.SendAgentDataAsync(username, password, computerIdentifier, dataPacket, null);
        }

        public void SendAgentDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, object userState) {
            if ((this.onBeginSendAgentDataDelegate == null)) {
                this.onBeginSendAgentDataDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendAgentData);
            }
            if ((this.onEndSendAgentDataDelegate == null)) {
                this.onEndSendAgentDataDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendAgentData);
            }
            if ((this.onSendAgentDataCompletedDelegate == null)) {
                this.onSendAgentDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendAgentDataCompleted);
            }
            base.InvokeAsync(this.onBeginSendAgentDataDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        dataPacket}, this.onEndSendAgentDataDelegate, this.onSendAgentDataCompletedDelegate, userState);
        }

        public RalleZa.Types.DataPacketDto GetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            return base.Channel.GetVirtualizationData(username, password, computerIdentifier, dataPacket);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVirtualizationData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.DataPacketDto EndGetVirtualizationData(System.IAsyncResult result) {
            return base.Channel.EndGetVirtualizationData(result);
        }

        private System.IAsyncResult OnBeginGetVirtualizationData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.DataPacketDto dataPacket = ((RalleZa.Types.DataPacketDto)(inValues[3]));
            return this.BeginGetVirtualizationData(username, password, computerIdentifier, dataPacket, callback, asyncState);
        }

        private object[] OnEndGetVirtualizationData(System.IAsyncResult result) {
            RalleZa.Types.DataPacketDto retVal = this.EndGetVirtualizationData(result);
            return new object[] {
                    retVal};
        }

        private void OnGetVirtualizationDataCompleted(object state) {
            if ((this.GetVirtualizationDataCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVirtualizationDataCompleted(this, new GetVirtualizationDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetVirtualizationDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket) {
            this.GetVirtualizationDataAsync(username, password, computerIdentifier, dataPacket, null);
        }

        public void GetVirtualizationDataAsync(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, object userState) {
            if ((this.onBeginGetVirtualizationDataDelegate == null)) {
                this.onBeginGetVirtualizationDataDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetVirtualizationData);
            }
            if ((this.onEndGetVirtualizationDataDelegate == null)) {
                this.onEndGetVirtualizationDataDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetVirtualizationData);
            }
            if ((this.onGetVirtualizationDataCompletedDelegate == null)) {
                this.onGetVirtualizationDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVirtualizationDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetVirtualizationDataDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        dataPacket}, this.onEndGetVirtualizationDataDelegate, this.onGetVirtualizationDataCompletedDelegate, userState);
        }

        public bool IsValidAccount(string username, string password) {
            return base.Channel.IsValidAccount(username, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsValidAccount(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsValidAccount(username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsValidAccount(System.IAsyncResult result) {
            return base.Channel.EndIsValidAccount(result);
        }

        private System.IAsyncResult OnBeginIsValidAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginIsValidAccount(username, password, callback, asyncState);
        }

        private object[] OnEndIsValidAccount(System.IAsyncResult result) {
            bool retVal = this.EndIsValidAccount(result);
            return new object[] {
                    retVal};
        }

        private void OnIsValidAccountCompleted(object state) {
            if ((this.IsValidAccountCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.IsValidAccountCompleted(this, new IsValidAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void IsValidAccountAsync(string username, string password) {
            this.IsValidAccountAsync(username, password, null);
        }

        public void IsValidAccountAsync(string username, string password, object userState) {
            if ((this.onBeginIsValidAccountDelegate == null)) {
                this.onBeginIsValidAccountDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginIsValidAccount);
            }
            if ((this.onEndIsValidAccountDelegate == null)) {
                this.onEndIsValidAccountDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndIsValidAccount);
            }
            if ((this.onIsValidAccountCompletedDelegate == null)) {
                this.onIsValidAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsValidAccountCompleted);
            }
            base.InvokeAsync(this.onBeginIsValidAccountDelegate, new object[] {
                        username,
                        password}, this.onEndIsValidAccountDelegate, this.onIsValidAccountCompletedDelegate, userState);
        }

        public string ValidateAccountWithErrorMessage(string username, string password) {
            return base.Channel.ValidateAccountWithErrorMessage(username, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateAccountWithErrorMessage(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateAccountWithErrorMessage(username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndValidateAccountWithErrorMessage(System.IAsyncResult result) {
            return base.Channel.EndValidateAccountWithErrorMessage(result);
        }

        private System.IAsyncResult OnBeginValidateAccountWithErrorMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginValidateAccountWithErrorMessage(username, password, callback, asyncState);
        }

        private object[] OnEndValidateAccountWithErrorMessage(System.IAsyncResult result) {
            string retVal = this.EndValidateAccountWithErrorMessage(result);
            return new object[] {
                    retVal};
        }

        private void OnValidateAccountWithErrorMessageCompleted(object state) {
            if ((this.ValidateAccountWithErrorMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateAccountWithErrorMessageCompleted(this, new ValidateAccountWithErrorMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ValidateAccountWithErrorMessageAsync(string username, string password) {
            this.ValidateAccountWithErrorMessageAsync(username, password, null);
        }

        public void ValidateAccountWithErrorMessageAsync(string username, string password, object userState) {
            if ((this.onBeginValidateAccountWithErrorMessageDelegate == null)) {
                this.onBeginValidateAccountWithErrorMessageDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginValidateAccountWithErrorMessage);
            }
            if ((this.onEndValidateAccountWithErrorMessageDelegate == null)) {
                this.onEndValidateAccountWithErrorMessageDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndValidateAccountWithErrorMessage);
            }
            if ((this.onValidateAccountWithErrorMessageCompletedDelegate == null)) {
                this.onValidateAccountWithErrorMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateAccountWithErrorMessageCompleted);
            }
            base.InvokeAsync(this.onBeginValidateAccountWithErrorMessageDelegate, new object[] {
                        username,
                        password}, this.onEndValidateAccountWithErrorMessageDelegate, this.onValidateAccountWithErrorMessageCompletedDelegate, userState);
        }

        public RalleZa.Types.AccountInfo GetAccountInfo(string username, string password) {
            return base.Channel.GetAccountInfo(username, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAccountInfo(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccountInfo(username, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AccountInfo EndGetAccountInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAccountInfo(result);
        }

        private System.IAsyncResult OnBeginGetAccountInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetAccountInfo(username, password, callback, asyncState);
        }

        private object[] OnEndGetAccountInfo(System.IAsyncResult result) {
            RalleZa.Types.AccountInfo retVal = this.EndGetAccountInfo(result);
            return new object[] {
                    retVal};
        }

        private void OnGetAccountInfoCompleted(object state) {
            if ((this.GetAccountInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAccountInfoCompleted(this, new GetAccountInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetAccountInfoAsync(string username, string password) {
            this.GetAccountInfoAsync(username, password, null);
        }

        public void GetAccountInfoAsync(string username, string password, object userState) {
            if ((this.onBeginGetAccountInfoDelegate == null)) {
                this.onBeginGetAccountInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAccountInfo);
            }
            if ((this.onEndGetAccountInfoDelegate == null)) {
                this.onEndGetAccountInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAccountInfo);
            }
            if ((this.onGetAccountInfoCompletedDelegate == null)) {
                this.onGetAccountInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAccountInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAccountInfoDelegate, new object[] {
                        username,
                        password}, this.onEndGetAccountInfoDelegate, this.onGetAccountInfoCompletedDelegate, userState);
        }

        public bool UpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails) {
            return base.Channel.UpdateAccountInfo(accountDetails);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAccountInfo(accountDetails, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateAccountInfo(System.IAsyncResult result) {
            return base.Channel.EndUpdateAccountInfo(result);
        }

        private System.IAsyncResult OnBeginUpdateAccountInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.AccountDetails accountDetails = ((RalleZa.Types.AccountDetails)(inValues[0]));
            return this.BeginUpdateAccountInfo(accountDetails, callback, asyncState);
        }

        private object[] OnEndUpdateAccountInfo(System.IAsyncResult result) {
            bool retVal = this.EndUpdateAccountInfo(result);
            return new object[] {
                    retVal};
        }

        private void OnUpdateAccountInfoCompleted(object state) {
            if ((this.UpdateAccountInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAccountInfoCompleted(this, new UpdateAccountInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void UpdateAccountInfoAsync(RalleZa.Types.AccountDetails accountDetails) {
            this.UpdateAccountInfoAsync(accountDetails, null);
        }

        public void UpdateAccountInfoAsync(RalleZa.Types.AccountDetails accountDetails, object userState) {
            if ((this.onBeginUpdateAccountInfoDelegate == null)) {
                this.onBeginUpdateAccountInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginUpdateAccountInfo);
            }
            if ((this.onEndUpdateAccountInfoDelegate == null)) {
                this.onEndUpdateAccountInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndUpdateAccountInfo);
            }
            if ((this.onUpdateAccountInfoCompletedDelegate == null)) {
                this.onUpdateAccountInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAccountInfoCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAccountInfoDelegate, new object[] {
                        accountDetails}, this.onEndUpdateAccountInfoDelegate, this.onUpdateAccountInfoCompletedDelegate, userState);
        }

        public RalleZa.Types.Request[] RegisterOnline(string username, string password, string computerIdentifier) {
            return base.Channel.RegisterOnline(username, password, computerIdentifier);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterOnline(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterOnline(username, password, computerIdentifier, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterOnline(System.IAsyncResult result) {
            return base.Channel.EndRegisterOnline(result);
        }

        private System.IAsyncResult OnBeginRegisterOnline(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginRegisterOnline(username, password, computerIdentifier, callback, asyncState);
        }

        private object[] OnEndRegisterOnline(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterOnline(result);
            return new object[] {
                    retVal};
        }

        private void OnRegisterOnlineCompleted(object state) {
            if ((this.RegisterOnlineCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterOnlineCompleted(this, new RegisterOnlineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RegisterOnlineAsync(string username, string password, string computerIdentifier) {
            this.RegisterOnlineAsync(username, password, computerIdentifier, null);
        }

        public void RegisterOnlineAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginRegisterOnlineDelegate == null)) {
                this.onBeginRegisterOnlineDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterOnline);
            }
            if ((this.onEndRegisterOnlineDelegate == null)) {
                this.onEndRegisterOnlineDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterOnline);
            }
            if ((this.onRegisterOnlineCompletedDelegate == null)) {
                this.onRegisterOnlineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterOnlineCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterOnlineDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndRegisterOnlineDelegate, this.onRegisterOnlineCompletedDelegate, userState);
        }

        public RalleZa.Types.Request[] RegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterComputer(username, password, computer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterComputer(username, password, computer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterComputer(result);
        }
        
        private System.IAsyncResult OnBeginRegisterComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ComputerInformation computer = ((RalleZa.Types.ComputerInformation)(inValues[2]));
            return this.BeginRegisterComputer(username, password, computer, callback, asyncState);
        }
        
        private object[] OnEndRegisterComputer(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterComputer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterComputerCompleted(object state) {
            if ((this.RegisterComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterComputerCompleted(this, new RegisterComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer) {
            this.RegisterComputerAsync(username, password, computer, null);
        }
        
        public void RegisterComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer, object userState) {
            if ((this.onBeginRegisterComputerDelegate == null)) {
                this.onBeginRegisterComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterComputer);
            }
            if ((this.onEndRegisterComputerDelegate == null)) {
                this.onEndRegisterComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterComputer);
            }
            if ((this.onRegisterComputerCompletedDelegate == null)) {
                this.onRegisterComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterComputerDelegate, new object[] {
                        username,
                        password,
                        computer}, this.onEndRegisterComputerDelegate, this.onRegisterComputerCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Request[] RegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterWindowsComputer(username, password, computer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterWindowsComputer(username, password, computer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterWindowsComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterWindowsComputer(result);
        }
        
        private System.IAsyncResult OnBeginRegisterWindowsComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ComputerInformation computer = ((RalleZa.Types.ComputerInformation)(inValues[2]));
            return this.BeginRegisterWindowsComputer(username, password, computer, callback, asyncState);
        }
        
        private object[] OnEndRegisterWindowsComputer(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterWindowsComputer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterWindowsComputerCompleted(object state) {
            if ((this.RegisterWindowsComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterWindowsComputerCompleted(this, new RegisterWindowsComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterWindowsComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer) {
            this.RegisterWindowsComputerAsync(username, password, computer, null);
        }
        
        public void RegisterWindowsComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer, object userState) {
            if ((this.onBeginRegisterWindowsComputerDelegate == null)) {
                this.onBeginRegisterWindowsComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterWindowsComputer);
            }
            if ((this.onEndRegisterWindowsComputerDelegate == null)) {
                this.onEndRegisterWindowsComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterWindowsComputer);
            }
            if ((this.onRegisterWindowsComputerCompletedDelegate == null)) {
                this.onRegisterWindowsComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterWindowsComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterWindowsComputerDelegate, new object[] {
                        username,
                        password,
                        computer}, this.onEndRegisterWindowsComputerDelegate, this.onRegisterWindowsComputerCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Request[] RegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterLinuxComputer(username, password, computer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterLinuxComputer(username, password, computer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterLinuxComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterLinuxComputer(result);
        }
        
        private System.IAsyncResult OnBeginRegisterLinuxComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ComputerInformation computer = ((RalleZa.Types.ComputerInformation)(inValues[2]));
            return this.BeginRegisterLinuxComputer(username, password, computer, callback, asyncState);
        }
        
        private object[] OnEndRegisterLinuxComputer(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterLinuxComputer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterLinuxComputerCompleted(object state) {
            if ((this.RegisterLinuxComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterLinuxComputerCompleted(this, new RegisterLinuxComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterLinuxComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer) {
            this.RegisterLinuxComputerAsync(username, password, computer, null);
        }
        
        public void RegisterLinuxComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer, object userState) {
            if ((this.onBeginRegisterLinuxComputerDelegate == null)) {
                this.onBeginRegisterLinuxComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterLinuxComputer);
            }
            if ((this.onEndRegisterLinuxComputerDelegate == null)) {
                this.onEndRegisterLinuxComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterLinuxComputer);
            }
            if ((this.onRegisterLinuxComputerCompletedDelegate == null)) {
                this.onRegisterLinuxComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterLinuxComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterLinuxComputerDelegate, new object[] {
                        username,
                        password,
                        computer}, this.onEndRegisterLinuxComputerDelegate, this.onRegisterLinuxComputerCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Request[] RegisterMacComputer(string username, string password, RalleZa.Types.ComputerInformation computer) {
            return base.Channel.RegisterMacComputer(username, password, computer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterMacComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterMacComputer(username, password, computer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Request[] EndRegisterMacComputer(System.IAsyncResult result) {
            return base.Channel.EndRegisterMacComputer(result);
        }
    }
}
