#pragma warning disable 1591

namespace RalleZa.Service.ServerService {
    
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonAlarmDetails(System.IAsyncResult result) {
            base.Channel.EndSetAmazonAlarmDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetAmazonAlarmDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonAlarmDetails alarmDetails = ((RalleZa.Types.AmazonAlarmDetails)(inValues[3]));
            return this.BeginSetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails, callback, asyncState);
        }
        
        private object[] OnEndSetAmazonAlarmDetails(System.IAsyncResult result) {
            this.EndSetAmazonAlarmDetails(result);
            return null;
        }
        
        private void OnSetAmazonAlarmDetailsCompleted(object state) {
            if ((this.SetAmazonAlarmDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonAlarmDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAmazonAlarmDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails) {
            this.SetAmazonAlarmDetailsAsync(username, password, computerIdentifier, alarmDetails, null);
        }
        
        public void SetAmazonAlarmDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails, object userState) {
            if ((this.onBeginSetAmazonAlarmDetailsDelegate == null)) {
                this.onBeginSetAmazonAlarmDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAmazonAlarmDetails);
            }
            if ((this.onEndSetAmazonAlarmDetailsDelegate == null)) {
                this.onEndSetAmazonAlarmDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAmazonAlarmDetails);
            }
            if ((this.onSetAmazonAlarmDetailsCompletedDelegate == null)) {
                this.onSetAmazonAlarmDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonAlarmDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAmazonAlarmDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        alarmDetails}
                    , this.onEndSetAmazonAlarmDetailsDelegate, this.onSetAmazonAlarmDetailsCompletedDelegate, userState);
        }
        
        public void SetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions) {
            base.Channel.SetAzureSubscriptions(username, password, computerIdentifier, subscriptions);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAzureSubscriptions(username, password, computerIdentifier, subscriptions, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureSubscriptions(System.IAsyncResult result) {
            base.Channel.EndSetAzureSubscriptions(result);
        }
        
        private System.IAsyncResult OnBeginSetAzureSubscriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureSubscriptions subscriptions = ((RalleZa.Types.AzureSubscriptions)(inValues[3]));
            return this.BeginSetAzureSubscriptions(username, password, computerIdentifier, subscriptions, callback, asyncState);
        }
        
        private object[] OnEndSetAzureSubscriptions(System.IAsyncResult result) {
            this.EndSetAzureSubscriptions(result);
            return null;
        }
        
        private void OnSetAzureSubscriptionsCompleted(object state) {
            if ((this.SetAzureSubscriptionsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureSubscriptionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAzureSubscriptionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions) {
            this.SetAzureSubscriptionsAsync(username, password, computerIdentifier, subscriptions, null);
        }
        
        public void SetAzureSubscriptionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions, object userState) {
            if ((this.onBeginSetAzureSubscriptionsDelegate == null)) {
                this.onBeginSetAzureSubscriptionsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAzureSubscriptions);
            }
            if ((this.onEndSetAzureSubscriptionsDelegate == null)) {
                this.onEndSetAzureSubscriptionsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAzureSubscriptions);
            }
            if ((this.onSetAzureSubscriptionsCompletedDelegate == null)) {
                this.onSetAzureSubscriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureSubscriptionsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAzureSubscriptionsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        subscriptions}
                    , this.onEndSetAzureSubscriptionsDelegate, this.onSetAzureSubscriptionsCompletedDelegate, userState);
        }
        
        public void SetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview) {
            base.Channel.SetAzureSubscriptionOverview(username, password, computerIdentifier, overview);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAzureSubscriptionOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureSubscriptionOverview(System.IAsyncResult result) {
            base.Channel.EndSetAzureSubscriptionOverview(result);
        }
        
        private System.IAsyncResult OnBeginSetAzureSubscriptionOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureSubscriptionOverview overview = ((RalleZa.Types.AzureSubscriptionOverview)(inValues[3]));
            return this.BeginSetAzureSubscriptionOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        private object[] OnEndSetAzureSubscriptionOverview(System.IAsyncResult result) {
            this.EndSetAzureSubscriptionOverview(result);
            return null;
        }
        
        private void OnSetAzureSubscriptionOverviewCompleted(object state) {
            if ((this.SetAzureSubscriptionOverviewCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAzureSubscriptionOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAzureSubscriptionOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview) {
            this.SetAzureSubscriptionOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        public void SetAzureSubscriptionOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview, object userState) {
            if ((this.onBeginSetAzureSubscriptionOverviewDelegate == null)) {
                this.onBeginSetAzureSubscriptionOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAzureSubscriptionOverview);
            }
            if ((this.onEndSetAzureSubscriptionOverviewDelegate == null)) {
                this.onEndSetAzureSubscriptionOverviewDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAzureSubscriptionOverview);
            }
            if ((this.onSetAzureSubscriptionOverviewCompletedDelegate == null)) {
                this.onSetAzureSubscriptionOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAzureSubscriptionOverviewCompleted);
            }
            base.InvokeAsync(this.onBeginSetAzureSubscriptionOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}
                    , this.onEndSetAzureSubscriptionOverviewDelegate, this.onSetAzureSubscriptionOverviewCompletedDelegate, userState);
        }
        
        public void SetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details) {
            base.Channel.SetAzureSubscriptionDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAzureSubscriptionDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAzureSubscriptionDetails(System.IAsyncResult result) {
            base.Channel.EndSetAzureSubscriptionDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetAzureSubscriptionDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AzureSubscriptionDetails details = ((RalleZa.Types.AzureSubscriptionDetails)(inValues[3]));
            return this.BeginSetAzureSubscriptionDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetAzureSubscriptionDetails(System.IAsyncResult result) {
            this.EndSetAzureSubscriptionDetails(result);
            return null;
        }
        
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
                        details}
                    , this.onEndSetAzureSubscriptionDetailsDelegate, this.onSetAzureSubscriptionDetailsCompletedDelegate, userState);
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
                        virtualMachineInstances}
                    , this.onEndSetAzureVirtualMachinesInstancesDelegate, this.onSetAzureVirtualMachinesInstancesCompletedDelegate, userState);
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
                        details}
                    , this.onEndSetAzureVirtualMachineInstanceDetailsDelegate, this.onSetAzureVirtualMachineInstanceDetailsCompletedDelegate, userState);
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
                        agents}
                    , this.onEndSetSNMPAgentsDelegate, this.onSetSNMPAgentsCompletedDelegate, userState);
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
                        agentVariables}
                    , this.onEndSetSNMPAgentVariablesDelegate, this.onSetSNMPAgentVariablesCompletedDelegate, userState);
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
    }
}
#pragma warning restore 1591
