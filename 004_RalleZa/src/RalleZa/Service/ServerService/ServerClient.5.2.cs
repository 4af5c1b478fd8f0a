namespace RalleZa.Service.ServerService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        public void SetPingResponseHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history, object userState) {
            if ((this.onBeginSetPingResponseHistoryDelegate == null)) {
                this.onBeginSetPingResponseHistoryDelegate = new BeginOperationDelegate(this.OnBeginSetPingResponseHistory);
            }
            if ((this.onEndSetPingResponseHistoryDelegate == null)) {
                this.onEndSetPingResponseHistoryDelegate = new EndOperationDelegate(this.OnEndSetPingResponseHistory);
            }
            if ((this.onSetPingResponseHistoryCompletedDelegate == null)) {
                this.onSetPingResponseHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPingResponseHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginSetPingResponseHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetPingResponseHistoryDelegate, this.onSetPingResponseHistoryCompletedDelegate, userState);
        }
        public void SetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates) {
            base.Channel.SetSSLCertificates(username, password, computerIdentifier, certificates);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSSLCertificates(username, password, computerIdentifier, certificates, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSSLCertificates(System.IAsyncResult result) {
            base.Channel.EndSetSSLCertificates(result);
        }

        private System.IAsyncResult OnBeginSetSSLCertificates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SSLCertificates certificates = ((RalleZa.Types.SSLCertificates)(inValues[3]));
            return this.BeginSetSSLCertificates(username, password, computerIdentifier, certificates, callback, asyncState);
        }

        private object[] OnEndSetSSLCertificates(System.IAsyncResult result) {
            this.EndSetSSLCertificates(result);
            return null;
        }

        private void OnSetSSLCertificatesCompleted(object state) {
            if ((this.SetSSLCertificatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetSSLCertificatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetSSLCertificatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates) {
            this.SetSSLCertificatesAsync(username, password, computerIdentifier, certificates, null);
        }

        public void SetSSLCertificatesAsync(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates, object userState) {
            if ((this.onBeginSetSSLCertificatesDelegate == null)) {
                this.onBeginSetSSLCertificatesDelegate = new BeginOperationDelegate(this.OnBeginSetSSLCertificates);
            }
            if ((this.onEndSetSSLCertificatesDelegate == null)) {
                this.onEndSetSSLCertificatesDelegate = new EndOperationDelegate(this.OnEndSetSSLCertificates);
            }
            if ((this.onSetSSLCertificatesCompletedDelegate == null)) {
                this.onSetSSLCertificatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSSLCertificatesCompleted);
            }
            base.InvokeAsync(this.onBeginSetSSLCertificatesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        certificates}, this.onEndSetSSLCertificatesDelegate, this.onSetSSLCertificatesCompletedDelegate, userState);
        }
        
        public void SetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts) {
            base.Channel.SetXenServerHosts(username, password, computerIdentifier, hosts);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetXenServerHosts(username, password, computerIdentifier, hosts, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerHosts(System.IAsyncResult result) {
            base.Channel.EndSetXenServerHosts(result);
        }

        private System.IAsyncResult OnBeginSetXenServerHosts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.XenServerHosts hosts = ((RalleZa.Types.XenServerHosts)(inValues[3]));
            return this.BeginSetXenServerHosts(username, password, computerIdentifier, hosts, callback, asyncState);
        }

        private object[] OnEndSetXenServerHosts(System.IAsyncResult result) {
            this.EndSetXenServerHosts(result);
            return null;
        }

        private void OnSetXenServerHostsCompleted(object state) {
            if ((this.SetXenServerHostsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetXenServerHostsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetXenServerHostsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts) {
            this.SetXenServerHostsAsync(username, password, computerIdentifier, hosts, null);
        }

        public void SetXenServerHostsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts, object userState) {
            if ((this.onBeginSetXenServerHostsDelegate == null)) {
                this.onBeginSetXenServerHostsDelegate = new BeginOperationDelegate(this.OnBeginSetXenServerHosts);
            }
            if ((this.onEndSetXenServerHostsDelegate == null)) {
                this.onEndSetXenServerHostsDelegate = new EndOperationDelegate(this.OnEndSetXenServerHosts);
            }
            if ((this.onSetXenServerHostsCompletedDelegate == null)) {
                this.onSetXenServerHostsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerHostsCompleted);
            }
            base.InvokeAsync(this.onBeginSetXenServerHostsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        hosts}, this.onEndSetXenServerHostsDelegate, this.onSetXenServerHostsCompletedDelegate, userState);
        }
        
        public void SetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms) {
            base.Channel.SetXenServerVMs(username, password, computerIdentifier, vms);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetXenServerVMs(username, password, computerIdentifier, vms, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerVMs(System.IAsyncResult result) {
            base.Channel.EndSetXenServerVMs(result);
        }

        private System.IAsyncResult OnBeginSetXenServerVMs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.XenServerVMs vms = ((RalleZa.Types.XenServerVMs)(inValues[3]));
            return this.BeginSetXenServerVMs(username, password, computerIdentifier, vms, callback, asyncState);
        }

        private object[] OnEndSetXenServerVMs(System.IAsyncResult result) {
            this.EndSetXenServerVMs(result);
            return null;
        }

        private void OnSetXenServerVMsCompleted(object state) {
            if ((this.SetXenServerVMsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetXenServerVMsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetXenServerVMsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms) {
            this.SetXenServerVMsAsync(username, password, computerIdentifier, vms, null);
        }

        public void SetXenServerVMsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms, object userState) {
            if ((this.onBeginSetXenServerVMsDelegate == null)) {
                this.onBeginSetXenServerVMsDelegate = new BeginOperationDelegate(this.OnBeginSetXenServerVMs);
            }
            if ((this.onEndSetXenServerVMsDelegate == null)) {
                this.onEndSetXenServerVMsDelegate = new EndOperationDelegate(this.OnEndSetXenServerVMs);
            }
            if ((this.onSetXenServerVMsCompletedDelegate == null)) {
                this.onSetXenServerVMsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerVMsCompleted);
            }
            base.InvokeAsync(this.onBeginSetXenServerVMsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        vms}, this.onEndSetXenServerVMsDelegate, this.onSetXenServerVMsCompletedDelegate, userState);
        }
        
        public void SetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host) {
            base.Channel.SetXenServerHostDetails(username, password, computerIdentifier, host);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetXenServerHostDetails(username, password, computerIdentifier, host, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerHostDetails(System.IAsyncResult result) {
            base.Channel.EndSetXenServerHostDetails(result);
        }

        private System.IAsyncResult OnBeginSetXenServerHostDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.XenServerHostDetails host = ((RalleZa.Types.XenServerHostDetails)(inValues[3]));
            return this.BeginSetXenServerHostDetails(username, password, computerIdentifier, host, callback, asyncState);
        }

        private object[] OnEndSetXenServerHostDetails(System.IAsyncResult result) {
            this.EndSetXenServerHostDetails(result);
            return null;
        }

        private void OnSetXenServerHostDetailsCompleted(object state) {
            if ((this.SetXenServerHostDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetXenServerHostDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetXenServerHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host) {
            this.SetXenServerHostDetailsAsync(username, password, computerIdentifier, host, null);
        }

        public void SetXenServerHostDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host, object userState) {
            if ((this.onBeginSetXenServerHostDetailsDelegate == null)) {
                this.onBeginSetXenServerHostDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetXenServerHostDetails);
            }
            if ((this.onEndSetXenServerHostDetailsDelegate == null)) {
                this.onEndSetXenServerHostDetailsDelegate = new EndOperationDelegate(this.OnEndSetXenServerHostDetails);
            }
            if ((this.onSetXenServerHostDetailsCompletedDelegate == null)) {
                this.onSetXenServerHostDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerHostDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetXenServerHostDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        host}, this.onEndSetXenServerHostDetailsDelegate, this.onSetXenServerHostDetailsCompletedDelegate, userState);
        }
        
        public void SetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm) {
            base.Channel.SetXenServerVMDetails(username, password, computerIdentifier, vm);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetXenServerVMDetails(username, password, computerIdentifier, vm, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerVMDetails(System.IAsyncResult result) {
            base.Channel.EndSetXenServerVMDetails(result);
        }

        private System.IAsyncResult OnBeginSetXenServerVMDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.XenServerVMDetails vm = ((RalleZa.Types.XenServerVMDetails)(inValues[3]));
            return this.BeginSetXenServerVMDetails(username, password, computerIdentifier, vm, callback, asyncState);
        }

        private object[] OnEndSetXenServerVMDetails(System.IAsyncResult result) {
            this.EndSetXenServerVMDetails(result);
            return null;
        }

        private void OnSetXenServerVMDetailsCompleted(object state) {
            if ((this.SetXenServerVMDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetXenServerVMDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetXenServerVMDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm) {
            this.SetXenServerVMDetailsAsync(username, password, computerIdentifier, vm, null);
        }

        public void SetXenServerVMDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm, object userState) {
            if ((this.onBeginSetXenServerVMDetailsDelegate == null)) {
                this.onBeginSetXenServerVMDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetXenServerVMDetails);
            }
            if ((this.onEndSetXenServerVMDetailsDelegate == null)) {
                this.onEndSetXenServerVMDetailsDelegate = new EndOperationDelegate(this.OnEndSetXenServerVMDetails);
            }
            if ((this.onSetXenServerVMDetailsCompletedDelegate == null)) {
                this.onSetXenServerVMDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerVMDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetXenServerVMDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        vm}, this.onEndSetXenServerVMDetailsDelegate, this.onSetXenServerVMDetailsCompletedDelegate, userState);
        }
        
        public void SetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots) {
            base.Channel.SetXenServerVMSnapshots(username, password, computerIdentifier, snapshots);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetXenServerVMSnapshots(username, password, computerIdentifier, snapshots, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetXenServerVMSnapshots(System.IAsyncResult result) {
            base.Channel.EndSetXenServerVMSnapshots(result);
        }

        private System.IAsyncResult OnBeginSetXenServerVMSnapshots(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.XenServerVMSnapshots snapshots = ((RalleZa.Types.XenServerVMSnapshots)(inValues[3]));
            return this.BeginSetXenServerVMSnapshots(username, password, computerIdentifier, snapshots, callback, asyncState);
        }

        private object[] OnEndSetXenServerVMSnapshots(System.IAsyncResult result) {
            this.EndSetXenServerVMSnapshots(result);
            return null;
        }

        private void OnSetXenServerVMSnapshotsCompleted(object state) {
            if ((this.SetXenServerVMSnapshotsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetXenServerVMSnapshotsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetXenServerVMSnapshotsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots) {
            this.SetXenServerVMSnapshotsAsync(username, password, computerIdentifier, snapshots, null);
        }

        public void SetXenServerVMSnapshotsAsync(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots, object userState) {
            if ((this.onBeginSetXenServerVMSnapshotsDelegate == null)) {
                this.onBeginSetXenServerVMSnapshotsDelegate = new BeginOperationDelegate(this.OnBeginSetXenServerVMSnapshots);
            }
            if ((this.onEndSetXenServerVMSnapshotsDelegate == null)) {
                this.onEndSetXenServerVMSnapshotsDelegate = new EndOperationDelegate(this.OnEndSetXenServerVMSnapshots);
            }
            if ((this.onSetXenServerVMSnapshotsCompletedDelegate == null)) {
                this.onSetXenServerVMSnapshotsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetXenServerVMSnapshotsCompleted);
            }
            base.InvokeAsync(this.onBeginSetXenServerVMSnapshotsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        snapshots}, this.onEndSetXenServerVMSnapshotsDelegate, this.onSetXenServerVMSnapshotsCompletedDelegate, userState);
        }
        
        public void SetUrls(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls) {
            base.Channel.SetUrls(username, password, computerIdentifier, urls);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUrls(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUrls(username, password, computerIdentifier, urls, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUrls(System.IAsyncResult result) {
            base.Channel.EndSetUrls(result);
        }

        private System.IAsyncResult OnBeginSetUrls(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WebUrls urls = ((RalleZa.Types.WebUrls)(inValues[3]));
            return this.BeginSetUrls(username, password, computerIdentifier, urls, callback, asyncState);
        }

        private object[] OnEndSetUrls(System.IAsyncResult result) {
            this.EndSetUrls(result);
            return null;
        }

        private void OnSetUrlsCompleted(object state) {
            if ((this.SetUrlsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetUrlsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetUrlsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls) {
            this.SetUrlsAsync(username, password, computerIdentifier, urls, null);
        }

        public void SetUrlsAsync(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls, object userState) {
            if ((this.onBeginSetUrlsDelegate == null)) {
                this.onBeginSetUrlsDelegate = new BeginOperationDelegate(this.OnBeginSetUrls);
            }
            if ((this.onEndSetUrlsDelegate == null)) {
                this.onEndSetUrlsDelegate = new EndOperationDelegate(this.OnEndSetUrls);
            }
            if ((this.onSetUrlsCompletedDelegate == null)) {
                this.onSetUrlsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUrlsCompleted);
            }
            base.InvokeAsync(this.onBeginSetUrlsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        urls}, this.onEndSetUrlsDelegate, this.onSetUrlsCompletedDelegate, userState);
        }
        
        public void SetUrlResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory) {
            base.Channel.SetUrlResponseHistory(username, password, computerIdentifier, urlResponseHistory);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUrlResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUrlResponseHistory(username, password, computerIdentifier, urlResponseHistory, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUrlResponseHistory(System.IAsyncResult result) {
            base.Channel.EndSetUrlResponseHistory(result);
        }

        private System.IAsyncResult OnBeginSetUrlResponseHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.WebUrlResponseHistory urlResponseHistory = ((RalleZa.Types.WebUrlResponseHistory)(inValues[3]));
            return this.BeginSetUrlResponseHistory(username, password, computerIdentifier, urlResponseHistory, callback, asyncState);
        }

        private object[] OnEndSetUrlResponseHistory(System.IAsyncResult result) {
            this.EndSetUrlResponseHistory(result);
            return null;
        }

        private void OnSetUrlResponseHistoryCompleted(object state) {
            if ((this.SetUrlResponseHistoryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetUrlResponseHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetUrlResponseHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory) {
            this.SetUrlResponseHistoryAsync(username, password, computerIdentifier, urlResponseHistory, null);
        }

        public void SetUrlResponseHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory, object userState) {
            if ((this.onBeginSetUrlResponseHistoryDelegate == null)) {
                this.onBeginSetUrlResponseHistoryDelegate = new BeginOperationDelegate(this.OnBeginSetUrlResponseHistory);
            }
            if ((this.onEndSetUrlResponseHistoryDelegate == null)) {
                this.onEndSetUrlResponseHistoryDelegate = new EndOperationDelegate(this.OnEndSetUrlResponseHistory);
            }
            if ((this.onSetUrlResponseHistoryCompletedDelegate == null)) {
                this.onSetUrlResponseHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUrlResponseHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginSetUrlResponseHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        urlResponseHistory}, this.onEndSetUrlResponseHistoryDelegate, this.onSetUrlResponseHistoryCompletedDelegate, userState);
        }
        
        public void SetRDAgents(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents) {
            base.Channel.SetRDAgents(username, password, computerIdentifier, agents);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetRDAgents(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRDAgents(username, password, computerIdentifier, agents, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetRDAgents(System.IAsyncResult result) {
            base.Channel.EndSetRDAgents(result);
        }

        private System.IAsyncResult OnBeginSetRDAgents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.RDAgents agents = ((RalleZa.Types.RDAgents)(inValues[3]));
            return this.BeginSetRDAgents(username, password, computerIdentifier, agents, callback, asyncState);
        }

        private object[] OnEndSetRDAgents(System.IAsyncResult result) {
            this.EndSetRDAgents(result);
            return null;
        }

        private void OnSetRDAgentsCompleted(object state) {
            if ((this.SetRDAgentsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRDAgentsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetRDAgentsAsync(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents) {
            this.SetRDAgentsAsync(username, password, computerIdentifier, agents, null);
        }

        public void SetRDAgentsAsync(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents, object userState) {
            if ((this.onBeginSetRDAgentsDelegate == null)) {
                this.onBeginSetRDAgentsDelegate = new BeginOperationDelegate(this.OnBeginSetRDAgents);
            }
            if ((this.onEndSetRDAgentsDelegate == null)) {
                this.onEndSetRDAgentsDelegate = new EndOperationDelegate(this.OnEndSetRDAgents);
            }
            if ((this.onSetRDAgentsCompletedDelegate == null)) {
                this.onSetRDAgentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRDAgentsCompleted);
            }
            base.InvokeAsync(this.onBeginSetRDAgentsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        agents}, this.onEndSetRDAgentsDelegate, this.onSetRDAgentsCompletedDelegate, userState);
        }
        
        public void SetRDScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores) {
            base.Channel.SetRDScores(username, password, computerIdentifier, scores);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetRDScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRDScores(username, password, computerIdentifier, scores, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetRDScores(System.IAsyncResult result) {
            base.Channel.EndSetRDScores(result);
        }

        private System.IAsyncResult OnBeginSetRDScores(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.RD.RDScore[] scores = ((RalleZa.Types.RD.RDScore[])(inValues[3]));
            return this.BeginSetRDScores(username, password, computerIdentifier, scores, callback, asyncState);
        }

        private object[] OnEndSetRDScores(System.IAsyncResult result) {
            this.EndSetRDScores(result);
            return null;
        }
    }
}
