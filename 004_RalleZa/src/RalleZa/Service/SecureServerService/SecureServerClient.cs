using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using RalleZa.Service.ServerService;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Discovery;
using RalleZa.Types.GroupPolicies;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia.Edr;
using RalleZa.Types.InternalRequests;
using RalleZa.Types.MFA;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.PerformanceCounters;
using RalleZa.Types.RD;
using RalleZa.Types.RD.Event;
using RalleZa.Types.SystemFields;

namespace RalleZa.Service.SecureServerService
{
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SecureServerClient : System.ServiceModel.ClientBase<ISecureServer>, ISecureServer {
        
        public SecureServerClient() {
        }
        
        public SecureServerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecureServerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecureServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecureServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId) {
            return base.Channel.GetAgentGroup(username, password, systemIdentifier, agetGroupId);
        }
        
        public int GetCentralManagementVersion(string username, string password, string systemIdentifier) {
            return base.Channel.GetCentralManagementVersion(username, password, systemIdentifier);
        }
        
        public bool UnregisterSystem(string username, string password, string systemIdentifier) {
            return base.Channel.UnregisterSystem(username, password, systemIdentifier);
        }
        
        public string GetServerSupportedFeatures(string username, string password, string systemIdentifier) {
            return base.Channel.GetServerSupportedFeatures(username, password, systemIdentifier);
        }
        
        public void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId) {
            base.Channel.ChangeAgentGroupId(username, password, systemIdentifier, newAgentGroupId);
        }
        
        public void SetTrackableCommandOutcome(string username, string password, string systemIdentifier, TrackableCommandOutcome outcome) {
            base.Channel.SetTrackableCommandOutcome(username, password, systemIdentifier, outcome);
        }
        
        public GetDevicesByProbeVm GetEnrolledNetworkDevices(string username, string password, string systemIdentifier) {
            return base.Channel.GetEnrolledNetworkDevices(username, password, systemIdentifier);
        }
        
        public GetNetworksByProbeVm GetNetworksByProbe(string username, string password, string systemIdentifier) {
            return base.Channel.GetNetworksByProbe(username, password, systemIdentifier);
        }
        
        public void SetNetworkDeviceDetails(string username, string password, string deviceIdentifier, NetworkDeviceDetails details) {
            base.Channel.SetNetworkDeviceDetails(username, password, deviceIdentifier, details);
        }
        
        public void SetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, NetworkMonitoringProbeStatus status) {
            base.Channel.SetNetworkMonitoringProbeStatus(username, password, systemIdentifier, status);
        }
        
        public void SetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, NetworkMonitoringProbeStatusDetails details) {
            base.Channel.SetNetworkMonitoringProbeStatusDetails(username, password, systemIdentifier, details);
        }
        
        public void SetTerminalStatus(string username, string password, string systemIdentifier, Types.Terminal.TerminalStatus status) {
            base.Channel.SetTerminalStatus(username, password, systemIdentifier, status);
        }
        
        public bool ReportUnexpectedEvent(string username, string password, string systemIdentifier, Types.Unexpected.Event unexpectedEvent) {
            return base.Channel.ReportUnexpectedEvent(username, password, systemIdentifier, unexpectedEvent);
        }
        
        public string BitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest) {
            return base.Channel.BitdefenderGetDownloadLink(username, password, systemIdentifier, packageRequest);
        }
        
        public void SetSystemFields(string username, string password, string systemIdentifier, SystemFieldsResponse fields) {
            base.Channel.SetSystemFields(username, password, systemIdentifier, fields);
        }
        
        public void ReportRemoteControlEvent(string username, string password, string systemIdentifier, ReportEventRequest request) {
            base.Channel.ReportRemoteControlEvent(username, password, systemIdentifier, request);
        }
        
        public CreateInternalRequestResponseResult CreateInternalRequest(InternalRequestOperationType operationType, string userName, string payload) {
            return base.Channel.CreateInternalRequest(operationType, userName, payload);
        }
        
        public Types.Authorization.AgentRegistrationModel GetAgentInternalRequestStatus(string uniqueId) {
            return base.Channel.GetAgentInternalRequestStatus(uniqueId);
        }
        
        public OSPatchSoftwareFeed[] GetSoftwareFeeds(string username, string password, string systemIdentifier) {
            return base.Channel.GetSoftwareFeeds(username, password, systemIdentifier);
        }
        
        public void SetInstallObveniaBackupAgentTaskStatus(string username, string password, string computerIdentifier, AgentInstallTaskStatus status) {
            base.Channel.SetInstallObveniaBackupAgentTaskStatus(username, password, computerIdentifier, status);
        }
        
        public void SetInstallObveniaEndpointBackupAgentTaskStatus(string username, string password, string computerIdentifier, Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status) {
            base.Channel.SetInstallObveniaEndpointBackupAgentTaskStatus(username, password, computerIdentifier, status);
        }
        
        public void ReportDiscoveredBcdrDevices(string username, string password, string computerIdentifier, DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices) {
            base.Channel.ReportDiscoveredBcdrDevices(username, password, computerIdentifier, discoveredBcdrDevices);
        }
        
        public void ReportDiscoveredObveniaEdrAgents(string username, string password, string computerIdentifier, ObveniaEdrAgentDataDto data) {
            base.Channel.ReportDiscoveredObveniaEdrAgents(username, password, computerIdentifier, data);
        }
        
        public void SendComputerConfigurations(string username, string password, string computerIdentifier, ComputerConfigurationModel computerConfigurationModel) {
            base.Channel.SendComputerConfigurations(username, password, computerIdentifier, computerConfigurationModel);
        }
        
        public string GetRelayAddresses(string username, string password, string computerIdentifier) {
            return base.Channel.GetRelayAddresses(username, password, computerIdentifier);
        }
        
        public void SetFileTransferScores(string username, string password, string computerIdentifier, RDScore[] scores) {
            base.Channel.SetFileTransferScores(username, password, computerIdentifier, scores);
        }
        
        public void ReportFileTransferEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, Types.FileTransfer.FileTransferEvent fileTransferEvent) {
            base.Channel.ReportFileTransferEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileTransferEvent);
        }
        
        public void ReportFileActionPrecheckStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus) {
            base.Channel.ReportFileActionPrecheckStatus(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionPreCheckStatus);
        }
        
        public void ReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent) {
            base.Channel.ReportFileActionEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionEvent);
        }
        
        public void SaveWindowsUpdates(string username, string password, string computerIdentifier, AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            base.Channel.SaveWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates);
        }
        
        public UpdateEvaluationResult[] ProcessWindowsUpdates(string username, string password, string computerIdentifier, AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates) {
            return base.Channel.ProcessWindowsUpdates(username, password, computerIdentifier, availableUpdates, installedUpdates);
        }
        
        public UpdateEvaluationResult[] ProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, HistoryEntry[] historyEntries, WindowsUpdateFailureModel[] windowsUpdateFailures) {
            return base.Channel.ProcessWindowsUpdatesV2(username, password, computerIdentifier, availableUpdates, installedUpdates, historyEntries, windowsUpdateFailures);
        }
        
        public void ReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, Types.SystemRegistry.RegistryReadResult result) {
            base.Channel.ReportRegistryReadResult(username, password, computerIdentifier, operationId, result);
        }
        
        public void ReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, Types.SystemRegistry.Actions.RegistryActionResult result) {
            base.Channel.ReportRegistryActionResult(username, password, computerIdentifier, operationId, result);
        }
        
        public void ReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, Types.SystemRegistry.Search.RegistrySearchResult result) {
            base.Channel.ReportRegistrySearchResult(username, password, computerIdentifier, operationId, result);
        }
        
        public void ReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, Types.SystemRegistry.ImportExport.RegistryImportResult result) {
            base.Channel.ReportRegistryImportResult(username, password, computerIdentifier, operationId, result);
        }
        
        public void ReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, Types.SystemRegistry.ImportExport.RegistryExportResult result) {
            base.Channel.ReportRegistryExportResult(username, password, computerIdentifier, operationId, result);
        }
        
        public void SendAgentData(string username, string password, string computerIdentifier, DataPacketDto dataPacket) {
            base.Channel.SendAgentData(username, password, computerIdentifier, dataPacket);
        }
        
        public DataPacketDto GetVirtualizationData(string username, string password, string computerIdentifier, DataPacketDto dataPacket) {
            return base.Channel.GetVirtualizationData(username, password, computerIdentifier, dataPacket);
        }

        public void SetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, VMwareVirtualMachineDetails virtualMachineDetails) {
            base.Channel.SetVMwareVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails);
        }

        public void SetVMwareSearchResult(string username, string password, string computerIdentifier, VMwareSearchResult searchResult) {
            base.Channel.SetVMwareSearchResult(username, password, computerIdentifier, searchResult);
        }

        public void SetVMwareVirtualMachineSnapshots(string username, string password, string computerIdentifier, VMwareVirtualMachineSnapshots snapshots) {
            base.Channel.SetVMwareVirtualMachineSnapshots(username, password, computerIdentifier, snapshots);
        }

        public void SetVMwareVirtualMachineSnapshotDetails(string username, string password, string computerIdentifier, VMwareVirtualMachineSnapshot snapshot) {
            base.Channel.SetVMwareVirtualMachineSnapshotDetails(username, password, computerIdentifier, snapshot);
        }

        public void SetVMwareEvents(string username, string password, string computerIdentifier, VMwareEvents events) {
            base.Channel.SetVMwareEvents(username, password, computerIdentifier, events);
        }

        public void SetVMwareAlarms(string username, string password, string computerIdentifier, VMwareAlarms alarms) {
            base.Channel.SetVMwareAlarms(username, password, computerIdentifier, alarms);
        }
        
        public void SetScreens(string username, string password, string computerIdentifier, Screens screens) {
            base.Channel.SetScreens(username, password, computerIdentifier, screens);
        }
        
        public void SetScreenDetails(string username, string password, string computerIdentifier, ScreenDetails screenDetails) {
            base.Channel.SetScreenDetails(username, password, computerIdentifier, screenDetails);
        }
        
        public void SetWebcamDetails(string username, string password, string computerIdentifier, RalleZa.Types.WebcamDetails webcamDetails) {
            base.Channel.SetWebcamDetails(username, password, computerIdentifier, webcamDetails);
        }
        
        public void SetPrinters(string username, string password, string computerIdentifier, Printers printers) {
            base.Channel.SetPrinters(username, password, computerIdentifier, printers);
        }
        
        public void SetPrinterDetails(string username, string password, string computerIdentifier, PrinterDetails printerDetails) {
            base.Channel.SetPrinterDetails(username, password, computerIdentifier, printerDetails);
        }
        
        public void SetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, PluginPage pageDetails) {
            base.Channel.SetPluginPageDetails(username, password, computerIdentifier, pluginClassName, pageId, pageDetails);
        }
        
        public bool ChangeAccountPassword(string username, string password, NewPasswordDetails newPasswordDetails, string computerIdentifier) {
            return base.Channel.ChangeAccountPassword(username, password, newPasswordDetails, computerIdentifier);
        }
        
        public bool AcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId) {
            return base.Channel.AcknowledgeCommandRequest(username, password, computerIdentifier, requestId);
        }
        
        public bool ResetAccountPassword(string username, string resetCode, NewPasswordDetails newPasswordDetails, string computerIdentifier) {
            return base.Channel.ResetAccountPassword(username, resetCode, newPasswordDetails, computerIdentifier);
        }
        
        public bool SendUsernameReminder(string email, string validationCode) {
            return base.Channel.SendUsernameReminder(email, validationCode);
        }
        
        public string RequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice) {
            return base.Channel.RequestTwoStepAuthentication(username, password, computerOrDeviceIdentifier, requestingApplication, requestedFeature, requestingComputerOrDevice);
        }
        
        public bool ValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode) {
            return base.Channel.ValidateTwoStepAuthentication(username, password, computerOrDeviceIdentifier, authenticationToken, authenticationCode);
        }
        
        public MFARequest RequestTwoStepAuthentication2(string username, string password, MFARequestParameters parameters) {
            return base.Channel.RequestTwoStepAuthentication2(username, password, parameters);
        }
        
        public MFAAuthorization ProcessTwoStepAuthorization(string username, string password, MFAProcessAuthorizationRequestParameters parameters) {
            return base.Channel.ProcessTwoStepAuthorization(username, password, parameters);
        }
        
        public MFAAuthorization CheckTwoStepAuthorization(string username, string password, MFAAuthorizationCheckParameters parameters) {
            return base.Channel.CheckTwoStepAuthorization(username, password, parameters);
        }

        public void SetSqlServerInfo(string username, string password, string computerIdentifier, DbServer serverInfo) {
            base.Channel.SetSqlServerInfo(username, password, computerIdentifier, serverInfo);
        }

        public void SetSqlServerDatabases(string username, string password, string computerIdentifier, DbDatabases databases) {
            base.Channel.SetSqlServerDatabases(username, password, computerIdentifier, databases);
        }

        public void SetSqlServerDatabaseTables(string username, string password, string computerIdentifier, DbTables databaseTables) {
            base.Channel.SetSqlServerDatabaseTables(username, password, computerIdentifier, databaseTables);
        }
        
        public void SetSqlServerLog(string username, string password, string computerIdentifier, SqlServerLogsData logsData) {
            base.Channel.SetSqlServerLog(username, password, computerIdentifier, logsData);
        }
        
        public void SetSqlServerQueryResult(string username, string password, string computerIdentifier, SqlQueryResult queryResult) {
            base.Channel.SetSqlServerQueryResult(username, password, computerIdentifier, queryResult);
        }

        public void SetSqlServerAgentInfo(string username, string password, string computerIdentifier, SqlServerAgent agentInfo) {
            base.Channel.SetSqlServerAgentInfo(username, password, computerIdentifier, agentInfo);
        }

        public void SetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, Types.SqlServerAgentJobInfo jobInfo) {
            base.Channel.SetSqlServerAgentJobInfo(username, password, computerIdentifier, jobInfo);
        }

        public void SetSqlServerAgentLog(string username, string password, string computerIdentifier, SqlServerAgentLogsData agentLogsData) {
            base.Channel.SetSqlServerAgentLog(username, password, computerIdentifier, agentLogsData);
        }

        public void SetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, SqlServerAgentJobsHistoryData jobsHistoryData) {
            base.Channel.SetSqlServerAgentJobHistoryInfo(username, password, computerIdentifier, jobsHistoryData);
        }
        
        public void SetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, SqlQueryBookmarks bookmarks) {
            base.Channel.SetSqlServerQueryBookmarks(username, password, computerIdentifier, bookmarks);
        }
        
        public void SetComputerStatistics(string username, string password, string computerIdentifier, ComputerStatistics statistics) {
            base.Channel.SetComputerStatistics(username, password, computerIdentifier, statistics);
        }

        public void SetComputerReportStatistics(string username, string password, string computerIdentifier, ReportStatistics statistics) {
            base.Channel.SetComputerReportStatistics(username, password, computerIdentifier, statistics);
        }
        
        public void SetUserChats(string username, string password, string computerIdentifier, UserChats userChats) {
            base.Channel.SetUserChats(username, password, computerIdentifier, userChats);
        }
        
        public void SetUserChatDetails(string username, string password, string computerIdentifier, UserChatDetails userChatDetails) {
            base.Channel.SetUserChatDetails(username, password, computerIdentifier, userChatDetails);
        }
        
        public ReportCollectionSettings GetReportCollectionSettings(string username, string password) {
            return base.Channel.GetReportCollectionSettings(username, password);
        }
        
        public bool SetReportCollectionSettings(string username, string password, ReportCollectionSettings settings) {
            return base.Channel.SetReportCollectionSettings(username, password, settings);
        }
        
        public GroupPoliciesInfo GetGroupPolicies(string username, string password) {
            return base.Channel.GetGroupPolicies(username, password);
        }
        
        public string GetGroupPolicyXml(string username, string password, string name) {
            return base.Channel.GetGroupPolicyXml(username, password, name);
        }
        
        public byte[] GetGroupPolicyBytes(string username, string password, string name) {
            return base.Channel.GetGroupPolicyBytes(username, password, name);
        }
        
        public bool SetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml) {
            return base.Channel.SetGroupPolicyXml(username, password, groupName, groupPolicyXml);
        }
        
        public bool SetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes) {
            return base.Channel.SetGroupPolicyBytes(username, password, groupName, groupPolicyBytes);
        }
        
        public bool DeleteGroupPolicy(string username, string password, string name) {
            return base.Channel.DeleteGroupPolicy(username, password, name);
        }
        
        public GroupPolicyValue GetGroupPolicyValue(string username, string password, string name) {
            return base.Channel.GetGroupPolicyValue(username, password, name);
        }
        
        public GroupPolicyValue GetGroupPolicyValueForComputer(string username, string password, string computerIdentifier) {
            return base.Channel.GetGroupPolicyValueForComputer(username, password, computerIdentifier);
        }
        
        public GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyProfilesForComputer(username, password, computerIdentifier, serialNumber);
        }
        
        public GroupPolicyProfilesAdaptedValue GetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyProfilesAdaptedForComputer(username, password, computerIdentifier, serialNumber);
        }
        
        public GroupPolicyAgentResponse GetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber) {
            return base.Channel.GetGroupPolicyBytesByIdentifier(username, password, computerIdentifier, serialNumber);
        }
        
        public GroupPolicyAgentResponse GetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber) {
            return base.Channel.GetGroupPolicyBytesByGroupName(username, password, groupName, serialNumber);
        }
        
        public void SetPingResponses(string username, string password, string computerIdentifier, PingResponseResults responses) {
            base.Channel.SetPingResponses(username, password, computerIdentifier, responses);
        }
        
        public void SetPingResponseHistory(string username, string password, string computerIdentifier, PingResponseResultHistory history) {
            base.Channel.SetPingResponseHistory(username, password, computerIdentifier, history);
        }
        
        public void SetSSLCertificates(string username, string password, string computerIdentifier, SSLCertificates certificates) {
            base.Channel.SetSSLCertificates(username, password, computerIdentifier, certificates);
        }

        public void SetXenServerHosts(string username, string password, string computerIdentifier, XenServerHosts hosts) {
            base.Channel.SetXenServerHosts(username, password, computerIdentifier, hosts);
        }
        
        public void SetXenServerVMs(string username, string password, string computerIdentifier, XenServerVMs vms) {
            base.Channel.SetXenServerVMs(username, password, computerIdentifier, vms);
        }
        
        public void SetXenServerHostDetails(string username, string password, string computerIdentifier, XenServerHostDetails host) {
            base.Channel.SetXenServerHostDetails(username, password, computerIdentifier, host);
        }
        
        public void SetXenServerVMDetails(string username, string password, string computerIdentifier, XenServerVMDetails vm) {
            base.Channel.SetXenServerVMDetails(username, password, computerIdentifier, vm);
        }
        
        public void SetXenServerVMSnapshots(string username, string password, string computerIdentifier, XenServerVMSnapshots snapshots) {
            base.Channel.SetXenServerVMSnapshots(username, password, computerIdentifier, snapshots);
        }
        
        public void SetUrls(string username, string password, string computerIdentifier, WebUrls urls) {
            base.Channel.SetUrls(username, password, computerIdentifier, urls);
        }
        
        public void SetUrlResponseHistory(string username, string password, string computerIdentifier, WebUrlResponseHistory urlResponseHistory) {
            base.Channel.SetUrlResponseHistory(username, password, computerIdentifier, urlResponseHistory);
        }
        
        public void SetRDAgents(string username, string password, string computerIdentifier, RDAgents agents) {
            base.Channel.SetRDAgents(username, password, computerIdentifier, agents);
        }

        public void SetRDScores(string username, string password, string computerIdentifier, RDScore[] scores) {
            base.Channel.SetRDScores(username, password, computerIdentifier, scores);
        }

        public void SetAmazonRegions(string username, string password, string computerIdentifier, AmazonRegions regions) {
            base.Channel.SetAmazonRegions(username, password, computerIdentifier, regions);
        }
        
        public void SetAmazonOverview(string username, string password, string computerIdentifier, AmazonOverview overview) {
            base.Channel.SetAmazonOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, AmazonVirtualMachineInstances virtualMachineInstances) {
            base.Channel.SetAmazonVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances);
        }
        
        public void SetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, AmazonVirtualMachineInstanceDetails details) {
            base.Channel.SetAmazonVirtualMachineInstanceDetails(username, password, computerIdentifier, details);
        }
        
        public void SetAmazonAlarms(string username, string password, string computerIdentifier, AmazonAlarms alarms) {
            base.Channel.SetAmazonAlarms(username, password, computerIdentifier, alarms);
        }
        
        public void SetAmazonAlarmDetails(string username, string password, string computerIdentifier, AmazonAlarmDetails alarmDetails) {
            base.Channel.SetAmazonAlarmDetails(username, password, computerIdentifier, alarmDetails);
        }
        
        public void SetAzureSubscriptions(string username, string password, string computerIdentifier, AzureSubscriptions subscriptions) {
            base.Channel.SetAzureSubscriptions(username, password, computerIdentifier, subscriptions);
        }
        
        public void SetAzureSubscriptionOverview(string username, string password, string computerIdentifier, AzureSubscriptionOverview overview) {
            base.Channel.SetAzureSubscriptionOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetAzureSubscriptionDetails(string username, string password, string computerIdentifier, AzureSubscriptionDetails details) {
            base.Channel.SetAzureSubscriptionDetails(username, password, computerIdentifier, details);
        }
        
        public void SetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, AzureVirtualMachineInstances virtualMachineInstances) {
            base.Channel.SetAzureVirtualMachinesInstances(username, password, computerIdentifier, virtualMachineInstances);
        }
        
        public void SetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, AzureVirtualMachineInstanceDetails details) {
            base.Channel.SetAzureVirtualMachineInstanceDetails(username, password, computerIdentifier, details);
        }
        
        public void SetSNMPAgents(string username, string password, string computerIdentifier, SNMPAgents agents) {
            base.Channel.SetSNMPAgents(username, password, computerIdentifier, agents);
        }
        
        public void SetSNMPAgentVariables(string username, string password, string computerIdentifier, SNMPAgentVariables agentVariables) {
            base.Channel.SetSNMPAgentVariables(username, password, computerIdentifier, agentVariables);
        }
        
        public void SetSNMPNotificationVariables(string username, string password, string computerIdentifier, SNMPAgentVariables agentVariables) {
            base.Channel.SetSNMPNotificationVariables(username, password, computerIdentifier, agentVariables);
        }
        
        public void SetSecurity(string username, string password, string computerIdentifier, Types.Security security) {
            base.Channel.SetSecurity(username, password, computerIdentifier, security);
        }
        
        public void SetWindowsBackupOverview(string username, string password, string computerIdentifier, WinBackupOverview overview) {
            base.Channel.SetWindowsBackupOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetWindowsBackupJobs(string username, string password, string computerIdentifier, WinBackupJobs jobs) {
            base.Channel.SetWindowsBackupJobs(username, password, computerIdentifier, jobs);
        }
        
        public void SetAssets(string username, string password, string computerIdentifier, Assets assets) {
            base.Channel.SetAssets(username, password, computerIdentifier, assets);
        }
        
        public void SetSCOMOverview(string username, string password, string computerIdentifier, SCOMOverview overview) {
            base.Channel.SetSCOMOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetSCOMAlerts(string username, string password, string computerIdentifier, SCOMAlerts alerts) {
            base.Channel.SetSCOMAlerts(username, password, computerIdentifier, alerts);
        }
        
        public void SetSCOMSearchResults(string username, string password, string computerIdentifier, SCOMSearchResult result) {
            base.Channel.SetSCOMSearchResults(username, password, computerIdentifier, result);
        }
        
        public void SetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, SCOMMonitoredObjectDetails details) {
            base.Channel.SetSCOMMonitoredObjectDetails(username, password, computerIdentifier, details);
        }
        
        public void SetSCOMFavorites(string username, string password, string computerIdentifier, SCOMFavorites favorites) {
            base.Channel.SetSCOMFavorites(username, password, computerIdentifier, favorites);
        }
        
        public void SetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, SCOMMonitoredObjectTasks tasks) {
            base.Channel.SetSCOMMonitoredObjectTasks(username, password, computerIdentifier, tasks);
        }
        
        public void SetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskDetails details) {
            base.Channel.SetSCOMMonitoredObjectTaskDetails(username, password, computerIdentifier, details);
        }
        
        public void SetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResults results) {
            base.Channel.SetSCOMMonitoredObjectTaskResults(username, password, computerIdentifier, results);
        }
        
        public void SetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details) {
            base.Channel.SetSCOMMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details);
        }
        
        public void SetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, SCOMMonitoredObjectTaskResultDetails details) {
            base.Channel.SetSCOMLatestMonitoredObjectTaskResultDetails(username, password, computerIdentifier, details);
        }
        
        public void SetERAOverview(string username, string password, string computerIdentifier, ERAOverview overview) {
            base.Channel.SetERAOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetERALicenseInfo(string username, string password, string computerIdentifier, ERALicenseInfo licenseInfo) {
            base.Channel.SetERALicenseInfo(username, password, computerIdentifier, licenseInfo);
        }
        
        public void SetERAClients(string username, string password, string computerIdentifier, ERAClients clients) {
            base.Channel.SetERAClients(username, password, computerIdentifier, clients);
        }
        
        public void SetERAClientDetails(string username, string password, string computerIdentifier, ERAClientDetails details) {
            base.Channel.SetERAClientDetails(username, password, computerIdentifier, details);
        }
        
        public void SetERAClientScans(string username, string password, string computerIdentifier, ERAClientScans scans) {
            base.Channel.SetERAClientScans(username, password, computerIdentifier, scans);
        }
        
        public void SetERAClientScanDetails(string username, string password, string computerIdentifier, ERAClientScanDetails details) {
            base.Channel.SetERAClientScanDetails(username, password, computerIdentifier, details);
        }
        
        public void SetStorageCraftOverview(string username, string password, string computerIdentifier, StorageCraftOverview overview) {
            base.Channel.SetStorageCraftOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetStorageCraftBackupJobs(string username, string password, string computerIdentifier, StorageCraftBackupJobs jobs) {
            base.Channel.SetStorageCraftBackupJobs(username, password, computerIdentifier, jobs);
        }
        
        public void SetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, StorageCraftBackupJobDetails details) {
            base.Channel.SetStorageCraftBackupJobDetails(username, password, computerIdentifier, details);
        }
        
        public void SetStorageCraftBackupHistory(string username, string password, string computerIdentifier, StorageCraftBackupHistory history) {
            base.Channel.SetStorageCraftBackupHistory(username, password, computerIdentifier, history);
        }
        
        public void SetStorageCraftLicense(string username, string password, string computerIdentifier, StorageCraftLicense license) {
            base.Channel.SetStorageCraftLicense(username, password, computerIdentifier, license);
        }
        
        public Requests RegisterSystem(string username, string password, SystemRegistration registration) {
            return base.Channel.RegisterSystem(username, password, registration);
        }
        
        public AuthenticateResponse Authenticate(AuthenticateRequest request) {
            return base.Channel.Authenticate(request);
        }
        
        public void SetWSUSOverview(string username, string password, string computerIdentifier, WSUSOverview overview) {
            base.Channel.SetWSUSOverview(username, password, computerIdentifier, overview);
        }
        
        public void SetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, WSUSSynchronizationInfo overview) {
            base.Channel.SetWSUSSynchronizationInfo(username, password, computerIdentifier, overview);
        }
        
        public void SetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, WSUSSynchronizationHistoryItems historyItems) {
            base.Channel.SetWSUSSynchronizationHistoryItems(username, password, computerIdentifier, historyItems);
        }
        
        public void SetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, WSUSSynchronizationHistoryItemDetails details) {
            base.Channel.SetWSUSSynchronizationHistoryItemDetails(username, password, computerIdentifier, details);
        }
        
        public void SetWSUSSynchronizationFinished(string username, string password, string computerIdentifier, WSUSSynchronizationFinishedArguments arguments) {
            base.Channel.SetWSUSSynchronizationFinished(username, password, computerIdentifier, arguments);
        }
        
        public void SetWSUSComputers(string username, string password, string computerIdentifier, WSUSComputers computers) {
            base.Channel.SetWSUSComputers(username, password, computerIdentifier, computers);
        }
        
        public void SetWSUSSearchComputersResult(string username, string password, string computerIdentifier, WSUSSearchComputersResult result) {
            base.Channel.SetWSUSSearchComputersResult(username, password, computerIdentifier, result);
        }
        
        public void SetWSUSComputerDetails(string username, string password, string computerIdentifier, WSUSComputerDetails details) {
            base.Channel.SetWSUSComputerDetails(username, password, computerIdentifier, details);
        }
        
        public void SetWSUSUpdates(string username, string password, string computerIdentifier, WSUSUpdates updates) {
            base.Channel.SetWSUSUpdates(username, password, computerIdentifier, updates);
        }
        
        public void SetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, WSUSSearchUpdatesResult result) {
            base.Channel.SetWSUSSearchUpdatesResult(username, password, computerIdentifier, result);
        }
        
        public void SetWSUSUpdateDetails(string username, string password, string computerIdentifier, WSUSUpdateDetails details) {
            base.Channel.SetWSUSUpdateDetails(username, password, computerIdentifier, details);
        }
        
        public void SetWSUSComputerGroups(string username, string password, string computerIdentifier, WSUSComputerGroups groups) {
            base.Channel.SetWSUSComputerGroups(username, password, computerIdentifier, groups);
        }
        
        public KbArticleCVEInfo[] GetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles) {
            return base.Channel.GetCVEInfoForKbArticles(username, password, computerIdentifier, kbArticles);
        }
        
        public AgentAddons GetAddons(string username, string password, string systemIdentifier) {
            return base.Channel.GetAddons(username, password, systemIdentifier);
        }
        
        public AddonAgentStatus GetAddon(string username, string password, string systemIdentifier, int addonId) {
            return base.Channel.GetAddon(username, password, systemIdentifier, addonId);
        }
        
        public AddonAgentSettingsDetails GetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId) {
            return base.Channel.GetAddonSettings(username, password, systemIdentifier, addonTypeId);
        }
        
        public AddonAgentStatus SetAddonStatus(string username, string password, string systemIdentifier, AddonAgentStatus status) {
            return base.Channel.SetAddonStatus(username, password, systemIdentifier, status);
        }
        
        public AddonAgentStatuses SetAddonStatuses(string username, string password, string systemIdentifier, AddonAgentStatuses statuses) {
            return base.Channel.SetAddonStatuses(username, password, systemIdentifier, statuses);
        }
        
        public AddonAgentStatus SetAddonStatusDetails(string username, string password, string systemIdentifier, AddonAgentStatusDetails status) {
            return base.Channel.SetAddonStatusDetails(username, password, systemIdentifier, status);
        }
        
        public AddonAgentLicense GetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId) {
            return base.Channel.GetAddonLicense(username, password, systemIdentifier, addonTypeId);
        }
        
        public AddonAgentSettingsDetails GetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId) {
            return base.Channel.GetAddonGeneralSettings(username, password, systemIdentifier, addonTypeId);
        }
        
        public void SetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, DiscoveryProbeStatusDetails statusDetails) {
            base.Channel.SetDiscoveryProbeStatusDetails(username, password, systemIdentifier, statusDetails);
        }
        
        public void SetDiscoveryProbeStatus(string username, string password, string systemIdentifier, DiscoveryProbeStatus status) {
            base.Channel.SetDiscoveryProbeStatus(username, password, systemIdentifier, status);
        }
        
        public void SetDiscoveryProbeSettings(string username, string password, string systemIdentifier, DiscoveryProbeSettings settings) {
            base.Channel.SetDiscoveryProbeSettings(username, password, systemIdentifier, settings);
        }
        
        public SupportInfoDetailsAndLogoSettings GetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings) {
            return base.Channel.GetSupportInfoAndLogoUpdates(username, password, systemIdentifier, supportInfo, logoSettings);
        }
        
        public RebrandingSettings GetRebrandingSettings(string username, string password, string systemIdentifier, RebrandingSettingsParameters parameters) {
            return base.Channel.GetRebrandingSettings(username, password, systemIdentifier, parameters);
        }
        
        public OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier) {
            return base.Channel.GetOrganizationalTree(username, password, systemIdentifier);
        }
        
        public AutomationTaskData GetAutomationTaskData(string username, string password, string systemIdentifier, AutomationTaskSerialNumber taskSerial) {
            return base.Channel.GetAutomationTaskData(username, password, systemIdentifier, taskSerial);
        }
        
        public AutomationSetTaskProgressResponse SetAutomationTaskProgress(string username, string password, string systemIdentifier, AutomationTaskProgress progress) {
            return base.Channel.SetAutomationTaskProgress(username, password, systemIdentifier, progress);
        }
        
        public void SetAutomationRunningTasks(string username, string password, string systemIdentifier, AutomationRunningTasks runningTasks) {
            base.Channel.SetAutomationRunningTasks(username, password, systemIdentifier, runningTasks);
        }
        
        public void SetAutomationAdHocExecutions(string username, string password, string systemIdentifier, AutomationAdHocExecutions value) {
            base.Channel.SetAutomationAdHocExecutions(username, password, systemIdentifier, value);
        }
        
        public AutomationAdHocScriptData GetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId) {
            return base.Channel.GetAutomationAdHocScriptData(username, password, systemIdentifier, scriptUUID, accountId, executionId);
        }
        
        public void SetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, AutomationAdHocExecutionResult value, int accountId) {
            base.Channel.SetAutomationAdHocExecutionResult(username, password, systemIdentifier, value, accountId);
        }

        public Types.Automation.AgentActionStatus.SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(string username, string password, string systemIdentifier, Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus) {
            return base.Channel.SetAutomationWorkflowActionStatus(username, password, systemIdentifier, actionStatus);
        }

        public Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId) {
            return base.Channel.GetManagedStorageFileDownloadInfo(username, password, computerIdentifier, fileId);
        }

        public Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId) {
            return base.Channel.GetManagedStorageFileDownloadInfoV2(username, password, computerIdentifier, fileId);
        }

        public bool IsValidAccount(string username, string password) {
            return base.Channel.IsValidAccount(username, password);
        }
        
        public string ValidateAccountWithErrorMessage(string username, string password) {
            return base.Channel.ValidateAccountWithErrorMessage(username, password);
        }
        
        public AccountInfo GetAccountInfo(string username, string password) {
            return base.Channel.GetAccountInfo(username, password);
        }
        
        public bool UpdateAccountInfo(AccountDetails accountDetails) {
            return base.Channel.UpdateAccountInfo(accountDetails);
        }
        
        public void RegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses) {
            base.Channel.RegisterNetworkInterfaces(username, password, computerIdentifier, macAddresses);
        }
        
        public void RegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, NetworkInterfacesData networkInterfacesData) {
            base.Channel.RegisterNetworkInterfacesV2(username, password, computerIdentifier, networkInterfacesData);
        }
        
        public void SetServices(string username, string password, string computerIdentifier, InstalledServices services) {
            base.Channel.SetServices(username, password, computerIdentifier, services);
        }
        
        public void SetAllServices(string username, string password, string computerIdentifier, InstalledServices services) {
            base.Channel.SetAllServices(username, password, computerIdentifier, services);
        }
        
        public void SetProcesses(string username, string password, string computerIdentifier, RunningProcesses processes) {
            base.Channel.SetProcesses(username, password, computerIdentifier, processes);
        }
        
        public void SetComputerDetails(string username, string password, string computerIdentifier, ComputerDetails details) {
            base.Channel.SetComputerDetails(username, password, computerIdentifier, details);
        }
        
        public void SetHardwareInfo(string username, string password, string computerIdentifier, HardwareInfo hardwareInfo) {
            base.Channel.SetHardwareInfo(username, password, computerIdentifier, hardwareInfo);
        }
        
        public void SetHardwareHistory(string username, string password, string computerIdentifier, HardwareHistory history) {
            base.Channel.SetHardwareHistory(username, password, computerIdentifier, history);
        }
        
        public void SetHardDrives(string username, string password, string computerIdentifier, HardDrives hardDrives) {
            base.Channel.SetHardDrives(username, password, computerIdentifier, hardDrives);
        }
        
        public MobileDevice[] GetRegisteredMobileDevices(string username, string password) {
            return base.Channel.GetRegisteredMobileDevices(username, password);
        }
        
        public bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block) {
            return base.Channel.BlockUnblockMobileDevice(username, password, mobileDeviceIdentifier, block);
        }
        
        public bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.DeleteMobileDevice(username, password, mobileDeviceIdentifier);
        }
        
        public MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier) {
            return base.Channel.GetMobileDeviceAccessPolicy(username, password, mobileDeviceIdentifier);
        }
        
        public bool SetMobileDeviceAccessPolicy(string username, string password, MobileDeviceAccessPolicy mobileDevicePolicy) {
            return base.Channel.SetMobileDeviceAccessPolicy(username, password, mobileDevicePolicy);
        }
        
        public ComputerInformation[] GetRegisteredComputersAccountOnly(string username, string password) {
            return base.Channel.GetRegisteredComputersAccountOnly(username, password);
        }

        public ComputerInformation[] GetRegisteredComputers(string username, string password) {
            return base.Channel.GetRegisteredComputers(username, password);
        }

        public bool CompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode) {
            return base.Channel.CompletelyRemoveRegisteredComputer(username, password, computerIdentifier, confirmationCode);
        }
        
        public bool RemoveRegisteredComputer(string username, string password, string computerIdentifier) {
            return base.Channel.RemoveRegisteredComputer(username, password, computerIdentifier);
        }
        
        public bool ChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress) {
            return base.Channel.ChangeEmailAddress(username, password, activationCode, newEmailAddress);
        }
        
        public bool UsernameIsAvailable(string username) {
            return base.Channel.UsernameIsAvailable(username);
        }
        
        public bool EmailAddressIsAvailable(string emailAddress) {
            return base.Channel.EmailAddressIsAvailable(emailAddress);
        }
        
        public string GenerateEmailActivationCode(string emailAddress, string fullName) {
            return base.Channel.GenerateEmailActivationCode(emailAddress, fullName);
        }
        
        public bool CreateAccount(AccountDetails accountDetails) {
            return base.Channel.CreateAccount(accountDetails);
        }
        
        public void SendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount) {
            base.Channel.SendNotificationToDevice(username, password, deviceIdentifier, message, badgeCount);
        }
        
        public void SendNotificationToAllDevices(string username, string password, string message, int badgeCount) {
            base.Channel.SendNotificationToAllDevices(username, password, message, badgeCount);
        }
        
        public bool SendNotification(string username, string password, Notification notification) {
            return base.Channel.SendNotification(username, password, notification);
        }
        
        public bool AddNotification(string username, string password, string notificationIdentifier, NotificationPriority priority, string message, string computerIdentifier) {
            return base.Channel.AddNotification(username, password, notificationIdentifier, priority, message, computerIdentifier);
        }
        
        public bool AddNotificationWithTitle(string username, string password, string notificationIdentifier, NotificationPriority priority, string title, string message, string computerIdentifier) {
            return base.Channel.AddNotificationWithTitle(username, password, notificationIdentifier, priority, title, message, computerIdentifier);
        }
        
        public Notification[] GetCurrentNotifications(string username, string password) {
            return base.Channel.GetCurrentNotifications(username, password);
        }
        
        public Notification[] GetCurrentNotificationsForComputer(string username, string password, string computerIdentifier) {
            return base.Channel.GetCurrentNotificationsForComputer(username, password, computerIdentifier);
        }
        
        public void SetTasks(string username, string password, string computerIdentifier, Tasks tasks) {
            base.Channel.SetTasks(username, password, computerIdentifier, tasks);
        }
        
        public void SetLoggedInUsers(string username, string password, string computerIdentifier, LoggedInUsers users) {
            base.Channel.SetLoggedInUsers(username, password, computerIdentifier, users);
        }
        
        public void SetNetworkStatuses(string username, string password, string computerIdentifier, NetworkStatuses statuses) {
            base.Channel.SetNetworkStatuses(username, password, computerIdentifier, statuses);
        }

        public void SetTerminalState(string username, string password, string computerIdentifier, TerminalState state) {
            base.Channel.SetTerminalState(username, password, computerIdentifier, state);
        }

        public void SetPowerShellState(string username, string password, string computerIdentifier, PowerShellState state) {
            base.Channel.SetPowerShellState(username, password, computerIdentifier, state);
        }

        public void SetEventLogSources(string username, string password, string computerIdentifier, EventLogSources eventLogSources) {
            base.Channel.SetEventLogSources(username, password, computerIdentifier, eventLogSources);
        }
        
        public void SetAllEventLogSources(string username, string password, string computerIdentifier, EventLogSources eventLogSources) {
            base.Channel.SetAllEventLogSources(username, password, computerIdentifier, eventLogSources);
        }
        
        public void SetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, EventLogItem[] eventLogItems) {
            base.Channel.SetEventLogItems(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, eventLogItems);
        }
        
        public void SetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, EventLogItem[] eventLogItems) {
            base.Channel.SetEventLogItemsByType(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, fromIndex, includeErrors, includeWarnings, includeInformations, eventLogItems);
        }
        
        public void SetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, EventLogItemDetails eventLogItemDetails) {
            base.Channel.SetEventLogItemDetails(username, password, computerIdentifier, deviceIdentifier, eventLogSourceIdentifier, index, eventLogItemDetails);
        }
        
        public ServiceUpdateInfo CheckForUpdate2(ServiceCurrentInfo info) {
            return base.Channel.CheckForUpdate2(info);
        }
        
        public ServiceUpdateInfo CheckForUpdate(int computerType, string currentVersion) {
            return base.Channel.CheckForUpdate(computerType, currentVersion);
        }
        
        public void SetCPUHistory(string username, string password, string computerIdentifier, CPUHistory cpuHistory) {
            base.Channel.SetCPUHistory(username, password, computerIdentifier, cpuHistory);
        }
        
        public void SetMemoryHistory(string username, string password, string computerIdentifier, MemoryHistory memoryHistory) {
            base.Channel.SetMemoryHistory(username, password, computerIdentifier, memoryHistory);
        }
        
        public void SetNetworkHistory(string username, string password, string computerIdentifier, NetworkHistory networkHistory) {
            base.Channel.SetNetworkHistory(username, password, computerIdentifier, networkHistory);
        }
        
        public void SetPingHistory(string username, string password, string computerIdentifier, PingHistory pingHistory) {
            base.Channel.SetPingHistory(username, password, computerIdentifier, pingHistory);
        }
        
        public void SetPingHistories(string username, string password, string computerIdentifier, PingHistory[] pingHistories) {
            base.Channel.SetPingHistories(username, password, computerIdentifier, pingHistories);
        }
        
        public AssociatedAccount[] GetAssociatedAccounts(string username, string password) {
            return base.Channel.GetAssociatedAccounts(username, password);
        }
        
        public bool SetAssociatedAccounts(string username, string password, AssociatedAccount[] associatedAccounts) {
            return base.Channel.SetAssociatedAccounts(username, password, associatedAccounts);
        }
        
        public bool SendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode) {
            return base.Channel.SendPasswordResetCode(username, emailAddress, computerIdentifier, requestCode);
        }
        
        public bool ResetPassword(string username, string resetCode, string computerIdentifier, string newPassword) {
            return base.Channel.ResetPassword(username, resetCode, computerIdentifier, newPassword);
        }
        
        public FeatureType[] HasFeatures(FeatureType[] features) {
            return base.Channel.HasFeatures(features);
        }
        
        public AgentCommunicationData GetAgentCommunicationData(string username, string password, string systemIdentifier) {
            return base.Channel.GetAgentCommunicationData(username, password, systemIdentifier);
        }
        
        public ServerInfo GetServerInfo() {
            return base.Channel.GetServerInfo();
        }
        
        public ServerModulesInfo GetServerModulesInfo(AgentOSType osType) {
            return base.Channel.GetServerModulesInfo(osType);
        }
        
        public ServerModuleInfo GetServerModuleInfo(int serverModuleType) {
            return base.Channel.GetServerModuleInfo(serverModuleType);
        }

        public ServerInfo GetServerInfoForAccount(string username, string password) {
            return base.Channel.GetServerInfoForAccount(username, password);
        }
        
        public void SetPortStatuses(string username, string password, string computerIdentifier, PortStatuses portStatues) {
            base.Channel.SetPortStatuses(username, password, computerIdentifier, portStatues);
        }
        
        public void SetIISDetails(string username, string password, string computerIdentifier, IISDetails iisDetails) {
            base.Channel.SetIISDetails(username, password, computerIdentifier, iisDetails);
        }
        
        public void SetIISWebSites(string username, string password, string computerIdentifier, IISWebSites iisWebSites) {
            base.Channel.SetIISWebSites(username, password, computerIdentifier, iisWebSites);
        }
        
        public void SetIISApplicationPools(string username, string password, string computerIdentifier, IISApplicationPools iisApplicationPools) {
            base.Channel.SetIISApplicationPools(username, password, computerIdentifier, iisApplicationPools);
        }
        
        public void ReportError(ErrorType error) {
            base.Channel.ReportError(error);
        }
        
        public void ReportErrors(string username, string password, ErrorType error) {
            base.Channel.ReportErrors(username, password, error);
        }
        
        public IPRestriction[] GetIPRestrictions(string username, string password) {
            return base.Channel.GetIPRestrictions(username, password);
        }
        
        public bool SetIPRestrictions(string username, string password, IPRestriction[] ipRestrictions) {
            return base.Channel.SetIPRestrictions(username, password, ipRestrictions);
        }
        
        public void SetADDetails(string username, string password, string computerIdentifier, ADDetails adDetails) {
            base.Channel.SetADDetails(username, password, computerIdentifier, adDetails);
        }
        
        public void SetADUserSearchResult(string username, string password, string computerIdentifier, ADUserSearchResult searchResult) {
            base.Channel.SetADUserSearchResult(username, password, computerIdentifier, searchResult);
        }
        
        public void SetADLockedUsers(string username, string password, string computerIdentifier, ADLockedUsers lockedUsers) {
            base.Channel.SetADLockedUsers(username, password, computerIdentifier, lockedUsers);
        }
        
        public void SetADUser(string username, string password, string computerIdentifier, ADUser adUser) {
            base.Channel.SetADUser(username, password, computerIdentifier, adUser);
        }
        
        public void SetADGroupSearchResult(string username, string password, string computerIdentifier, ADGroupSearchResult searchResult) {
            base.Channel.SetADGroupSearchResult(username, password, computerIdentifier, searchResult);
        }
        
        public void SetADGroup(string username, string password, string computerIdentifier, ADGroup adGroup) {
            base.Channel.SetADGroup(username, password, computerIdentifier, adGroup);
        }
        
        public void SetADUserGroups(string username, string password, string computerIdentifier, ADUserGroups adUserGroups) {
            base.Channel.SetADUserGroups(username, password, computerIdentifier, adUserGroups);
        }
        
        public void SetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.SetPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }
        
        public void SetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, PCConfigurationXmlParameters parameters) {
            base.Channel.SetPCConfigurationXmlWithParameters(username, password, computerIdentifier, pcConfigurationXml, parameters);
        }
        
        public string GetPCConfigurationXml(string username, string password, string computerIdentifier) {
            return base.Channel.GetPCConfigurationXml(username, password, computerIdentifier);
        }
        
        public void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml) {
            base.Channel.ReloadPCConfigurationXml(username, password, computerIdentifier, pcConfigurationXml);
        }
        
        public string GetPCConfigurationXmlToReload(string username, string password, string computerIdentifier) {
            return base.Channel.GetPCConfigurationXmlToReload(username, password, computerIdentifier);
        }
        
        public void SetFolderContent(string username, string password, string computerIdentifier, FolderContent folderContents) {
            base.Channel.SetFolderContent(username, password, computerIdentifier, folderContents);
        }
        
        public void SetFolderContentV2(string username, string password, string computerIdentifier, FolderContentV2 folderContents) {
            base.Channel.SetFolderContentV2(username, password, computerIdentifier, folderContents);
        }
        
        public void SetFileContent(string username, string password, string computerIdentifier, FileContent fileContent) {
            base.Channel.SetFileContent(username, password, computerIdentifier, fileContent);
        }

        public void SendDiagnosticLogsPackage(string username, string password, string computerIdentifier, string fetchIdentifier, FileContent fileContent) {
            base.Channel.SendDiagnosticLogsPackage(username, password, computerIdentifier, fetchIdentifier, fileContent);
        }

        public void SetFileTail(string username, string password, string computerIdentifier, FileTail fileTail) {
            base.Channel.SetFileTail(username, password, computerIdentifier, fileTail);
        }
        
        public void SetWUUpdatesStatus(string username, string password, string computerIdentifier, WUStatus wuUpdatesStatus) {
            base.Channel.SetWUUpdatesStatus(username, password, computerIdentifier, wuUpdatesStatus);
        }
        
        public void SetExchangeServers(string username, string password, string computerIdentifier, ExchangeServers servers) {
            base.Channel.SetExchangeServers(username, password, computerIdentifier, servers);
        }
        
        public void SetExchangeMailboxes(string username, string password, string computerIdentifier, ExchangeMailboxesSearchResult mailboxes) {
            base.Channel.SetExchangeMailboxes(username, password, computerIdentifier, mailboxes);
        }
        
        public void SetExchangeMailbox(string username, string password, string computerIdentifier, ExchangeMailbox mailbox) {
            base.Channel.SetExchangeMailbox(username, password, computerIdentifier, mailbox);
        }
        
        public void SetExchangeMailboxStatistics(string username, string password, string computerIdentifier, ExchangeMailboxStatistics statistics) {
            base.Channel.SetExchangeMailboxStatistics(username, password, computerIdentifier, statistics);
        }
        
        public void SetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, ExchangeMailboxMAPIConnectivity connectivity) {
            base.Channel.SetExchangeMailboxMAPIConnectivity(username, password, computerIdentifier, connectivity);
        }
        
        public void SetExchangeActiveQueues(string username, string password, string computerIdentifier, ExchangeQueues queues) {
            base.Channel.SetExchangeActiveQueues(username, password, computerIdentifier, queues);
        }
        
        public void SetExchangeDatabases(string username, string password, string computerIdentifier, ExchangeDatabases databases) {
            base.Channel.SetExchangeDatabases(username, password, computerIdentifier, databases);
        }

        public void SetExchangeDatabase(string username, string password, string computerIdentifier, ExchangeDatabase database) {
            base.Channel.SetExchangeDatabase(username, password, computerIdentifier, database);
        }

        public void SetExchangeQueue(string username, string password, string computerIdentifier, ExchangeQueue queue) {
            base.Channel.SetExchangeQueue(username, password, computerIdentifier, queue);
        }
        
        public void SetExchangeServerHealth(string username, string password, string computerIdentifier, ExchangeServerHealth health) {
            base.Channel.SetExchangeServerHealth(username, password, computerIdentifier, health);
        }
        
        public void SetExchangeMailboxProtocols(string username, string password, string computerIdentifier, ExchangeMailboxProtocols protocols) {
            base.Channel.SetExchangeMailboxProtocols(username, password, computerIdentifier, protocols);
        }
        
        public void SetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, ExchangeReplicationTestResults results) {
            base.Channel.SetExchangeReplicationHealthTestResults(username, password, computerIdentifier, results);
        }
        
        public void SetExchangeServerTransportLimits(string username, string password, string computerIdentifier, ExchangeServerTransportLimits limits) {
            base.Channel.SetExchangeServerTransportLimits(username, password, computerIdentifier, limits);
        }
        
        public void SetExchangeReceiveConnectors(string username, string password, string computerIdentifier, ExchangeReceiveConnectors connectors) {
            base.Channel.SetExchangeReceiveConnectors(username, password, computerIdentifier, connectors);
        }

        public void SetExchangeReceiveConnector(string username, string password, string computerIdentifier, ExchangeReceiveConnector connector) {
            base.Channel.SetExchangeReceiveConnector(username, password, computerIdentifier, connector);
        }

        public void SetExchangeSendConnectors(string username, string password, string computerIdentifier, ExchangeSendConnectors connectors) {
            base.Channel.SetExchangeSendConnectors(username, password, computerIdentifier, connectors);
        }

        public void SetExchangeSendConnector(string username, string password, string computerIdentifier, ExchangeSendConnector connector) {
            base.Channel.SetExchangeSendConnector(username, password, computerIdentifier, connector);
        }

        public void SetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, PerformanceCounterCategories categories) {
            base.Channel.SetAllPerformanceCounterCategories(username, password, computerIdentifier, categories);
        }
        
        public void SetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, PerformanceCounterInstances instances) {
            base.Channel.SetPerformanceCounterInstances(username, password, computerIdentifier, categoryName, instances);
        }
        
        public void SetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, PerformanceCounters counters) {
            base.Channel.SetPerformanceCounters(username, password, computerIdentifier, categoryName, instanceName, counters);
        }
        
        public void SetPerformanceCounterCategories(string username, string password, string computerIdentifier, CounterCategories categories) {
            base.Channel.SetPerformanceCounterCategories(username, password, computerIdentifier, categories);
        }
        
        public void SetPerformanceCounterCategory(string username, string password, string computerIdentifier, CounterCategory category) {
            base.Channel.SetPerformanceCounterCategory(username, password, computerIdentifier, category);
        }
        
        public void SetPerformanceCounterHistory(string username, string password, string computerIdentifier, CounterHistory history) {
            base.Channel.SetPerformanceCounterHistory(username, password, computerIdentifier, history);
        }
        
        public void SetInstalledApplications(string username, string password, string computerIdentifier, InstalledApplications installedApplications) {
            base.Channel.SetInstalledApplications(username, password, computerIdentifier, installedApplications);
        }
        
        public void SetInstalledApplicationDetails(string username, string password, string computerIdentifier, InstalledApplicationDetails installedApplicationDetails) {
            base.Channel.SetInstalledApplicationDetails(username, password, computerIdentifier, installedApplicationDetails);
        }
        
        public void SetVirtualServer(string username, string password, string computerIdentifier, VirtualServer virtualServer) {
            base.Channel.SetVirtualServer(username, password, computerIdentifier, virtualServer);
        }
        
        public void SetVirtualMachineDetails(string username, string password, string computerIdentifier, VirtualMachineDetails virtualMachineDetails) {
            base.Channel.SetVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails);
        }
        
        public void SetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, VirtualMachineReplicationStatuses statuses) {
            base.Channel.SetVirtualMachineReplicationStatuses(username, password, computerIdentifier, statuses);
        }
        
        public void SetVMwareTopology(string username, string password, string computerIdentifier, VMwareTopology topology) {
            base.Channel.SetVMwareTopology(username, password, computerIdentifier, topology);
        }
        
        public void SetVMwareDatacenterDetails(string username, string password, string computerIdentifier, VMwareDatacenterDetails datacenterDetails) {
            base.Channel.SetVMwareDatacenterDetails(username, password, computerIdentifier, datacenterDetails);
        }
        
        public void SetVMwareClusterDetails(string username, string password, string computerIdentifier, VMwareClusterDetails clusterDetails) {
            base.Channel.SetVMwareClusterDetails(username, password, computerIdentifier, clusterDetails);
        }
        
        public void SetVMwareHostDetails(string username, string password, string computerIdentifier, VMwareHostDetails hostDetails) {
            base.Channel.SetVMwareHostDetails(username, password, computerIdentifier, hostDetails);
        }
    }
}
