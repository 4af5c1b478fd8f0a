#pragma warning disable 1591

namespace RalleZa.Service.RemoteDesktop {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="RemoteDesktopSoap", Namespace="http://rdservice.example/RemoteDesktop")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDResponse))]
    public class RemoteDesktop : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SubscribeClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubscribeClientWithTokenOperationCompleted;

        private System.Threading.SendOrPostCallback ConfirmAgentStartedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmAgentStartedWithTokenOperationCompleted;

        private System.Threading.SendOrPostCallback StartAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartAgentWithTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentStatusWithTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAgentStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAgentStatusWithTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartSessionWithTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSessionWithTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckForMacOSRemoteDesktopUpdateOperationCompleted;
        private System.Threading.SendOrPostCallback ReportUnexpectedEventOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        
        public RemoteDesktop() {
            this.Url = StringLookup.dwy(-629771390);
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event SubscribeClientCompletedEventHandler SubscribeClientCompleted;
        
        public event SubscribeClientWithTokenCompletedEventHandler SubscribeClientWithTokenCompleted;

        public event ConfirmAgentStartedCompletedEventHandler ConfirmAgentStartedCompleted;
        
        public event ConfirmAgentStartedWithTokenCompletedEventHandler ConfirmAgentStartedWithTokenCompleted;

        public event StartAgentCompletedEventHandler StartAgentCompleted;
        
        public event StartAgentWithTokenCompletedEventHandler StartAgentWithTokenCompleted;
        
        public event GetAgentStatusCompletedEventHandler GetAgentStatusCompleted;
        
        public event GetAgentStatusWithTokenCompletedEventHandler GetAgentStatusWithTokenCompleted;
        
        public event SetAgentStatusCompletedEventHandler SetAgentStatusCompleted;
        
        public event SetAgentStatusWithTokenCompletedEventHandler SetAgentStatusWithTokenCompleted;
        
        public event StartSessionCompletedEventHandler StartSessionCompleted;
        
        public event StartSessionWithTokenCompletedEventHandler StartSessionWithTokenCompleted;
        
        public event GetSessionCompletedEventHandler GetSessionCompleted;
        
        public event GetSessionWithTokenCompletedEventHandler GetSessionWithTokenCompleted;
        
        public event CheckForMacOSRemoteDesktopUpdateCompletedEventHandler CheckForMacOSRemoteDesktopUpdateCompleted;
        public event ReportUnexpectedEventCompletedEventHandler ReportUnexpectedEventCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/SubscribeClient", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSubscriptionResult SubscribeClient(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDSubscriptionRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629771312), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDSubscriptionResult)(results[0]));
        }
        
        public void SubscribeClientAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDSubscriptionRequest request) {
            this.SubscribeClientAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void SubscribeClientAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDSubscriptionRequest request, object userState) {
            if ((this.SubscribeClientOperationCompleted == null)) {
                this.SubscribeClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeClientOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629771312), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.SubscribeClientOperationCompleted, userState);
        }
        
        private void OnSubscribeClientOperationCompleted(object arg) {
            if ((this.SubscribeClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeClientCompleted(this, new SubscribeClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/SubscribeClientWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSubscriptionResult SubscribeClientWithToken(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDSubscriptionRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629771318), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDSubscriptionResult)(results[0]));
        }
        
        public void SubscribeClientWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDSubscriptionRequest request) {
            this.SubscribeClientWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void SubscribeClientWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDSubscriptionRequest request, object userState) {
            if ((this.SubscribeClientWithTokenOperationCompleted == null)) {
                this.SubscribeClientWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubscribeClientWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629771318), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.SubscribeClientWithTokenOperationCompleted, userState);
        }
        
        private void OnSubscribeClientWithTokenOperationCompleted(object arg) {
            if ((this.SubscribeClientWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubscribeClientWithTokenCompleted(this, new SubscribeClientWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/ConfirmAgentStarted", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDConfirmStartupResult ConfirmAgentStarted(string username, string password, string computerIdentifier, string applicationIdentifier, RDConfirmStartupRequest confirmRequest) {
            object[] results = this.Invoke(StringLookup.dwy(-629771285), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        confirmRequest});
            return ((RDConfirmStartupResult)(results[0]));
        }
        
        public void ConfirmAgentStartedAsync(string username, string password, string computerIdentifier, string applicationIdentifier, RDConfirmStartupRequest confirmRequest) {
            this.ConfirmAgentStartedAsync(username, password, computerIdentifier, applicationIdentifier, confirmRequest, null);
        }
        
        public void ConfirmAgentStartedAsync(string username, string password, string computerIdentifier, string applicationIdentifier, RDConfirmStartupRequest confirmRequest, object userState) {
            if ((this.ConfirmAgentStartedOperationCompleted == null)) {
                this.ConfirmAgentStartedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmAgentStartedOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629771285), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        confirmRequest}, this.ConfirmAgentStartedOperationCompleted, userState);
        }
        
        private void OnConfirmAgentStartedOperationCompleted(object arg) {
            if ((this.ConfirmAgentStartedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmAgentStartedCompleted(this, new ConfirmAgentStartedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/ConfirmAgentStartedWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDConfirmStartupResult ConfirmAgentStartedWithToken(string jwt, string computerIdentifier, string applicationIdentifier, RDConfirmStartupRequest confirmRequest) {
            object[] results = this.Invoke(StringLookup.dwy(-629772287), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        confirmRequest});
            return ((RDConfirmStartupResult)(results[0]));
        }
        
        public void ConfirmAgentStartedWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, RDConfirmStartupRequest confirmRequest) {
            this.ConfirmAgentStartedWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, confirmRequest, null);
        }
        
        public void ConfirmAgentStartedWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, RDConfirmStartupRequest confirmRequest, object userState) {
            if ((this.ConfirmAgentStartedWithTokenOperationCompleted == null)) {
                this.ConfirmAgentStartedWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmAgentStartedWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772287), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        confirmRequest}, this.ConfirmAgentStartedWithTokenOperationCompleted, userState);
        }
        
        private void OnConfirmAgentStartedWithTokenOperationCompleted(object arg) {
            if ((this.ConfirmAgentStartedWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmAgentStartedWithTokenCompleted(this, new ConfirmAgentStartedWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/StartAgent", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDStartAgentResponse StartAgent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDStartAgentRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772242), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDStartAgentResponse)(results[0]));
        }
        
        public void StartAgentAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDStartAgentRequest request) {
            this.StartAgentAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void StartAgentAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDStartAgentRequest request, object userState) {
            if ((this.StartAgentOperationCompleted == null)) {
                this.StartAgentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartAgentOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772242), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.StartAgentOperationCompleted, userState);
        }
        
        private void OnStartAgentOperationCompleted(object arg) {
            if ((this.StartAgentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartAgentCompleted(this, new StartAgentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/StartAgentWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDStartAgentResponse StartAgentWithToken(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDStartAgentRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772195), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDStartAgentResponse)(results[0]));
        }
        
        public void StartAgentWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDStartAgentRequest request) {
            this.StartAgentWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void StartAgentWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDStartAgentRequest request, object userState) {
            if ((this.StartAgentWithTokenOperationCompleted == null)) {
                this.StartAgentWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartAgentWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772195), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.StartAgentWithTokenOperationCompleted, userState);
        }
        
        private void OnStartAgentWithTokenOperationCompleted(object arg) {
            if ((this.StartAgentWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartAgentWithTokenCompleted(this, new StartAgentWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/GetAgentStatus", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDGetAgentStatusResponse GetAgentStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDGetAgentStatusRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772173), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDGetAgentStatusResponse)(results[0]));
        }
        
        public void GetAgentStatusAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDGetAgentStatusRequest request) {
            this.GetAgentStatusAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void GetAgentStatusAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDGetAgentStatusRequest request, object userState) {
            if ((this.GetAgentStatusOperationCompleted == null)) {
                this.GetAgentStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgentStatusOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772173), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.GetAgentStatusOperationCompleted, userState);
        }
        
        private void OnGetAgentStatusOperationCompleted(object arg) {
            if ((this.GetAgentStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgentStatusCompleted(this, new GetAgentStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/GetAgentStatusWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDGetAgentStatusResponse GetAgentStatusWithToken(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDGetAgentStatusRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772178), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDGetAgentStatusResponse)(results[0]));
        }
        
        public void GetAgentStatusWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDGetAgentStatusRequest request) {
            this.GetAgentStatusWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void GetAgentStatusWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RDGetAgentStatusRequest request, object userState) {
            if ((this.GetAgentStatusWithTokenOperationCompleted == null)) {
                this.GetAgentStatusWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgentStatusWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772178), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.GetAgentStatusWithTokenOperationCompleted, userState);
        }
        
        private void OnGetAgentStatusWithTokenOperationCompleted(object arg) {
            if ((this.GetAgentStatusWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgentStatusWithTokenCompleted(this, new GetAgentStatusWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/SetAgentStatus", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSetAgentStatusResponse SetAgentStatus(string username, string password, string computerIdentifier, string applicationIdentifier, RDSetAgentStatusRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772160), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        request});
            return ((RDSetAgentStatusResponse)(results[0]));
        }
        
        public void SetAgentStatusAsync(string username, string password, string computerIdentifier, string applicationIdentifier, RDSetAgentStatusRequest request) {
            this.SetAgentStatusAsync(username, password, computerIdentifier, applicationIdentifier, request, null);
        }
        
        public void SetAgentStatusAsync(string username, string password, string computerIdentifier, string applicationIdentifier, RDSetAgentStatusRequest request, object userState) {
            if ((this.SetAgentStatusOperationCompleted == null)) {
                this.SetAgentStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAgentStatusOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772160), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        request}, this.SetAgentStatusOperationCompleted, userState);
        }
        
        private void OnSetAgentStatusOperationCompleted(object arg) {
            if ((this.SetAgentStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAgentStatusCompleted(this, new SetAgentStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/SetAgentStatusWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSetAgentStatusResponse SetAgentStatusWithToken(string jwt, string computerIdentifier, string applicationIdentifier, RDSetAgentStatusRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772101), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        request});
            return ((RDSetAgentStatusResponse)(results[0]));
        }
        
        public void SetAgentStatusWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, RDSetAgentStatusRequest request) {
            this.SetAgentStatusWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, request, null);
        }
        
        public void SetAgentStatusWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, RDSetAgentStatusRequest request, object userState) {
            if ((this.SetAgentStatusWithTokenOperationCompleted == null)) {
                this.SetAgentStatusWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAgentStatusWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772101), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        request}, this.SetAgentStatusWithTokenOperationCompleted, userState);
        }
        
        private void OnSetAgentStatusWithTokenOperationCompleted(object arg) {
            if ((this.SetAgentStatusWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAgentStatusWithTokenCompleted(this, new SetAgentStatusWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/StartSession", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSession StartSession(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, StartSessionRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772067), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDSession)(results[0]));
        }
        
        public void StartSessionAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, StartSessionRequest request) {
            this.StartSessionAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void StartSessionAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, StartSessionRequest request, object userState) {
            if ((this.StartSessionOperationCompleted == null)) {
                this.StartSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartSessionOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772067), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.StartSessionOperationCompleted, userState);
        }
        
        private void OnStartSessionOperationCompleted(object arg) {
            if ((this.StartSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartSessionCompleted(this, new StartSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/StartSessionWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSession StartSessionWithToken(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, StartSessionRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772086), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDSession)(results[0]));
        }
        
        public void StartSessionWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, StartSessionRequest request) {
            this.StartSessionWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void StartSessionWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, StartSessionRequest request, object userState) {
            if ((this.StartSessionWithTokenOperationCompleted == null)) {
                this.StartSessionWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartSessionWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772086), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.StartSessionWithTokenOperationCompleted, userState);
        }
        
        private void OnStartSessionWithTokenOperationCompleted(object arg) {
            if ((this.StartSessionWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartSessionWithTokenCompleted(this, new StartSessionWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/GetSession", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSession GetSession(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, SessionRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772050), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDSession)(results[0]));
        }
        
        public void GetSessionAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, SessionRequest request) {
            this.GetSessionAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void GetSessionAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, SessionRequest request, object userState) {
            if ((this.GetSessionOperationCompleted == null)) {
                this.GetSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSessionOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772050), new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.GetSessionOperationCompleted, userState);
        }
        
        private void OnGetSessionOperationCompleted(object arg) {
            if ((this.GetSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSessionCompleted(this, new GetSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/GetSessionWithToken", RequestNamespace="http://rdservice.example/RemoteDesktop", ResponseNamespace="http://rdservice.example/RemoteDesktop", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RDSession GetSessionWithToken(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, SessionRequest request) {
            object[] results = this.Invoke(StringLookup.dwy(-629772003), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request});
            return ((RDSession)(results[0]));
        }
        
        public void GetSessionWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, SessionRequest request) {
            this.GetSessionWithTokenAsync(jwt, computerIdentifier, applicationIdentifier, deviceIdentifier, request, null);
        }
        
        public void GetSessionWithTokenAsync(string jwt, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, SessionRequest request, object userState) {
            if ((this.GetSessionWithTokenOperationCompleted == null)) {
                this.GetSessionWithTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSessionWithTokenOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629772003), new object[] {
                        jwt,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        request}, this.GetSessionWithTokenOperationCompleted, userState);
        }
        
        private void OnGetSessionWithTokenOperationCompleted(object arg) {
            if ((this.GetSessionWithTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSessionWithTokenCompleted(this, new GetSessionWithTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/CheckForMacOSRemoteDesktopUpdate", RequestNamespace = "http://rdservice.example/RemoteDesktop", ResponseNamespace = "http://rdservice.example/RemoteDesktop", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceUpdateInfo CheckForMacOSRemoteDesktopUpdate(GetMacOSUpdateInfoRequest request)
        {
            object[] results = this.Invoke(StringLookup.dwy(-629771981), new object[] {
                        request});
            return ((ServiceUpdateInfo)(results[0]));
        }
        
        public void CheckForMacOSRemoteDesktopUpdateAsync(GetMacOSUpdateInfoRequest request)
        {
            this.CheckForMacOSRemoteDesktopUpdateAsync(request, null);
        }
        
        public void CheckForMacOSRemoteDesktopUpdateAsync(GetMacOSUpdateInfoRequest request, object userState)
        {
            if ((this.CheckForMacOSRemoteDesktopUpdateOperationCompleted == null))
            {
                this.CheckForMacOSRemoteDesktopUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckForMacOSRemoteDesktopUpdateOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629771981), new object[] {
                        request}, this.CheckForMacOSRemoteDesktopUpdateOperationCompleted, userState);
        }
        
        private void OnCheckForMacOSRemoteDesktopUpdateOperationCompleted(object arg)
        {
            if ((this.CheckForMacOSRemoteDesktopUpdateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckForMacOSRemoteDesktopUpdateCompleted(this, new CheckForMacOSRemoteDesktopUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rdservice.example/RemoteDesktop/ReportUnexpectedEvent", RequestNamespace = "http://rdservice.example/RemoteDesktop", ResponseNamespace = "http://rdservice.example/RemoteDesktop", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReportUnexpectedEvent(string username, string password, string applicationIdentifier, string deviceIdentifier, Event unexpectedEvent)
        {
            object[] results = this.Invoke(StringLookup.dwy(-629684576), new object[] {
                        username,
                        password,
                        applicationIdentifier,
                        deviceIdentifier,
                        unexpectedEvent});
            return ((bool)(results[0]));
        }
        
        public void ReportUnexpectedEventAsync(string username, string password, string applicationIdentifier, string deviceIdentifier, Event unexpectedEvent)
        {
            this.ReportUnexpectedEventAsync(username, password, applicationIdentifier, deviceIdentifier, unexpectedEvent, null);
        }
        
        public void ReportUnexpectedEventAsync(string username, string password, string applicationIdentifier, string deviceIdentifier, Event unexpectedEvent, object userState)
        {
            if ((this.ReportUnexpectedEventOperationCompleted == null))
            {
                this.ReportUnexpectedEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportUnexpectedEventOperationCompleted);
            }
            this.InvokeAsync(StringLookup.dwy(-629684576), new object[] {
                        username,
                        password,
                        applicationIdentifier,
                        deviceIdentifier,
                        unexpectedEvent}, this.ReportUnexpectedEventOperationCompleted, userState);
        }
        
        private void OnReportUnexpectedEventOperationCompleted(object arg)
        {
            if ((this.ReportUnexpectedEventCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportUnexpectedEventCompleted(this, new ReportUnexpectedEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, StringLookup.dwy(-629771940), System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
