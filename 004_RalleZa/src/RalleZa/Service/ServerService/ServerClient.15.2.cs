namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        private System.IAsyncResult OnBeginRegisterMacComputer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ComputerInformation computer = ((RalleZa.Types.ComputerInformation)(inValues[2]));
            return this.BeginRegisterMacComputer(username, password, computer, callback, asyncState);
        }
        
        private object[] OnEndRegisterMacComputer(System.IAsyncResult result) {
            RalleZa.Types.Request[] retVal = this.EndRegisterMacComputer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterMacComputerCompleted(object state) {
            if ((this.RegisterMacComputerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterMacComputerCompleted(this, new RegisterMacComputerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterMacComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer) {
            this.RegisterMacComputerAsync(username, password, computer, null);
        }
        
        public void RegisterMacComputerAsync(string username, string password, RalleZa.Types.ComputerInformation computer, object userState) {
            if ((this.onBeginRegisterMacComputerDelegate == null)) {
                this.onBeginRegisterMacComputerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterMacComputer);
            }
            if ((this.onEndRegisterMacComputerDelegate == null)) {
                this.onEndRegisterMacComputerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterMacComputer);
            }
            if ((this.onRegisterMacComputerCompletedDelegate == null)) {
                this.onRegisterMacComputerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterMacComputerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterMacComputerDelegate, new object[] {
                        username,
                        password,
                        computer}, this.onEndRegisterMacComputerDelegate, this.onRegisterMacComputerCompletedDelegate, userState);
        }
        
        public void RegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses) {
            base.Channel.RegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRegisterNetworkInterfaces(System.IAsyncResult result) {
            base.Channel.EndRegisterNetworkInterfaces(result);
        }
        
        private System.IAsyncResult OnBeginRegisterNetworkInterfaces(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string[] macAddresses = ((string[])(inValues[3]));
            return this.BeginRegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses, callback, asyncState);
        }
        
        private object[] OnEndRegisterNetworkInterfaces(System.IAsyncResult result) {
            this.EndRegisterNetworkInterfaces(result);
            return null;
        }
        
        private void OnRegisterNetworkInterfacesCompleted(object state) {
            if ((this.RegisterNetworkInterfacesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterNetworkInterfacesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterNetworkInterfacesAsync(string username, string password, string computerIdentifier, string[] macAddresses) {
            this.RegisterNetworkInterfacesAsync(username, password, computerIdentifier, macAddresses, null);
        }
        
        public void RegisterNetworkInterfacesAsync(string username, string password, string computerIdentifier, string[] macAddresses, object userState) {
            if ((this.onBeginRegisterNetworkInterfacesDelegate == null)) {
                this.onBeginRegisterNetworkInterfacesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterNetworkInterfaces);
            }
            if ((this.onEndRegisterNetworkInterfacesDelegate == null)) {
                this.onEndRegisterNetworkInterfacesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterNetworkInterfaces);
            }
            if ((this.onRegisterNetworkInterfacesCompletedDelegate == null)) {
                this.onRegisterNetworkInterfacesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterNetworkInterfacesCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterNetworkInterfacesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        macAddresses}, this.onEndRegisterNetworkInterfacesDelegate, this.onRegisterNetworkInterfacesCompletedDelegate, userState);
        }
        
        public void RegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData) {
            base.Channel.RegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRegisterNetworkInterfacesV2(System.IAsyncResult result) {
            base.Channel.EndRegisterNetworkInterfacesV2(result);
        }
        
        private System.IAsyncResult OnBeginRegisterNetworkInterfacesV2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkInterfacesData networkInterfacesData = ((RalleZa.Types.NetworkInterfacesData)(inValues[3]));
            return this.BeginRegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData, callback, asyncState);
        }
        
        private object[] OnEndRegisterNetworkInterfacesV2(System.IAsyncResult result) {
            this.EndRegisterNetworkInterfacesV2(result);
            return null;
        }
        
        private void OnRegisterNetworkInterfacesV2Completed(object state) {
            if ((this.RegisterNetworkInterfacesV2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterNetworkInterfacesV2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterNetworkInterfacesV2Async(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData) {
            this.RegisterNetworkInterfacesV2Async(username, password, computerIdentifier, networkInterfacesData, null);
        }
        
        public void RegisterNetworkInterfacesV2Async(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData, object userState) {
            if ((this.onBeginRegisterNetworkInterfacesV2Delegate == null)) {
                this.onBeginRegisterNetworkInterfacesV2Delegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterNetworkInterfacesV2);
            }
            if ((this.onEndRegisterNetworkInterfacesV2Delegate == null)) {
                this.onEndRegisterNetworkInterfacesV2Delegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterNetworkInterfacesV2);
            }
            if ((this.onRegisterNetworkInterfacesV2CompletedDelegate == null)) {
                this.onRegisterNetworkInterfacesV2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterNetworkInterfacesV2Completed);
            }
            base.InvokeAsync(this.onBeginRegisterNetworkInterfacesV2Delegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        networkInterfacesData}, this.onEndRegisterNetworkInterfacesV2Delegate, this.onRegisterNetworkInterfacesV2CompletedDelegate, userState);
        }
        
        public void SetAllServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services) {
            base.Channel.SetAllServices(username, password, computerIdentifier, services);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAllServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAllServices(username, password, computerIdentifier, services, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAllServices(System.IAsyncResult result) {
            base.Channel.EndSetAllServices(result);
        }
        
        private System.IAsyncResult OnBeginSetAllServices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.InstalledServices services = ((RalleZa.Types.InstalledServices)(inValues[3]));
            return this.BeginSetAllServices(username, password, computerIdentifier, services, callback, asyncState);
        }
        
        private object[] OnEndSetAllServices(System.IAsyncResult result) {
            this.EndSetAllServices(result);
            return null;
        }
        
        private void OnSetAllServicesCompleted(object state) {
            if ((this.SetAllServicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAllServicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAllServicesAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services) {
            this.SetAllServicesAsync(username, password, computerIdentifier, services, null);
        }
        
        public void SetAllServicesAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services, object userState) {
            if ((this.onBeginSetAllServicesDelegate == null)) {
                this.onBeginSetAllServicesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAllServices);
            }
            if ((this.onEndSetAllServicesDelegate == null)) {
                this.onEndSetAllServicesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAllServices);
            }
            if ((this.onSetAllServicesCompletedDelegate == null)) {
                this.onSetAllServicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAllServicesCompleted);
            }
            base.InvokeAsync(this.onBeginSetAllServicesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        services}, this.onEndSetAllServicesDelegate, this.onSetAllServicesCompletedDelegate, userState);
        }
        
        public void SetServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services) {
            base.Channel.SetServices(username, password, computerIdentifier, services);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetServices(username, password, computerIdentifier, services, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetServices(System.IAsyncResult result) {
            base.Channel.EndSetServices(result);
        }
        
        private System.IAsyncResult OnBeginSetServices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.InstalledServices services = ((RalleZa.Types.InstalledServices)(inValues[3]));
            return this.BeginSetServices(username, password, computerIdentifier, services, callback, asyncState);
        }
        
        private object[] OnEndSetServices(System.IAsyncResult result) {
            this.EndSetServices(result);
            return null;
        }
        
        private void OnSetServicesCompleted(object state) {
            if ((this.SetServicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetServicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetServicesAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services) {
            this.SetServicesAsync(username, password, computerIdentifier, services, null);
        }
        
        public void SetServicesAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services, object userState) {
            if ((this.onBeginSetServicesDelegate == null)) {
                this.onBeginSetServicesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetServices);
            }
            if ((this.onEndSetServicesDelegate == null)) {
                this.onEndSetServicesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetServices);
            }
            if ((this.onSetServicesCompletedDelegate == null)) {
                this.onSetServicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetServicesCompleted);
            }
            base.InvokeAsync(this.onBeginSetServicesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        services}, this.onEndSetServicesDelegate, this.onSetServicesCompletedDelegate, userState);
        }
        
        public void SetProcesses(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes) {
            base.Channel.SetProcesses(username, password, computerIdentifier, processes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetProcesses(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetProcesses(username, password, computerIdentifier, processes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetProcesses(System.IAsyncResult result) {
            base.Channel.EndSetProcesses(result);
        }
        
        private System.IAsyncResult OnBeginSetProcesses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.RunningProcesses processes = ((RalleZa.Types.RunningProcesses)(inValues[3]));
            return this.BeginSetProcesses(username, password, computerIdentifier, processes, callback, asyncState);
        }
        
        private object[] OnEndSetProcesses(System.IAsyncResult result) {
            this.EndSetProcesses(result);
            return null;
        }
        
        private void OnSetProcessesCompleted(object state) {
            if ((this.SetProcessesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetProcessesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetProcessesAsync(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes) {
            this.SetProcessesAsync(username, password, computerIdentifier, processes, null);
        }
        
        public void SetProcessesAsync(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes, object userState) {
            if ((this.onBeginSetProcessesDelegate == null)) {
                this.onBeginSetProcessesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetProcesses);
            }
            if ((this.onEndSetProcessesDelegate == null)) {
                this.onEndSetProcessesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetProcesses);
            }
            if ((this.onSetProcessesCompletedDelegate == null)) {
                this.onSetProcessesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetProcessesCompleted);
            }
            base.InvokeAsync(this.onBeginSetProcessesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        processes}, this.onEndSetProcessesDelegate, this.onSetProcessesCompletedDelegate, userState);
        }
        
        public void SetComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details) {
            base.Channel.SetComputerDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetComputerDetails(System.IAsyncResult result) {
            base.Channel.EndSetComputerDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetComputerDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ComputerDetails details = ((RalleZa.Types.ComputerDetails)(inValues[3]));
            return this.BeginSetComputerDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetComputerDetails(System.IAsyncResult result) {
            this.EndSetComputerDetails(result);
            return null;
        }
        
        private void OnSetComputerDetailsCompleted(object state) {
            if ((this.SetComputerDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetComputerDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetComputerDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details) {
            this.SetComputerDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetComputerDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details, object userState) {
            if ((this.onBeginSetComputerDetailsDelegate == null)) {
                this.onBeginSetComputerDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetComputerDetails);
            }
            if ((this.onEndSetComputerDetailsDelegate == null)) {
                this.onEndSetComputerDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetComputerDetails);
            }
            if ((this.onSetComputerDetailsCompletedDelegate == null)) {
                this.onSetComputerDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetComputerDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetComputerDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetComputerDetailsDelegate, this.onSetComputerDetailsCompletedDelegate, userState);
        }
        
        public void SetHardwareInfo(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo) {
            base.Channel.SetHardwareInfo(username, password, computerIdentifier, hardwareInfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetHardwareInfo(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetHardwareInfo(username, password, computerIdentifier, hardwareInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetHardwareInfo(System.IAsyncResult result) {
            base.Channel.EndSetHardwareInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetHardwareInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.HardwareInfo hardwareInfo = ((RalleZa.Types.HardwareInfo)(inValues[3]));
            return this.BeginSetHardwareInfo(username, password, computerIdentifier, hardwareInfo, callback, asyncState);
        }
        
        private object[] OnEndSetHardwareInfo(System.IAsyncResult result) {
            this.EndSetHardwareInfo(result);
            return null;
        }
        
        private void OnSetHardwareInfoCompleted(object state) {
            if ((this.SetHardwareInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetHardwareInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetHardwareInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo) {
            this.SetHardwareInfoAsync(username, password, computerIdentifier, hardwareInfo, null);
        }
        
        public void SetHardwareInfoAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo, object userState) {
            if ((this.onBeginSetHardwareInfoDelegate == null)) {
                this.onBeginSetHardwareInfoDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetHardwareInfo);
            }
            if ((this.onEndSetHardwareInfoDelegate == null)) {
                this.onEndSetHardwareInfoDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetHardwareInfo);
            }
            if ((this.onSetHardwareInfoCompletedDelegate == null)) {
                this.onSetHardwareInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetHardwareInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetHardwareInfoDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hardwareInfo}, this.onEndSetHardwareInfoDelegate, this.onSetHardwareInfoCompletedDelegate, userState);
        }
        
        public void SetHardwareHistory(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history) {
            base.Channel.SetHardwareHistory(username, password, computerIdentifier, history);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetHardwareHistory(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetHardwareHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetHardwareHistory(System.IAsyncResult result) {
            base.Channel.EndSetHardwareHistory(result);
        }
        
        private System.IAsyncResult OnBeginSetHardwareHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.HardwareHistory history = ((RalleZa.Types.HardwareHistory)(inValues[3]));
            return this.BeginSetHardwareHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        private object[] OnEndSetHardwareHistory(System.IAsyncResult result) {
            this.EndSetHardwareHistory(result);
            return null;
        }
        
        private void OnSetHardwareHistoryCompleted(object state) {
            if ((this.SetHardwareHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetHardwareHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetHardwareHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history) {
            this.SetHardwareHistoryAsync(username, password, computerIdentifier, history, null);
        }
        
        public void SetHardwareHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history, object userState) {
            if ((this.onBeginSetHardwareHistoryDelegate == null)) {
                this.onBeginSetHardwareHistoryDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetHardwareHistory);
            }
            if ((this.onEndSetHardwareHistoryDelegate == null)) {
                this.onEndSetHardwareHistoryDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetHardwareHistory);
            }
            if ((this.onSetHardwareHistoryCompletedDelegate == null)) {
                this.onSetHardwareHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetHardwareHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginSetHardwareHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetHardwareHistoryDelegate, this.onSetHardwareHistoryCompletedDelegate, userState);
        }
        
        public void SetHardDrives(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives) {
            base.Channel.SetHardDrives(username, password, computerIdentifier, hardDrives);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetHardDrives(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetHardDrives(username, password, computerIdentifier, hardDrives, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetHardDrives(System.IAsyncResult result) {
            base.Channel.EndSetHardDrives(result);
        }
        
        private System.IAsyncResult OnBeginSetHardDrives(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.HardDrives hardDrives = ((RalleZa.Types.HardDrives)(inValues[3]));
            return this.BeginSetHardDrives(username, password, computerIdentifier, hardDrives, callback, asyncState);
        }
        
        private object[] OnEndSetHardDrives(System.IAsyncResult result) {
            this.EndSetHardDrives(result);
            return null;
        }
        
        private void OnSetHardDrivesCompleted(object state) {
            if ((this.SetHardDrivesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetHardDrivesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetHardDrivesAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives) {
            this.SetHardDrivesAsync(username, password, computerIdentifier, hardDrives, null);
        }
        
        public void SetHardDrivesAsync(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives, object userState) {
            if ((this.onBeginSetHardDrivesDelegate == null)) {
                this.onBeginSetHardDrivesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetHardDrives);
            }
            if ((this.onEndSetHardDrivesDelegate == null)) {
                this.onEndSetHardDrivesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetHardDrives);
            }
            if ((this.onSetHardDrivesCompletedDelegate == null)) {
                this.onSetHardDrivesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetHardDrivesCompleted);
            }
            base.InvokeAsync(this.onBeginSetHardDrivesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hardDrives}, this.onEndSetHardDrivesDelegate, this.onSetHardDrivesCompletedDelegate, userState);
        }
        
        public RalleZa.Types.MobileDevice[] GetRegisteredMobileDevices(string username, string password) {
            return base.Channel.GetRegisteredMobileDevices(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRegisteredMobileDevices(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRegisteredMobileDevices(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.MobileDevice[] EndGetRegisteredMobileDevices(System.IAsyncResult result) {
            return base.Channel.EndGetRegisteredMobileDevices(result);
        }
        
        private System.IAsyncResult OnBeginGetRegisteredMobileDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetRegisteredMobileDevices(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetRegisteredMobileDevices(System.IAsyncResult result) {
            RalleZa.Types.MobileDevice[] retVal = this.EndGetRegisteredMobileDevices(result);
            return new object[] {
                    retVal};
        }
    }
}
