namespace RalleZa.Service.ServerService {
    using System;

    public partial class ServerClient : System.ServiceModel.ClientBase<IServer>, IServer {
        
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
            this.InvokeAsync(this.onBeginSetXenServerVMSnapshotsDelegate, new object[] {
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
        
        private void OnSetRDScoresCompleted(object state) {
            if ((this.SetRDScoresCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetRDScoresCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetRDScoresAsync(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores) {
            this.SetRDScoresAsync(username, password, computerIdentifier, scores, null);
        }
        
        public void SetRDScoresAsync(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, object userState) {
            if ((this.onBeginSetRDScoresDelegate == null)) {
                this.onBeginSetRDScoresDelegate = new BeginOperationDelegate(this.OnBeginSetRDScores);
            }
            if ((this.onEndSetRDScoresDelegate == null)) {
                this.onEndSetRDScoresDelegate = new EndOperationDelegate(this.OnEndSetRDScores);
            }
            if ((this.onSetRDScoresCompletedDelegate == null)) {
                this.onSetRDScoresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRDScoresCompleted);
            }
            base.InvokeAsync(this.onBeginSetRDScoresDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        scores}, this.onEndSetRDScoresDelegate, this.onSetRDScoresCompletedDelegate, userState);
        }
        
        public void SetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions) {
            base.Channel.SetAmazonRegions(username, password, computerIdentifier, regions);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAmazonRegions(username, password, computerIdentifier, regions, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonRegions(System.IAsyncResult result) {
            base.Channel.EndSetAmazonRegions(result);
        }
        
        private System.IAsyncResult OnBeginSetAmazonRegions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonRegions regions = ((RalleZa.Types.AmazonRegions)(inValues[3]));
            return this.BeginSetAmazonRegions(username, password, computerIdentifier, regions, callback, asyncState);
        }
        
        private object[] OnEndSetAmazonRegions(System.IAsyncResult result) {
            this.EndSetAmazonRegions(result);
            return null;
        }
        
        private void OnSetAmazonRegionsCompleted(object state) {
            if ((this.SetAmazonRegionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonRegionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAmazonRegionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions) {
            this.SetAmazonRegionsAsync(username, password, computerIdentifier, regions, null);
        }
        
        public void SetAmazonRegionsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions, object userState) {
            if ((this.onBeginSetAmazonRegionsDelegate == null)) {
                this.onBeginSetAmazonRegionsDelegate = new BeginOperationDelegate(this.OnBeginSetAmazonRegions);
            }
            if ((this.onEndSetAmazonRegionsDelegate == null)) {
                this.onEndSetAmazonRegionsDelegate = new EndOperationDelegate(this.OnEndSetAmazonRegions);
            }
            if ((this.onSetAmazonRegionsCompletedDelegate == null)) {
                this.onSetAmazonRegionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonRegionsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAmazonRegionsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        regions}, this.onEndSetAmazonRegionsDelegate, this.onSetAmazonRegionsCompletedDelegate, userState);
        }
        
        public void SetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview) {
            base.Channel.SetAmazonOverview(username, password, computerIdentifier, overview);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAmazonOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonOverview(System.IAsyncResult result) {
            base.Channel.EndSetAmazonOverview(result);
        }
        
        private System.IAsyncResult OnBeginSetAmazonOverview(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonOverview overview = ((RalleZa.Types.AmazonOverview)(inValues[3]));
            return this.BeginSetAmazonOverview(username, password, computerIdentifier, overview, callback, asyncState);
        }
        
        private object[] OnEndSetAmazonOverview(System.IAsyncResult result) {
            this.EndSetAmazonOverview(result);
            return null;
        }
        
        private void OnSetAmazonOverviewCompleted(object state) {
            if ((this.SetAmazonOverviewCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonOverviewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAmazonOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview) {
            this.SetAmazonOverviewAsync(username, password, computerIdentifier, overview, null);
        }
        
        public void SetAmazonOverviewAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview, object userState) {
            if ((this.onBeginSetAmazonOverviewDelegate == null)) {
                this.onBeginSetAmazonOverviewDelegate = new BeginOperationDelegate(this.OnBeginSetAmazonOverview);
            }
            if ((this.onEndSetAmazonOverviewDelegate == null)) {
                this.onEndSetAmazonOverviewDelegate = new EndOperationDelegate(this.OnEndSetAmazonOverview);
            }
            if ((this.onSetAmazonOverviewCompletedDelegate == null)) {
                this.onSetAmazonOverviewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonOverviewCompleted);
            }
            base.InvokeAsync(this.onBeginSetAmazonOverviewDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        overview}, this.onEndSetAmazonOverviewDelegate, this.onSetAmazonOverviewCompletedDelegate, userState);
        }
        
        public void SetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances) {
            base.Channel.SetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonVirtualMachinesInstances(System.IAsyncResult result) {
            base.Channel.EndSetAmazonVirtualMachinesInstances(result);
        }
        
        private System.IAsyncResult OnBeginSetAmazonVirtualMachinesInstances(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances = ((RalleZa.Types.AmazonVirtualMachineInstances)(inValues[3]));
            return this.BeginSetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances, callback, asyncState);
        }
        
        private object[] OnEndSetAmazonVirtualMachinesInstances(System.IAsyncResult result) {
            this.EndSetAmazonVirtualMachinesInstances(result);
            return null;
        }
        
        private void OnSetAmazonVirtualMachinesInstancesCompleted(object state) {
            if ((this.SetAmazonVirtualMachinesInstancesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonVirtualMachinesInstancesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAmazonVirtualMachinesInstancesAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances) {
            this.SetAmazonVirtualMachinesInstancesAsync(username, password, computerIdentifier, virtualMachineInstances, null);
        }
        
        public void SetAmazonVirtualMachinesInstancesAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances, object userState) {
            if ((this.onBeginSetAmazonVirtualMachinesInstancesDelegate == null)) {
                this.onBeginSetAmazonVirtualMachinesInstancesDelegate = new BeginOperationDelegate(this.OnBeginSetAmazonVirtualMachinesInstances);
            }
            if ((this.onEndSetAmazonVirtualMachinesInstancesDelegate == null)) {
                this.onEndSetAmazonVirtualMachinesInstancesDelegate = new EndOperationDelegate(this.OnEndSetAmazonVirtualMachinesInstances);
            }
            if ((this.onSetAmazonVirtualMachinesInstancesCompletedDelegate == null)) {
                this.onSetAmazonVirtualMachinesInstancesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonVirtualMachinesInstancesCompleted);
            }
            base.InvokeAsync(this.onBeginSetAmazonVirtualMachinesInstancesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        virtualMachineInstances}, this.onEndSetAmazonVirtualMachinesInstancesDelegate, this.onSetAmazonVirtualMachinesInstancesCompletedDelegate, userState);
        }
        
        public void SetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details) {
            base.Channel.SetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonVirtualMachineInstanceDetails(System.IAsyncResult result) {
            base.Channel.EndSetAmazonVirtualMachineInstanceDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetAmazonVirtualMachineInstanceDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonVirtualMachineInstanceDetails details = ((RalleZa.Types.AmazonVirtualMachineInstanceDetails)(inValues[3]));
            return this.BeginSetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetAmazonVirtualMachineInstanceDetails(System.IAsyncResult result) {
            this.EndSetAmazonVirtualMachineInstanceDetails(result);
            return null;
        }
        
        private void OnSetAmazonVirtualMachineInstanceDetailsCompleted(object state) {
            if ((this.SetAmazonVirtualMachineInstanceDetailsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonVirtualMachineInstanceDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAmazonVirtualMachineInstanceDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details) {
            this.SetAmazonVirtualMachineInstanceDetailsAsync(username, password, computerIdentifier, details, null);
        }
        
        public void SetAmazonVirtualMachineInstanceDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details, object userState) {
            if ((this.onBeginSetAmazonVirtualMachineInstanceDetailsDelegate == null)) {
                this.onBeginSetAmazonVirtualMachineInstanceDetailsDelegate = new BeginOperationDelegate(this.OnBeginSetAmazonVirtualMachineInstanceDetails);
            }
            if ((this.onEndSetAmazonVirtualMachineInstanceDetailsDelegate == null)) {
                this.onEndSetAmazonVirtualMachineInstanceDetailsDelegate = new EndOperationDelegate(this.OnEndSetAmazonVirtualMachineInstanceDetails);
            }
            if ((this.onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate == null)) {
                this.onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonVirtualMachineInstanceDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAmazonVirtualMachineInstanceDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        details}, this.onEndSetAmazonVirtualMachineInstanceDetailsDelegate, this.onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate, userState);
        }
        
        public void SetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms) {
            base.Channel.SetAmazonAlarms(username, password, computerIdentifier, alarms);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAmazonAlarms(username, password, computerIdentifier, alarms, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetAmazonAlarms(System.IAsyncResult result) {
            base.Channel.EndSetAmazonAlarms(result);
        }
        
        private System.IAsyncResult OnBeginSetAmazonAlarms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.AmazonAlarms alarms = ((RalleZa.Types.AmazonAlarms)(inValues[3]));
            return this.BeginSetAmazonAlarms(username, password, computerIdentifier, alarms, callback, asyncState);
        }
        
        private object[] OnEndSetAmazonAlarms(System.IAsyncResult result) {
            this.EndSetAmazonAlarms(result);
            return null;
        }
        
        private void OnSetAmazonAlarmsCompleted(object state) {
            if ((this.SetAmazonAlarmsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetAmazonAlarmsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAmazonAlarmsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms) {
            this.SetAmazonAlarmsAsync(username, password, computerIdentifier, alarms, null);
        }
        
        public void SetAmazonAlarmsAsync(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms, object userState) {
            if ((this.onBeginSetAmazonAlarmsDelegate == null)) {
                this.onBeginSetAmazonAlarmsDelegate = new BeginOperationDelegate(this.OnBeginSetAmazonAlarms);
            }
            if ((this.onEndSetAmazonAlarmsDelegate == null)) {
                this.onEndSetAmazonAlarmsDelegate = new EndOperationDelegate(this.OnEndSetAmazonAlarms);
            }
            if ((this.onSetAmazonAlarmsCompletedDelegate == null)) {
                this.onSetAmazonAlarmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAmazonAlarmsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAmazonAlarmsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        alarms}, this.onEndSetAmazonAlarmsDelegate, this.onSetAmazonAlarmsCompletedDelegate, userState);
        }
        
        public void SetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails) {
            base.Channel.SetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails);
        }
    }
}
