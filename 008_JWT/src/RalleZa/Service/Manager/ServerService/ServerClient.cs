namespace RalleZa.Service.Manager.ServerService {
    
    
    /// <summary>
    /// The manager's client of the server's plain service: the operations of IServer it calls. Its
    /// address is set before each use; the placeholder below is replaced by the caller.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<IServer> {
        
        public ServerClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://127.0.0.1/")) {
        }
        
        public RalleZa.Types.SyncResponse Sync(RalleZa.Types.SyncRequest request) {
            return base.Channel.Sync(request);
        }
        
        public void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.ReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }
        
        public void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId) {
            base.Channel.ChangeAgentGroupId(username, password, systemIdentifier, newAgentGroupId);
        }
        
        public RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult CreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload) {
            return base.Channel.CreateInternalRequest(operationType, userName, payload);
        }
        
        public RalleZa.Types.Authorization.AgentRegistrationModel GetAgentInternalRequestStatus(string uniqueId) {
            return base.Channel.GetAgentInternalRequestStatus(uniqueId);
        }
        
        public RalleZa.Types.ServerModuleInfo GetServerModuleInfo(int serverModuleType) {
            return base.Channel.GetServerModuleInfo(serverModuleType);
        }
        
        public bool IsValidAccount(string username, string password) {
            return base.Channel.IsValidAccount(username, password);
        }
        
        public string ValidateAccountWithErrorMessage(string username, string password) {
            return base.Channel.ValidateAccountWithErrorMessage(username, password);
        }
        
        public bool UnregisterSystem(string username, string password, string systemIdentifier) {
            return base.Channel.UnregisterSystem(username, password, systemIdentifier);
        }
        
        public RalleZa.Types.MobileDevice[] GetRegisteredMobileDevices(string username, string password) {
            return base.Channel.GetRegisteredMobileDevices(username, password);
        }
        
        public bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block) {
            return base.Channel.BlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block);
        }
        
        public bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.DeleteMobileDevice(username, password, mobileDeviceIdentifier);
        }
        
        public RalleZa.Types.MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.GetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier);
        }
        
        public bool SetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy) {
            return base.Channel.SetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy);
        }
        
        public RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password) {
            return base.Channel.GetRegisteredComputers(username, password);
        }
        
        public RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier) {
            return base.Channel.GetOrganizationalTree(username, password, systemIdentifier);
        }
        
        public RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId) {
            return base.Channel.GetAgentGroup(username, password, systemIdentifier, agetGroupId);
        }
        
        public string RequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice) {
            return base.Channel.RequestTwoStepAuthentication(username, password, computerOrDeviceIdentifier, requestingApplication, requestedFeature, requestingComputerOrDevice);
        }
        
        public bool ValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode) {
            return base.Channel.ValidateTwoStepAuthentication(username, password, computerOrDeviceIdentifier, authenticationToken, authenticationCode);
        }
        
        public RalleZa.Types.MFA.MFARequest RequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters) {
            return base.Channel.RequestTwoStepAuthentication2(username, password, parameters);
        }
        
        public RalleZa.Types.MFA.MFAAuthorization ProcessTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters parameters) {
            return base.Channel.ProcessTwoStepAuthorization(username, password, parameters);
        }
        
        public RalleZa.Types.MFA.MFAAuthorization CheckTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAAuthorizationCheckParameters parameters) {
            return base.Channel.CheckTwoStepAuthorization(username, password, parameters);
        }
        
    }
}
