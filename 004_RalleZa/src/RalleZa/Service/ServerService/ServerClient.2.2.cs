namespace RalleZa.Service.ServerService
{

    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer
    {

        public void SetVirtualMachineDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails, object userState)
        {
            if ((this.onBeginSetVirtualMachineDetailsDelegate == null))
            {
                this.onBeginSetVirtualMachineDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(OnBeginSetVirtualMachineDetails);
            }
            if ((this.onEndSetVirtualMachineDetailsDelegate == null))
            {
                this.onEndSetVirtualMachineDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(OnEndSetVirtualMachineDetails);
            }
            if ((this.onSetVirtualMachineDetailsCompletedDelegate == null))
            {
                this.onSetVirtualMachineDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetVirtualMachineDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetVirtualMachineDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        virtualMachineDetails}, this.onEndSetVirtualMachineDetailsDelegate, this.onSetVirtualMachineDetailsCompletedDelegate, userState);
        }

        public void SetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses)
        {
            base.Channel.SetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVirtualMachineReplicationStatuses(System.IAsyncResult result)
        {
            base.Channel.EndSetVirtualMachineReplicationStatuses(result);
        }

        private System.IAsyncResult OnBeginSetVirtualMachineReplicationStatuses(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VirtualMachineReplicationStatuses statuses = ((RalleZa.Types.VirtualMachineReplicationStatuses)(inValues[3]));
            return this.BeginSetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses, callback, asyncState);
        }

        private object[] OnEndSetVirtualMachineReplicationStatuses(System.IAsyncResult result)
        {
            this.EndSetVirtualMachineReplicationStatuses(result);
            return null;
        }

        private void OnSetVirtualMachineReplicationStatusesCompleted(object state)
        {
            if ((this.SetVirtualMachineReplicationStatusesCompleted != null))
            {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVirtualMachineReplicationStatusesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetVirtualMachineReplicationStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses)
        {
            this.SetVirtualMachineReplicationStatusesAsync(username, password, computerIdentifier, statuses, null);
        }

        public void SetVirtualMachineReplicationStatusesAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses, object userState)
        {
            if ((this.onBeginSetVirtualMachineReplicationStatusesDelegate == null))
            {
                this.onBeginSetVirtualMachineReplicationStatusesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(OnBeginSetVirtualMachineReplicationStatuses);
            }
            if ((this.onEndSetVirtualMachineReplicationStatusesDelegate == null))
            {
                this.onEndSetVirtualMachineReplicationStatusesDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(OnEndSetVirtualMachineReplicationStatuses);
            }
            if ((this.onSetVirtualMachineReplicationStatusesCompletedDelegate == null))
            {
                this.onSetVirtualMachineReplicationStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetVirtualMachineReplicationStatusesCompleted);
            }
            base.InvokeAsync(this.onBeginSetVirtualMachineReplicationStatusesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statuses}, this.onEndSetVirtualMachineReplicationStatusesDelegate, this.onSetVirtualMachineReplicationStatusesCompletedDelegate, userState);
        }

        public void SetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology)
        {
            base.Channel.SetVMwareTopology(username, password, computerIdentifier, topology);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVMwareTopology(username, password, computerIdentifier, topology, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareTopology(System.IAsyncResult result)
        {
            base.Channel.EndSetVMwareTopology(result);
        }

        private System.IAsyncResult OnBeginSetVMwareTopology(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareTopology topology = ((RalleZa.Types.VMwareTopology)(inValues[3]));
            return this.BeginSetVMwareTopology(username, password, computerIdentifier, topology, callback, asyncState);
        }

        private object[] OnEndSetVMwareTopology(System.IAsyncResult result)
        {
            this.EndSetVMwareTopology(result);
            return null;
        }

        private void OnSetVMwareTopologyCompleted(object state)
        {
            if ((this.SetVMwareTopologyCompleted != null))
            {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareTopologyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetVMwareTopologyAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology)
        {
            this.SetVMwareTopologyAsync(username, password, computerIdentifier, topology, null);
        }

        public void SetVMwareTopologyAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology, object userState)
        {
            if ((this.onBeginSetVMwareTopologyDelegate == null))
            {
                this.onBeginSetVMwareTopologyDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(OnBeginSetVMwareTopology);
            }
            if ((this.onEndSetVMwareTopologyDelegate == null))
            {
                this.onEndSetVMwareTopologyDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(OnEndSetVMwareTopology);
            }
            if ((this.onSetVMwareTopologyCompletedDelegate == null))
            {
                this.onSetVMwareTopologyCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetVMwareTopologyCompleted);
            }
            base.InvokeAsync(this.onBeginSetVMwareTopologyDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        topology}, this.onEndSetVMwareTopologyDelegate, this.onSetVMwareTopologyCompletedDelegate, userState);
        }

        public void SetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails)
        {
            base.Channel.SetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareDatacenterDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetVMwareDatacenterDetails(result);
        }

        private System.IAsyncResult OnBeginSetVMwareDatacenterDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareDatacenterDetails datacenterDetails = ((RalleZa.Types.VMwareDatacenterDetails)(inValues[3]));
            return this.BeginSetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails, callback, asyncState);
        }

        private object[] OnEndSetVMwareDatacenterDetails(System.IAsyncResult result)
        {
            this.EndSetVMwareDatacenterDetails(result);
            return null;
        }

        private void OnSetVMwareDatacenterDetailsCompleted(object state)
        {
            if ((this.SetVMwareDatacenterDetailsCompleted != null))
            {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareDatacenterDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetVMwareDatacenterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails)
        {
            this.SetVMwareDatacenterDetailsAsync(username, password, computerIdentifier, datacenterDetails, null);
        }

        public void SetVMwareDatacenterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails, object userState)
        {
            if ((this.onBeginSetVMwareDatacenterDetailsDelegate == null))
            {
                this.onBeginSetVMwareDatacenterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(OnBeginSetVMwareDatacenterDetails);
            }
            if ((this.onEndSetVMwareDatacenterDetailsDelegate == null))
            {
                this.onEndSetVMwareDatacenterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(OnEndSetVMwareDatacenterDetails);
            }
            if ((this.onSetVMwareDatacenterDetailsCompletedDelegate == null))
            {
                this.onSetVMwareDatacenterDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetVMwareDatacenterDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetVMwareDatacenterDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        datacenterDetails}, this.onEndSetVMwareDatacenterDetailsDelegate, this.onSetVMwareDatacenterDetailsCompletedDelegate, userState);
        }

        public void SetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails)
        {
            base.Channel.SetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareClusterDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetVMwareClusterDetails(result);
        }

        private System.IAsyncResult OnBeginSetVMwareClusterDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareClusterDetails clusterDetails = ((RalleZa.Types.VMwareClusterDetails)(inValues[3]));
            return this.BeginSetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails, callback, asyncState);
        }

        private object[] OnEndSetVMwareClusterDetails(System.IAsyncResult result)
        {
            this.EndSetVMwareClusterDetails(result);
            return null;
        }

        private void OnSetVMwareClusterDetailsCompleted(object state)
        {
            if ((this.SetVMwareClusterDetailsCompleted != null))
            {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareClusterDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetVMwareClusterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails)
        {
            this.SetVMwareClusterDetailsAsync(username, password, computerIdentifier, clusterDetails, null);
        }

        public void SetVMwareClusterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails, object userState)
        {
            if ((this.onBeginSetVMwareClusterDetailsDelegate == null))
            {
                this.onBeginSetVMwareClusterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(OnBeginSetVMwareClusterDetails);
            }
            if ((this.onEndSetVMwareClusterDetailsDelegate == null))
            {
                this.onEndSetVMwareClusterDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(OnEndSetVMwareClusterDetails);
            }
            if ((this.onSetVMwareClusterDetailsCompletedDelegate == null))
            {
                this.onSetVMwareClusterDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetVMwareClusterDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetVMwareClusterDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        clusterDetails}, this.onEndSetVMwareClusterDetailsDelegate, this.onSetVMwareClusterDetailsCompletedDelegate, userState);
        }

        public void SetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails)
        {
            base.Channel.SetVMwareHostDetails(username, password, computerIdentifier, hostDetails);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVMwareHostDetails(username, password, computerIdentifier, hostDetails, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareHostDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetVMwareHostDetails(result);
        }

        private System.IAsyncResult OnBeginSetVMwareHostDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareHostDetails hostDetails = ((RalleZa.Types.VMwareHostDetails)(inValues[3]));
            return this.BeginSetVMwareHostDetails(username, password, computerIdentifier, hostDetails, callback, asyncState);
        }

        private object[] OnEndSetVMwareHostDetails(System.IAsyncResult result)
        {
            this.EndSetVMwareHostDetails(result);
            return null;
        }

        private void OnSetVMwareHostDetailsCompleted(object state)
        {
            if ((this.SetVMwareHostDetailsCompleted != null))
            {
                System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVMwareHostDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetVMwareHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails)
        {
            this.SetVMwareHostDetailsAsync(username, password, computerIdentifier, hostDetails, null);
        }

        public void SetVMwareHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails, object userState)
        {
            if ((this.onBeginSetVMwareHostDetailsDelegate == null))
            {
                this.onBeginSetVMwareHostDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate(OnBeginSetVMwareHostDetails);
            }
            if ((this.onEndSetVMwareHostDetailsDelegate == null))
            {
                this.onEndSetVMwareHostDetailsDelegate = new System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate(OnEndSetVMwareHostDetails);
            }
            if ((this.onSetVMwareHostDetailsCompletedDelegate == null))
            {
                this.onSetVMwareHostDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(OnSetVMwareHostDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetVMwareHostDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hostDetails}, this.onEndSetVMwareHostDetailsDelegate, this.onSetVMwareHostDetailsCompletedDelegate, userState);
        }

        public void SetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails)
        {
            base.Channel.SetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVMwareVirtualMachineDetails(System.IAsyncResult result)
        {
            base.Channel.EndSetVMwareVirtualMachineDetails(result);
        }

        private System.IAsyncResult OnBeginSetVMwareVirtualMachineDetails(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails = ((RalleZa.Types.VMwareVirtualMachineDetails)(inValues[3]));
            return this.BeginSetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails, callback, asyncState);
        }

        private object[] OnEndSetVMwareVirtualMachineDetails(System.IAsyncResult result)
        {
            this.EndSetVMwareVirtualMachineDetails(result);
            return null;
        }
    }
}
