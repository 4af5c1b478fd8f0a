namespace RalleZa.Service.ServerService {
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {

        private void OnSetAzureSubscriptionDetailsCompleted(object state) {
            if ((this.SetAzureSubscriptionDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureSubscriptionDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetAzureSubscriptionDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details) {
            this.SetAzureSubscriptionDetailsAsync(username, password, computerIdentifier, details, null);
        }

        public void SetAzureSubscriptionDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details, object userState) {
            if ((this.onBeginSetAzureSubscriptionDetailsDelegate == null)) {
                this.onBeginSetAzureSubscriptionDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAzureSubscriptionDetails);
            }
            if ((this.onEndSetAzureSubscriptionDetailsDelegate == null)) {
                this.onEndSetAzureSubscriptionDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAzureSubscriptionDetails);
            }
            if ((this.onSetAzureSubscriptionDetailsCompletedDelegate == null)) {
                this.onSetAzureSubscriptionDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureSubscriptionDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAzureSubscriptionDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetAzureSubscriptionDetailsDelegate, this.onSetAzureSubscriptionDetailsCompletedDelegate, userState);
        }

        public void SetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances) {
            base.Channel.SetAzureVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAzureVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureVirtualMachinesInstances(System.IAsyncResult result) {
            base.Channel.EndSetAzureVirtualMachinesInstances(result);
        }

        private System.IAsyncResult OnBeginSetAzureVirtualMachinesInstances(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances = ((RalleZa.Types.AzureVirtualMachineInstances)(inValues[3]));
            return this.BeginSetAzureVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances, callback, asyncState);
        }

        private object[] OnEndSetAzureVirtualMachinesInstances(System.IAsyncResult result) {
            this.EndSetAzureVirtualMachinesInstances(result);
            return null;
        }

        private void OnSetAzureVirtualMachinesInstancesCompleted(object state) {
            if ((this.SetAzureVirtualMachinesInstancesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureVirtualMachinesInstancesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetAzureVirtualMachinesInstancesAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances) {
            this.SetAzureVirtualMachinesInstancesAsync(username, password, computerIdentifier, virtualMachineInstances, null);
        }

        public void SetAzureVirtualMachinesInstancesAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances, object userState) {
            if ((this.onBeginSetAzureVirtualMachinesInstancesDelegate == null)) {
                this.onBeginSetAzureVirtualMachinesInstancesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAzureVirtualMachinesInstances);
            }
            if ((this.onEndSetAzureVirtualMachinesInstancesDelegate == null)) {
                this.onEndSetAzureVirtualMachinesInstancesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAzureVirtualMachinesInstances);
            }
            if ((this.onSetAzureVirtualMachinesInstancesCompletedDelegate == null)) {
                this.onSetAzureVirtualMachinesInstancesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureVirtualMachinesInstancesCompleted);
            }
            base.InvokeAsync(this.onBeginSetAzureVirtualMachinesInstancesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        virtualMachineInstances}, this.onEndSetAzureVirtualMachinesInstancesDelegate, this.onSetAzureVirtualMachinesInstancesCompletedDelegate, userState);
        }

        public void SetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details) {
            base.Channel.SetAzureVirtualMachineInstanceDetails(username, password, computerIdentifier, details);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAzureVirtualMachineInstanceDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureVirtualMachineInstanceDetails(System.IAsyncResult result) {
            base.Channel.EndSetAzureVirtualMachineInstanceDetails(result);
        }

        private System.IAsyncResult OnBeginSetAzureVirtualMachineInstanceDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureVirtualMachineInstanceDetails details = ((RalleZa.Types.AzureVirtualMachineInstanceDetails)(inValues[3]));
            return this.BeginSetAzureVirtualMachineInstanceDetails(username, password, computerIdentifier, details, callback, asyncState);
        }

        private object[] OnEndSetAzureVirtualMachineInstanceDetails(System.IAsyncResult result) {
            this.EndSetAzureVirtualMachineInstanceDetails(result);
            return null;
        }

        private void OnSetAzureVirtualMachineInstanceDetailsCompleted(object state) {
            if ((this.SetAzureVirtualMachineInstanceDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureVirtualMachineInstanceDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetAzureVirtualMachineInstanceDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details) {
            this.SetAzureVirtualMachineInstanceDetailsAsync(username, password, computerIdentifier, details, null);
        }

        public void SetAzureVirtualMachineInstanceDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details, object userState) {
            if ((this.onBeginSetAzureVirtualMachineInstanceDetailsDelegate == null)) {
                this.onBeginSetAzureVirtualMachineInstanceDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAzureVirtualMachineInstanceDetails);
            }
            if ((this.onEndSetAzureVirtualMachineInstanceDetailsDelegate == null)) {
                this.onEndSetAzureVirtualMachineInstanceDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAzureVirtualMachineInstanceDetails);
            }
            if ((this.onSetAzureVirtualMachineInstanceDetailsCompletedDelegate == null)) {
                this.onSetAzureVirtualMachineInstanceDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureVirtualMachineInstanceDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAzureVirtualMachineInstanceDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetAzureVirtualMachineInstanceDetailsDelegate, this.onSetAzureVirtualMachineInstanceDetailsCompletedDelegate, userState);
        }

        public void SetSNMPAgents(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents) {
            base.Channel.SetSNMPAgents(username, password, computerIdentifier, agents);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSNMPAgents(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSNMPAgents(username, password, computerIdentifier, agents, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSNMPAgents(System.IAsyncResult result) {
            base.Channel.EndSetSNMPAgents(result);
        }

        private System.IAsyncResult OnBeginSetSNMPAgents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SNMPAgents agents = ((RalleZa.Types.SNMPAgents)(inValues[3]));
            return this.BeginSetSNMPAgents(username, password, computerIdentifier, agents, callback, asyncState);
        }

        private object[] OnEndSetSNMPAgents(System.IAsyncResult result) {
            this.EndSetSNMPAgents(result);
            return null;
        }

        private void OnSetSNMPAgentsCompleted(object state) {
            if ((this.SetSNMPAgentsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSNMPAgentsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSNMPAgentsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents) {
            this.SetSNMPAgentsAsync(username, password, computerIdentifier, agents, null);
        }

        public void SetSNMPAgentsAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents, object userState) {
            if ((this.onBeginSetSNMPAgentsDelegate == null)) {
                this.onBeginSetSNMPAgentsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSNMPAgents);
            }
            if ((this.onEndSetSNMPAgentsDelegate == null)) {
                this.onEndSetSNMPAgentsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSNMPAgents);
            }
            if ((this.onSetSNMPAgentsCompletedDelegate == null)) {
                this.onSetSNMPAgentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSNMPAgentsCompleted);
            }
            base.InvokeAsync(this.onBeginSetSNMPAgentsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agents}, this.onEndSetSNMPAgentsDelegate, this.onSetSNMPAgentsCompletedDelegate, userState);
        }

        public void SetSNMPAgentVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables) {
            base.Channel.SetSNMPAgentVariables(username, password, computerIdentifier, agentVariables);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSNMPAgentVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSNMPAgentVariables(username, password, computerIdentifier, agentVariables, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSNMPAgentVariables(System.IAsyncResult result) {
            base.Channel.EndSetSNMPAgentVariables(result);
        }

        private System.IAsyncResult OnBeginSetSNMPAgentVariables(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SNMPAgentVariables agentVariables = ((RalleZa.Types.SNMPAgentVariables)(inValues[3]));
            return this.BeginSetSNMPAgentVariables(username, password, computerIdentifier, agentVariables, callback, asyncState);
        }

        private object[] OnEndSetSNMPAgentVariables(System.IAsyncResult result) {
            this.EndSetSNMPAgentVariables(result);
            return null;
        }

        private void OnSetSNMPAgentVariablesCompleted(object state) {
            if ((this.SetSNMPAgentVariablesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSNMPAgentVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSNMPAgentVariablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables) {
            this.SetSNMPAgentVariablesAsync(username, password, computerIdentifier, agentVariables, null);
        }

        public void SetSNMPAgentVariablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, object userState) {
            if ((this.onBeginSetSNMPAgentVariablesDelegate == null)) {
                this.onBeginSetSNMPAgentVariablesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSNMPAgentVariables);
            }
            if ((this.onEndSetSNMPAgentVariablesDelegate == null)) {
                this.onEndSetSNMPAgentVariablesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSNMPAgentVariables);
            }
            if ((this.onSetSNMPAgentVariablesCompletedDelegate == null)) {
                this.onSetSNMPAgentVariablesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSNMPAgentVariablesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSNMPAgentVariablesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agentVariables}, this.onEndSetSNMPAgentVariablesDelegate, this.onSetSNMPAgentVariablesCompletedDelegate, userState);
        }

        public void SetSNMPNotificationVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables) {
            base.Channel.SetSNMPNotificationVariables(username, password, computerIdentifier, agentVariables);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSNMPNotificationVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSNMPNotificationVariables(username, password, computerIdentifier, agentVariables, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSNMPNotificationVariables(System.IAsyncResult result) {
            base.Channel.EndSetSNMPNotificationVariables(result);
        }

        private System.IAsyncResult OnBeginSetSNMPNotificationVariables(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SNMPAgentVariables agentVariables = ((RalleZa.Types.SNMPAgentVariables)(inValues[3]));
            return this.BeginSetSNMPNotificationVariables(username, password, computerIdentifier, agentVariables, callback, asyncState);
        }

        private object[] OnEndSetSNMPNotificationVariables(System.IAsyncResult result) {
            this.EndSetSNMPNotificationVariables(result);
            return null;
        }

        private void OnSetSNMPNotificationVariablesCompleted(object state) {
            if ((this.SetSNMPNotificationVariablesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSNMPNotificationVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSNMPNotificationVariablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables) {
            this.SetSNMPNotificationVariablesAsync(username, password, computerIdentifier, agentVariables, null);
        }

        public void SetSNMPNotificationVariablesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, object userState) {
            if ((this.onBeginSetSNMPNotificationVariablesDelegate == null)) {
                this.onBeginSetSNMPNotificationVariablesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSNMPNotificationVariables);
            }
            if ((this.onEndSetSNMPNotificationVariablesDelegate == null)) {
                this.onEndSetSNMPNotificationVariablesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSNMPNotificationVariables);
            }
            if ((this.onSetSNMPNotificationVariablesCompletedDelegate == null)) {
                this.onSetSNMPNotificationVariablesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSNMPNotificationVariablesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSNMPNotificationVariablesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agentVariables}, this.onEndSetSNMPNotificationVariablesDelegate, this.onSetSNMPNotificationVariablesCompletedDelegate, userState);
        }

        public void SetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security) {
            base.Channel.SetSecurity(username, password, computerIdentifier, security);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSecurity(username, password, computerIdentifier, security, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSecurity(System.IAsyncResult result) {
            base.Channel.EndSetSecurity(result);
        }

        private System.IAsyncResult OnBeginSetSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Security security = ((RalleZa.Types.Security)(inValues[3]));
            return this.BeginSetSecurity(username, password, computerIdentifier, security, callback, asyncState);
        }

        private object[] OnEndSetSecurity(System.IAsyncResult result) {
            this.EndSetSecurity(result);
            return null;
        }

        private void OnSetSecurityCompleted(object state) {
            if ((this.SetSecurityCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSecurityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSecurityAsync(string username, string password, string computerIdentifier, RalleZa.Types.Security security) {
            this.SetSecurityAsync(username, password, computerIdentifier, security, null);
        }

        public void SetSecurityAsync(string username, string password, string computerIdentifier, RalleZa.Types.Security security, object userState) {
            if ((this.onBeginSetSecurityDelegate == null)) {
                this.onBeginSetSecurityDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSecurity);
            }
            if ((this.onEndSetSecurityDelegate == null)) {
                this.onEndSetSecurityDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSecurity);
            }
            if ((this.onSetSecurityCompletedDelegate == null)) {
                this.onSetSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSecurityCompleted);
            }
            base.InvokeAsync(this.onBeginSetSecurityDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        security}, this.onEndSetSecurityDelegate, this.onSetSecurityCompletedDelegate, userState);
        }

        public void SetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview) {
            base.Channel.SetWindowsBackupOverview(username, password, computerIdentifier, overview);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWindowsBackupOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWindowsBackupOverview(System.IAsyncResult result) {
            base.Channel.EndSetWindowsBackupOverview(result);
        }

        private System.IAsyncResult OnBeginSetWindowsBackupOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WinBackupOverview overview = ((RalleZa.Types.WinBackupOverview)(inValues[3]));
            return this.BeginSetWindowsBackupOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }

        private object[] OnEndSetWindowsBackupOverview(System.IAsyncResult result) {
            this.EndSetWindowsBackupOverview(result);
            return null;
        }

        private void OnSetWindowsBackupOverviewCompleted(object state) {
            if ((this.SetWindowsBackupOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWindowsBackupOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetWindowsBackupOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview) {
            this.SetWindowsBackupOverviewAsync(username, password, computerIdentifier, overview, null);
        }

        public void SetWindowsBackupOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview, object userState) {
            if ((this.onBeginSetWindowsBackupOverviewDelegate == null)) {
                this.onBeginSetWindowsBackupOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetWindowsBackupOverview);
            }
            if ((this.onEndSetWindowsBackupOverviewDelegate == null)) {
                this.onEndSetWindowsBackupOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetWindowsBackupOverview);
            }
            if ((this.onSetWindowsBackupOverviewCompletedDelegate == null)) {
                this.onSetWindowsBackupOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWindowsBackupOverviewCompleted);
            }
            base.InvokeAsync(this.onBeginSetWindowsBackupOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetWindowsBackupOverviewDelegate, this.onSetWindowsBackupOverviewCompletedDelegate, userState);
        }

        public void SetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs) {
            base.Channel.SetWindowsBackupJobs(username, password, computerIdentifier, jobs);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetWindowsBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetWindowsBackupJobs(System.IAsyncResult result) {
            base.Channel.EndSetWindowsBackupJobs(result);
        }

        private System.IAsyncResult OnBeginSetWindowsBackupJobs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WinBackupJobs jobs = ((RalleZa.Types.WinBackupJobs)(inValues[3]));
            return this.BeginSetWindowsBackupJobs(username, password, computerIdentifier, jobs, callback, asyncState);
        }

        private object[] OnEndSetWindowsBackupJobs(System.IAsyncResult result) {
            this.EndSetWindowsBackupJobs(result);
            return null;
        }

        private void OnSetWindowsBackupJobsCompleted(object state) {
            if ((this.SetWindowsBackupJobsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetWindowsBackupJobsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetWindowsBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs) {
            this.SetWindowsBackupJobsAsync(username, password, computerIdentifier, jobs, null);
        }

        public void SetWindowsBackupJobsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs, object userState) {
            if ((this.onBeginSetWindowsBackupJobsDelegate == null)) {
                this.onBeginSetWindowsBackupJobsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetWindowsBackupJobs);
            }
            if ((this.onEndSetWindowsBackupJobsDelegate == null)) {
                this.onEndSetWindowsBackupJobsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetWindowsBackupJobs);
            }
            if ((this.onSetWindowsBackupJobsCompletedDelegate == null)) {
                this.onSetWindowsBackupJobsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetWindowsBackupJobsCompleted);
            }
            base.InvokeAsync(this.onBeginSetWindowsBackupJobsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        jobs}, this.onEndSetWindowsBackupJobsDelegate, this.onSetWindowsBackupJobsCompletedDelegate, userState);
        }

        public void SetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets) {
            base.Channel.SetAssets(username, password, computerIdentifier, assets);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAssets(username, password, computerIdentifier, assets, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAssets(System.IAsyncResult result) {
            base.Channel.EndSetAssets(result);
        }

        private System.IAsyncResult OnBeginSetAssets(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Assets assets = ((RalleZa.Types.Assets)(inValues[3]));
            return this.BeginSetAssets(username, password, computerIdentifier, assets, callback, asyncState);
        }

        private object[] OnEndSetAssets(System.IAsyncResult result) {
            this.EndSetAssets(result);
            return null;
        }

        private void OnSetAssetsCompleted(object state) {
            if ((this.SetAssetsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAssetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetAssetsAsync(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets) {
            this.SetAssetsAsync(username, password, computerIdentifier, assets, null);
        }
    }
}
