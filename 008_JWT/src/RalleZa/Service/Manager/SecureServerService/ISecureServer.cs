namespace RalleZa.Service.Manager.SecureServerService {
    
    
    /// <summary>
    /// The operations of the server's secure service that the manager calls (the agent's full
    /// contract is 004's RalleZa.Service.SecureServerService.ISecureServer).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SecureServerService.ISecureServer")]
    public interface ISecureServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetCentralManagementVersion", ReplyAction="http://tempuri.org/ISecureServer/GetCentralManagementVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        int GetCentralManagementVersion(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/UnregisterSystem", ReplyAction="http://tempuri.org/ISecureServer/UnregisterSystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool UnregisterSystem(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ChangeAgentGroupId", ReplyAction="http://tempuri.org/ISecureServer/ChangeAgentGroupIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetReportCollectionSettings", ReplyAction="http://tempuri.org/ISecureServer/GetReportCollectionSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ReportCollectionSettings GetReportCollectionSettings(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/Authenticate", ReplyAction="http://tempuri.org/ISecureServer/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AuthenticateResponse Authenticate(RalleZa.Types.AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetOrganizationalTree", ReplyAction="http://tempuri.org/ISecureServer/GetOrganizationalTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAgentGroup", ReplyAction="http://tempuri.org/ISecureServer/GetAgentGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/IsValidAccount", ReplyAction="http://tempuri.org/ISecureServer/IsValidAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool IsValidAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ValidateAccountWithErrorMessage", ReplyAction="http://tempuri.org/ISecureServer/ValidateAccountWithErrorMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string ValidateAccountWithErrorMessage(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetRegisteredMobileDevices", ReplyAction="http://tempuri.org/ISecureServer/GetRegisteredMobileDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.MobileDevice[] GetRegisteredMobileDevices(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/BlockUnblockMobileDevice", ReplyAction="http://tempuri.org/ISecureServer/BlockUnblockMobileDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/DeleteMobileDevice", ReplyAction="http://tempuri.org/ISecureServer/DeleteMobileDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/ISecureServer/GetMobileDeviceAccessPolicyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/ISecureServer/SetMobileDeviceAccessPolicyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetRegisteredComputers", ReplyAction="http://tempuri.org/ISecureServer/GetRegisteredComputersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAssociatedAccounts", ReplyAction="http://tempuri.org/ISecureServer/GetAssociatedAccountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetIPRestrictions", ReplyAction="http://tempuri.org/ISecureServer/GetIPRestrictionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReloadPCConfigurationXml", ReplyAction="http://tempuri.org/ISecureServer/ReloadPCConfigurationXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
    }
}
