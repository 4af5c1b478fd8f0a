namespace RalleZa.Service.Manager.SecureServerService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SecureServerClient : System.ServiceModel.ClientBase<ISecureServer>, ISecureServer {
        
        public SecureServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int GetCentralManagementVersion(string username, string password, string systemIdentifier) {
            return base.Channel.GetCentralManagementVersion(username, password, systemIdentifier);
        }
        
        public bool UnregisterSystem(string username, string password, string systemIdentifier) {
            return base.Channel.UnregisterSystem(username, password, systemIdentifier);
        }
        
        public void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId) {
            base.Channel.ChangeAgentGroupId(username, password, systemIdentifier, newAgentGroupId);
        }
        
        public RalleZa.Types.ReportCollectionSettings GetReportCollectionSettings(string username, string password) {
            return base.Channel.GetReportCollectionSettings(username, password);
        }
        
        public RalleZa.Types.AuthenticateResponse Authenticate(RalleZa.Types.AuthenticateRequest request) {
            return base.Channel.Authenticate(request);
        }
        
        public RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier) {
            return base.Channel.GetOrganizationalTree(username, password, systemIdentifier);
        }
        
        public RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId) {
            return base.Channel.GetAgentGroup(username, password, systemIdentifier, agetGroupId);
        }
        
        public bool IsValidAccount(string username, string password) {
            return base.Channel.IsValidAccount(username, password);
        }
        
        public string ValidateAccountWithErrorMessage(string username, string password) {
            return base.Channel.ValidateAccountWithErrorMessage(username, password);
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
        
        public RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password) {
            return base.Channel.GetAssociatedAccounts(username, password);
        }
        
        public RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password) {
            return base.Channel.GetIPRestrictions(username, password);
        }
        
        public void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.ReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }
        
    }
}
