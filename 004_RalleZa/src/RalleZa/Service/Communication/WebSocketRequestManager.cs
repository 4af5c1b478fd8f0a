using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalleZa.Common.Types;
using RalleZa.Relay.Models;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.GroupPolicies;
using RalleZa.Types.Automation.AgentActionStatus;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Addons.Bitdefender;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Discovery;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.Integrations.BCDR;
using RalleZa.Types.Integrations.Obvenia.Edr;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.PerformanceCounters;
using RalleZa.Types.RD;
using RalleZa.Types.RD.Event;
using RalleZa.Types.SystemFields;
using RalleZa.Types.Terminal;
using RalleZa.Types.WebSockets;
using Command = RalleZa.Types.WebSockets.Command;
using Event = RalleZa.Types.Unexpected.Event;
using StringValue = Google.Protobuf.WellKnownTypes.StringValue;

namespace RalleZa.Service.Communication
{
    /// <summary>
    /// The agent's operations over the relay websocket. Each operation is one StreamObject named after
    /// it, with its arguments as a JSON array in a StringValue; an operation that returns a value waits
    /// for the relay's answer to the same message id, a JSON value in a StringValue. The relay pushes
    /// the server's requests as StreamObjects named "Request".
    /// </summary>
    public sealed class WebSocketRequestManager : IDisposable
    {
        private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(30);

        private readonly WebSocketClient client;
        private readonly ILogWriter trace;
        private readonly CancellationToken cancellation;
        private readonly ConcurrentDictionary<string, TaskCompletionSource<StreamObject>> pendingRequests = new ConcurrentDictionary<string, TaskCompletionSource<StreamObject>>();

        public event Action<Request> OnRequestReceived;

        public event Action<bool> OnConnectionStatusChange;

        public WebSocketRequestManager(WebSocketClient client, IServiceConfigurationService services, ILogWriter trace, CancellationToken cancellation)
        {
            this.client = client;
            this.trace = trace;
            this.cancellation = cancellation;
            client.SubscribeObjects(OnObjectReceived);
            client.SubscribeConnected(() => OnConnectionStatusChange?.Invoke(true));
            client.SubscribeDisconnected(() => OnConnectionStatusChange?.Invoke(false));
        }

        public bool IsConnected => client.IsConnected();

        /// <summary>
        /// Connects to the relay; the client reconnects by itself after that.
        /// </summary>
        public void Start()
        {
            client.FlushAsync();
        }

        public void Stop()
        {
            client.Close();
        }

        public void Dispose()
        {
            client.Dispose();
        }

        public void SetComputerDetails(ComputerDetails data) => Send(nameof(SetComputerDetails), data);

        public void SetServices(InstalledServices data) => Send(nameof(SetServices), data);

        public void SetAllServices(InstalledServices data) => Send(nameof(SetAllServices), data);

        public void SetLoggedInUsers(LoggedInUsers data) => Send(nameof(SetLoggedInUsers), data);

        public void RegisterNetworkInterfacesV2(NetworkInterfacesData data) => Send(nameof(RegisterNetworkInterfacesV2), data);

        public void SetNetworkStatuses(NetworkStatuses data) => Send(nameof(SetNetworkStatuses), data);

        public void SetTasks(Tasks data) => Send(nameof(SetTasks), data);

        public void SetProcesses(RunningProcesses data) => Send(nameof(SetProcesses), data);

        public void SetHardDrives(HardDrives data) => Send(nameof(SetHardDrives), data);

        public void SetTerminalState(TerminalState data) => Send(nameof(SetTerminalState), data);

        public void SetPowerShellState(PowerShellState data) => Send(nameof(SetPowerShellState), data);

        public void SetHardwareInfo(HardwareInfo data) => Send(nameof(SetHardwareInfo), data);

        public void SetHardwareHistory(HardwareHistory data) => Send(nameof(SetHardwareHistory), data);

        public void SetEventLogSources(EventLogSources data) => Send(nameof(SetEventLogSources), data);

        public void SetAllEventLogSources(EventLogSources data) => Send(nameof(SetAllEventLogSources), data);

        public void SetEventLogItems(String logName, String source, int numberOfItems, EventLogItem[] data) => Send(nameof(SetEventLogItems), logName, source, numberOfItems, data);

        public void SetEventLogItemsByType(String logName, String source, int numberOfItems, bool byInformation, bool byWarning, bool byError, EventLogItem[] data) => Send(nameof(SetEventLogItemsByType), logName, source, numberOfItems, byInformation, byWarning, byError, data);

        public void SetEventLogItemDetails(String logName, String source, int numberOfItems, EventLogItemDetails data) => Send(nameof(SetEventLogItemDetails), logName, source, numberOfItems, data);

        public void SetCPUHistory(CPUHistory data) => Send(nameof(SetCPUHistory), data);

        public void SetMemoryHistory(MemoryHistory data) => Send(nameof(SetMemoryHistory), data);

        public void SetNetworkHistory(NetworkHistory data) => Send(nameof(SetNetworkHistory), data);

        public void SetPingHistories(PingHistory[] data) => Send(nameof(SetPingHistories), data);

        public void SetPingHistory(String address, PingHistory data) => Send(nameof(SetPingHistory), address, data);

        public void SetPortStatuses(String address, PortStatuses data) => Send(nameof(SetPortStatuses), address, data);

        public void ReportErrors(ErrorType data) => Send(nameof(ReportErrors), data);

        public void SetIISDetails(IISDetails data) => Send(nameof(SetIISDetails), data);

        public void SetIISWebSites(IISWebSites data) => Send(nameof(SetIISWebSites), data);

        public void SetIISApplicationPools(IISApplicationPools data) => Send(nameof(SetIISApplicationPools), data);

        public void SetADDetails(ADDetails data) => Send(nameof(SetADDetails), data);

        public void SetADUser(ADUser data) => Send(nameof(SetADUser), data);

        public void SetADUserGroups(ADUserGroups data) => Send(nameof(SetADUserGroups), data);

        public void SetADUserSearchResult(ADUserSearchResult data) => Send(nameof(SetADUserSearchResult), data);

        public void SetADLockedUsers(ADLockedUsers data) => Send(nameof(SetADLockedUsers), data);

        public void SetADGroup(ADGroup data) => Send(nameof(SetADGroup), data);

        public void SetADGroupSearchResult(ADGroupSearchResult data) => Send(nameof(SetADGroupSearchResult), data);

        public void SetPCConfiguration(PCConfiguration data, bool updateLocal) => Send(nameof(SetPCConfiguration), data, updateLocal);

        public void SetFolderContent(FolderContent data) => Send(nameof(SetFolderContent), data);

        public void SetWUUpdatesStatus(WUStatus data) => Send(nameof(SetWUUpdatesStatus), data);

        public void SetExchangeServers(ExchangeServers data) => Send(nameof(SetExchangeServers), data);

        public void SetExchangeMailboxes(ExchangeMailboxesSearchResult data) => Send(nameof(SetExchangeMailboxes), data);

        public void SetExchangeMailbox(ExchangeMailbox data) => Send(nameof(SetExchangeMailbox), data);

        public void SetExchangeMailboxStatistics(ExchangeMailboxStatistics data) => Send(nameof(SetExchangeMailboxStatistics), data);

        public void SetExchangeMailboxMAPIConnectivity(ExchangeMailboxMAPIConnectivity data) => Send(nameof(SetExchangeMailboxMAPIConnectivity), data);

        public void SetExchangeActiveQueues(ExchangeQueues data) => Send(nameof(SetExchangeActiveQueues), data);

        public void SetExchangeQueue(ExchangeQueue data) => Send(nameof(SetExchangeQueue), data);

        public void SetExchangeServerHealth(ExchangeServerHealth data) => Send(nameof(SetExchangeServerHealth), data);

        public void SetExchangeMailboxProtocols(ExchangeMailboxProtocols data) => Send(nameof(SetExchangeMailboxProtocols), data);

        public void SetExchangeDatabases(ExchangeDatabases data) => Send(nameof(SetExchangeDatabases), data);

        public void SetExchangeDatabase(ExchangeDatabase data) => Send(nameof(SetExchangeDatabase), data);

        public void SetExchangeReplicationHealthTestResults(ExchangeReplicationTestResults data) => Send(nameof(SetExchangeReplicationHealthTestResults), data);

        public void SetExchangeServerTransportLimits(ExchangeServerTransportLimits data) => Send(nameof(SetExchangeServerTransportLimits), data);

        public void SetExchangeReceiveConnectors(ExchangeReceiveConnectors data) => Send(nameof(SetExchangeReceiveConnectors), data);

        public void SetExchangeReceiveConnector(ExchangeReceiveConnector data) => Send(nameof(SetExchangeReceiveConnector), data);

        public void SetExchangeSendConnectors(ExchangeSendConnectors data) => Send(nameof(SetExchangeSendConnectors), data);

        public void SetExchangeSendConnector(ExchangeSendConnector data) => Send(nameof(SetExchangeSendConnector), data);

        public void SetAllPerformanceCounterCategories(PerformanceCounterCategories data) => Send(nameof(SetAllPerformanceCounterCategories), data);

        public void SetPerformanceCounterInstances(String category, PerformanceCounterInstances data) => Send(nameof(SetPerformanceCounterInstances), category, data);

        public void SetPerformanceCounters(string category, string instance, RalleZa.Types.PerformanceCounters.PerformanceCounters data) => Send(nameof(SetPerformanceCounters), category, instance, data);

        public void SetPerformanceCounterCategories(CounterCategories data) => Send(nameof(SetPerformanceCounterCategories), data);

        public void SetPerformanceCounterCategory(CounterCategory data) => Send(nameof(SetPerformanceCounterCategory), data);

        public void SetPerformanceCounterHistory(CounterHistory data) => Send(nameof(SetPerformanceCounterHistory), data);

        public void SetInstalledApplications(InstalledApplications data) => Send(nameof(SetInstalledApplications), data);

        public void SetInstalledApplicationDetails(InstalledApplicationDetails data) => Send(nameof(SetInstalledApplicationDetails), data);

        public void SetVirtualServer(VirtualServer data) => Send(nameof(SetVirtualServer), data);

        public void SendAgentData(DataPacketDto data) => Send(nameof(SendAgentData), data);

        public void SetVirtualMachineDetails(VirtualMachineDetails data) => Send(nameof(SetVirtualMachineDetails), data);

        public void SetVirtualMachineReplicationStatuses(VirtualMachineReplicationStatuses data) => Send(nameof(SetVirtualMachineReplicationStatuses), data);

        public void SetPrinters(Printers data) => Send(nameof(SetPrinters), data);

        public void SetPrinterDetails(PrinterDetails data) => Send(nameof(SetPrinterDetails), data);

        public void SetScreens(Screens data) => Send(nameof(SetScreens), data);

        public void SetScreenDetails(ScreenDetails data) => Send(nameof(SetScreenDetails), data);

        public void SetWebcamDetails(WebcamDetails data) => Send(nameof(SetWebcamDetails), data);

        public void SetVMwareTopology(VMwareTopology data) => Send(nameof(SetVMwareTopology), data);

        public void SetVMwareDatacenterDetails(VMwareDatacenterDetails data) => Send(nameof(SetVMwareDatacenterDetails), data);

        public void SetVMwareClusterDetails(VMwareClusterDetails data) => Send(nameof(SetVMwareClusterDetails), data);

        public void SetVMwareHostDetails(VMwareHostDetails data) => Send(nameof(SetVMwareHostDetails), data);

        public void SetVMwareVirtualMachineDetails(VMwareVirtualMachineDetails data) => Send(nameof(SetVMwareVirtualMachineDetails), data);

        public void SetVMwareVirtualMachineSnapshots(VMwareVirtualMachineSnapshots data) => Send(nameof(SetVMwareVirtualMachineSnapshots), data);

        public void SetVMwareVirtualMachineSnapshotDetails(VMwareVirtualMachineSnapshot data) => Send(nameof(SetVMwareVirtualMachineSnapshotDetails), data);

        public void SetVMwareEvents(VMwareEvents data) => Send(nameof(SetVMwareEvents), data);

        public void SetVMwareAlarms(VMwareAlarms data) => Send(nameof(SetVMwareAlarms), data);

        public void SetVMwareSearchResult(VMwareSearchResult data) => Send(nameof(SetVMwareSearchResult), data);

        public void SetXenServerHosts(XenServerHosts data) => Send(nameof(SetXenServerHosts), data);

        public void SetXenServerVMs(XenServerVMs data) => Send(nameof(SetXenServerVMs), data);

        public void SetXenServerHostDetails(XenServerHostDetails data) => Send(nameof(SetXenServerHostDetails), data);

        public void SetXenServerVMDetails(XenServerVMDetails data) => Send(nameof(SetXenServerVMDetails), data);

        public void SetXenServerVMSnapshots(XenServerVMSnapshots data) => Send(nameof(SetXenServerVMSnapshots), data);

        public void SetAzureSubscriptions(AzureSubscriptions data) => Send(nameof(SetAzureSubscriptions), data);

        public void SetAzureSubscriptionOverview(AzureSubscriptionOverview data) => Send(nameof(SetAzureSubscriptionOverview), data);

        public void SetAzureSubscriptionDetails(AzureSubscriptionDetails data) => Send(nameof(SetAzureSubscriptionDetails), data);

        public void SetAzureVirtualMachinesInstances(AzureVirtualMachineInstances data) => Send(nameof(SetAzureVirtualMachinesInstances), data);

        public void SetAzureVirtualMachineInstanceDetails(AzureVirtualMachineInstanceDetails data) => Send(nameof(SetAzureVirtualMachineInstanceDetails), data);

        public void SetAmazonRegions(AmazonRegions data) => Send(nameof(SetAmazonRegions), data);

        public void SetAmazonOverview(AmazonOverview data) => Send(nameof(SetAmazonOverview), data);

        public void SetAmazonVirtualMachinesInstances(AmazonVirtualMachineInstances data) => Send(nameof(SetAmazonVirtualMachinesInstances), data);

        public void SetAmazonVirtualMachineInstanceDetails(AmazonVirtualMachineInstanceDetails data) => Send(nameof(SetAmazonVirtualMachineInstanceDetails), data);

        public void SetAmazonAlarms(AmazonAlarms data) => Send(nameof(SetAmazonAlarms), data);

        public void SetAmazonAlarmDetails(AmazonAlarmDetails data) => Send(nameof(SetAmazonAlarmDetails), data);

        public void SetSNMPAgents(SNMPAgents data) => Send(nameof(SetSNMPAgents), data);

        public void SetSNMPAgentVariables(string agent, SNMPAgentVariables data) => Send(nameof(SetSNMPAgentVariables), agent, data);

        public void SetSNMPNotificationVariables(string notificationID, SNMPAgentVariables data) => Send(nameof(SetSNMPNotificationVariables), notificationID, data);

        public void SetSecurity(Security data) => Send(nameof(SetSecurity), data);

        public void SetWindowsBackupOverview(WinBackupOverview data) => Send(nameof(SetWindowsBackupOverview), data);

        public void SetWindowsBackupJobs(WinBackupJobs data) => Send(nameof(SetWindowsBackupJobs), data);

        public void SetAssets(Assets data) => Send(nameof(SetAssets), data);

        public void SetSqlServerInfo(DbServer data) => Send(nameof(SetSqlServerInfo), data);

        public void SetSqlServerDatabases(DbDatabases data) => Send(nameof(SetSqlServerDatabases), data);

        public void SetSqlServerDatabaseTables(DbTables data) => Send(nameof(SetSqlServerDatabaseTables), data);

        public void SetSqlServerLog(SqlServerLogsData data) => Send(nameof(SetSqlServerLog), data);

        public void SetSqlServerQueryResult(SqlQueryResult data) => Send(nameof(SetSqlServerQueryResult), data);

        public void SetSqlServerAgentInfo(SqlServerAgent data) => Send(nameof(SetSqlServerAgentInfo), data);

        public void SetSqlServerAgentJobInfo(SqlServerAgentJobInfo data) => Send(nameof(SetSqlServerAgentJobInfo), data);

        public void SetSqlServerAgentLog(SqlServerAgentLogsData data) => Send(nameof(SetSqlServerAgentLog), data);

        public void SetSqlServerAgentJobHistoryInfo(SqlServerAgentJobsHistoryData data) => Send(nameof(SetSqlServerAgentJobHistoryInfo), data);

        public void SetSqlServerQueryBookmarks(SqlQueryBookmarks data) => Send(nameof(SetSqlServerQueryBookmarks), data);

        public void SetComputerStatistics(ComputerStatistics data) => Send(nameof(SetComputerStatistics), data);

        public void SetComputerReportStatistics(ReportStatistics data) => Send(nameof(SetComputerReportStatistics), data);

        public void SetUserChats(UserChats data) => Send(nameof(SetUserChats), data);

        public void SetUserChat(UserChatDetails data) => Send(nameof(SetUserChat), data);

        public void SetPingResponses(PingResponseResults data) => Send(nameof(SetPingResponses), data);

        public void SetPingResponseHistory(PingResponseResultHistory data) => Send(nameof(SetPingResponseHistory), data);

        public void SetSSLCertificates(SSLCertificates data) => Send(nameof(SetSSLCertificates), data);

        public void SetUrls(WebUrls data) => Send(nameof(SetUrls), data);

        public void SetUrlResponseHistory(WebUrlResponseHistory data) => Send(nameof(SetUrlResponseHistory), data);

        public void SetRDAgents(RDAgents data) => Send(nameof(SetRDAgents), data);

        public void SetRDScores(RDScore[] data) => Send(nameof(SetRDScores), data);

        public void SetPluginPageDetails(string uniqueID, int numberOfParts, PluginPage data) => Send(nameof(SetPluginPageDetails), uniqueID, numberOfParts, data);

        public void AcknowledgeCommandRequest(int data) => Send(nameof(AcknowledgeCommandRequest), data);

        public void SetSCOMOverview(SCOMOverview data) => Send(nameof(SetSCOMOverview), data);

        public void SetSCOMAlerts(SCOMAlerts data) => Send(nameof(SetSCOMAlerts), data);

        public void SetSCOMSearchResults(SCOMSearchResult data) => Send(nameof(SetSCOMSearchResults), data);

        public void SetSCOMMonitoredObjectDetails(SCOMMonitoredObjectDetails data) => Send(nameof(SetSCOMMonitoredObjectDetails), data);

        public void SetSCOMFavorites(SCOMFavorites data) => Send(nameof(SetSCOMFavorites), data);

        public void SetSCOMMonitoredObjectTasks(SCOMMonitoredObjectTasks data) => Send(nameof(SetSCOMMonitoredObjectTasks), data);

        public void SetSCOMMonitoredObjectTaskDetails(SCOMMonitoredObjectTaskDetails data) => Send(nameof(SetSCOMMonitoredObjectTaskDetails), data);

        public void SetSCOMMonitoredObjectTaskResults(SCOMMonitoredObjectTaskResults data) => Send(nameof(SetSCOMMonitoredObjectTaskResults), data);

        public void SetSCOMMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails data) => Send(nameof(SetSCOMMonitoredObjectTaskResultDetails), data);

        public void SetSCOMLatestMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails data) => Send(nameof(SetSCOMLatestMonitoredObjectTaskResultDetails), data);

        public void SetERAOverview(ERAOverview data) => Send(nameof(SetERAOverview), data);

        public void SetERALicenseInfo(ERALicenseInfo data) => Send(nameof(SetERALicenseInfo), data);

        public void SetERAClients(ERAClients data) => Send(nameof(SetERAClients), data);

        public void SetERAClientDetails(ERAClientDetails data) => Send(nameof(SetERAClientDetails), data);

        public void SetERAClientScans(ERAClientScans data) => Send(nameof(SetERAClientScans), data);

        public void SetERAClientScanDetails(ERAClientScanDetails data) => Send(nameof(SetERAClientScanDetails), data);

        public void SetStorageCraftOverview(StorageCraftOverview data) => Send(nameof(SetStorageCraftOverview), data);

        public void SetStorageCraftBackupJobs(StorageCraftBackupJobs data) => Send(nameof(SetStorageCraftBackupJobs), data);

        public void SetStorageCraftBackupJobDetails(StorageCraftBackupJobDetails data) => Send(nameof(SetStorageCraftBackupJobDetails), data);

        public void SetStorageCraftBackupHistory(StorageCraftBackupHistory data) => Send(nameof(SetStorageCraftBackupHistory), data);

        public void SetStorageCraftLicense(StorageCraftLicense data) => Send(nameof(SetStorageCraftLicense), data);

        public void SetWSUSOverview(WSUSOverview data) => Send(nameof(SetWSUSOverview), data);

        public void SetWSUSSynchronizationInfo(WSUSSynchronizationInfo data) => Send(nameof(SetWSUSSynchronizationInfo), data);

        public void SetWSUSSynchronizationHistoryItems(WSUSSynchronizationHistoryItems data) => Send(nameof(SetWSUSSynchronizationHistoryItems), data);

        public void SetWSUSSynchronizationHistoryItemDetails(WSUSSynchronizationHistoryItemDetails data) => Send(nameof(SetWSUSSynchronizationHistoryItemDetails), data);

        public void SetWSUSComputers(WSUSComputers data) => Send(nameof(SetWSUSComputers), data);

        public void SetWSUSSearchComputersResult(WSUSSearchComputersResult data) => Send(nameof(SetWSUSSearchComputersResult), data);

        public void SetWSUSComputerDetails(WSUSComputerDetails data) => Send(nameof(SetWSUSComputerDetails), data);

        public void SetWSUSUpdates(WSUSUpdates data) => Send(nameof(SetWSUSUpdates), data);

        public void SetWSUSSearchUpdatesResult(WSUSSearchUpdatesResult data) => Send(nameof(SetWSUSSearchUpdatesResult), data);

        public void SetWSUSUpdateDetails(WSUSUpdateDetails data) => Send(nameof(SetWSUSUpdateDetails), data);

        public void SetWSUSComputerGroups(WSUSComputerGroups data) => Send(nameof(SetWSUSComputerGroups), data);

        public void SetAutomationRunningTasks(AutomationRunningTasks data) => Send(nameof(SetAutomationRunningTasks), data);

        public void SetAutomationAdHocExecutions(AutomationAdHocExecutions data) => Send(nameof(SetAutomationAdHocExecutions), data);

        public void SetAutomationAdHocExecutionResult(AutomationAdHocExecutionResult result, int resultSize) => Send(nameof(SetAutomationAdHocExecutionResult), result, resultSize);

        public void SetDiscoveryProbeStatusDetails(DiscoveryProbeStatusDetails data) => Send(nameof(SetDiscoveryProbeStatusDetails), data);

        public void SetDiscoveryProbeStatus(DiscoveryProbeStatus data) => Send(nameof(SetDiscoveryProbeStatus), data);

        public void SendDiscoveryProbeSettings(DiscoveryProbeSettings data) => Send(nameof(SendDiscoveryProbeSettings), data);

        public void SetTrackableCommandOutcome(TrackableCommandOutcome data) => Send(nameof(SetTrackableCommandOutcome), data);

        public void SetNetworkDeviceDetails(string deviceMonitoringId, NetworkDeviceDetails data) => Send(nameof(SetNetworkDeviceDetails), deviceMonitoringId, data);

        public void SetNetworkMonitoringProbeStatus(NetworkMonitoringProbeStatus data) => Send(nameof(SetNetworkMonitoringProbeStatus), data);

        public void SetNetworkMonitoringProbeStatusDetails(NetworkMonitoringProbeStatusDetails data) => Send(nameof(SetNetworkMonitoringProbeStatusDetails), data);

        public void SetTerminalStatus(string terminalID, TerminalStatus terminalStatus) => Send(nameof(SetTerminalStatus), terminalID, terminalStatus);

        public void SetSystemFields(SystemFieldsResponse data) => Send(nameof(SetSystemFields), data);

        public void ReportRemoteControlEvent(ReportEventRequest data) => Send(nameof(ReportRemoteControlEvent), data);

        public void SetInstallObveniaBackupAgentTaskStatus(RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus data) => Send(nameof(SetInstallObveniaBackupAgentTaskStatus), data);

        public void ReportDiscoveredBcdrDevices(DiscoveredBcdrDeviceInfo[] data) => Send(nameof(ReportDiscoveredBcdrDevices), data);

        public void SendComputerConfigurations(ComputerConfigurationModel data) => Send(nameof(SendComputerConfigurations), data);

        public void SetFileTransferScores(RDScore[] data) => Send(nameof(SetFileTransferScores), data);

        public void ReportFileTransferEvent(FileTransferEvent data) => Send(nameof(ReportFileTransferEvent), data);

        public void ReportDiscoveredObveniaEdrAgents(ObveniaEdrAgentDataDto data) => Send(nameof(ReportDiscoveredObveniaEdrAgents), data);

        public void SetInstallObveniaEndpointBackupAgentTaskStatus(RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus data) => Send(nameof(SetInstallObveniaEndpointBackupAgentTaskStatus), data);

        public Request[] RegisterOnline() => SendRequest<Request[]>(nameof(RegisterOnline));

        public PCConfiguration GetPCConfigurationToReload() => SendRequest<PCConfiguration>(nameof(GetPCConfigurationToReload));

        public Notification[] GetCurrentNotificationsForComputer() => SendRequest<Notification[]>(nameof(GetCurrentNotificationsForComputer));

        public OSPatchSoftwareFeed[] GetSoftwareGlobalFeeds() => SendRequest<OSPatchSoftwareFeed[]>(nameof(GetSoftwareGlobalFeeds));

        public ServerInfo GetAccountServerInfo() => SendRequest<ServerInfo>(nameof(GetAccountServerInfo));

        public ServerModulesInfo GetServerModulesInfo() => SendRequest<ServerModulesInfo>(nameof(GetServerModulesInfo));

        public AgentAddons GetAgentAddons() => SendRequest<AgentAddons>(nameof(GetAgentAddons));

        public ICollection<NetworkDetailsForAgent> GetNetworksByProbe() => SendRequest<ICollection<NetworkDetailsForAgent>>(nameof(GetNetworksByProbe));

        public String GetRelayAddresses() => SendRequest<String>(nameof(GetRelayAddresses));

        public AgentCommunicationData GetAgentCommunicationData() => SendRequest<AgentCommunicationData>(nameof(GetAgentCommunicationData));

        public Request[] RegisterComputer(ComputerInformation computerInformation) => SendRequest<Request[]>(nameof(RegisterComputer), computerInformation);

        public Requests RegisterSystem(SystemRegistration registration) => SendRequest<Requests>(nameof(RegisterSystem), registration);

        public ServiceUpdateInfo CheckForUpdate(Version currentVersion) => SendRequest<ServiceUpdateInfo>(nameof(CheckForUpdate), currentVersion.ToString());

        public GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(int serialNumber) => SendRequest<GroupPolicyProfilesValue>(nameof(GetGroupPolicyProfilesForComputer), serialNumber);

        public GroupPolicyAgentResponse GetGroupPolicyBytesForComputer(int serialNumber) => SendRequest<GroupPolicyAgentResponse>(nameof(GetGroupPolicyBytesForComputer), serialNumber);

        public ServerModuleInfo GetServerModuleInfo(int moduleId) => SendRequest<ServerModuleInfo>(nameof(GetServerModuleInfo), moduleId);

        public RebrandingSettings GetRebrandingSettings(RebrandingSettingsParameters parameters) => SendRequest<RebrandingSettings>(nameof(GetRebrandingSettings), parameters);

        public AddonAgentStatus GetAddon(int addonId) => SendRequest<AddonAgentStatus>(nameof(GetAddon), addonId);

        public AddonAgentSettingsDetails GetAddonSettings(int addonTypeId) => SendRequest<AddonAgentSettingsDetails>(nameof(GetAddonSettings), addonTypeId);

        public AddonAgentSettingsDetails GetAddonGeneralSettings(int addonTypeId) => SendRequest<AddonAgentSettingsDetails>(nameof(GetAddonGeneralSettings), addonTypeId);

        public AddonAgentLicense GetAddonLicense(int addonTypeId) => SendRequest<AddonAgentLicense>(nameof(GetAddonLicense), addonTypeId);

        public AddonAgentStatus SetAddonStatusDetails(AddonAgentStatusDetails status) => SendRequest<AddonAgentStatus>(nameof(SetAddonStatusDetails), status);

        public AddonAgentStatus SetAddonStatus(AddonAgentStatus status) => SendRequest<AddonAgentStatus>(nameof(SetAddonStatus), status);

        public AddonAgentStatuses SetAddonStatuses(AddonAgentStatuses statuses) => SendRequest<AddonAgentStatuses>(nameof(SetAddonStatuses), statuses);

        public KbArticleCVEInfo[] GetCveInfoForKbArticles(int[] kbArticleIds) => SendRequest<KbArticleCVEInfo[]>(nameof(GetCveInfoForKbArticles), kbArticleIds);

        public UpdateEvaluationResult[] ProcessWindowsUpdatesV2(AvailableUpdate[] availableUpdates, InstalledUpdate[] installedUpdates, HistoryEntry[] historyEntries, WindowsUpdateFailureModel[] failures) => SendRequest<UpdateEvaluationResult[]>(nameof(ProcessWindowsUpdatesV2), availableUpdates, installedUpdates, historyEntries, failures);

        public string BitdefenderGetDownloadLink(BitdefenderPackageRequest packageRequest) => SendRequest<string>(nameof(BitdefenderGetDownloadLink), packageRequest);

        public AutomationTaskData GetAutomationTaskData(AutomationTaskSerialNumber serialNumber) => SendRequest<AutomationTaskData>(nameof(GetAutomationTaskData), serialNumber);

        public AutomationAdHocScriptData GetAutomationAdHocScriptData(string scriptUUID, int accountId, string executionId) => SendRequest<AutomationAdHocScriptData>(nameof(GetAutomationAdHocScriptData), scriptUUID, accountId, executionId);

        public AutomationSetTaskProgressResponse SetAutomationTaskProgress(AutomationTaskProgress progress) => SendRequest<AutomationSetTaskProgressResponse>(nameof(SetAutomationTaskProgress), progress);

        public SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(SetAgentActionStatusParameters parameters) => SendRequest<SetAgentActionStatusResponse>(nameof(SetAutomationWorkflowActionStatus), parameters);

        public DataPacketDto GetVirtualizationData(DataPacketDto packet) => SendRequest<DataPacketDto>(nameof(GetVirtualizationData), packet);

        public bool SendNotification(Notification notification) => SendRequest<bool>(nameof(SendNotification), notification);

        public bool ReportUnexpectedEvent(Event unexpectedEvent) => SendRequest<bool>(nameof(ReportUnexpectedEvent), unexpectedEvent);

        public void SetWSUSSynchronizationFinished(WSUSSynchronizationFinishedArguments arguments) => Send(nameof(SetWSUSSynchronizationFinished), arguments);

        private void Send(string operationName, params object[] arguments)
        {
            client.SendMessage(operationName, ToPayload(arguments), false, DateTime.UtcNow.Add(RequestTimeout));
        }

        /// <summary>
        /// Sends the operation and waits for the answer with the same message id; no answer within the
        /// timeout throws, and the caller falls back to the server.
        /// </summary>
        private T SendRequest<T>(string operationName, params object[] arguments)
        {
            string messageId = Guid.NewGuid().ToString();
            var answer = new TaskCompletionSource<StreamObject>();
            pendingRequests[messageId] = answer;
            try
            {
                client.SendMessage(operationName, ToPayload(arguments), true, DateTime.UtcNow.Add(RequestTimeout), messageId);
                if (!answer.Task.Wait((int)RequestTimeout.TotalMilliseconds, cancellation))
                {
                    throw new TimeoutException("The relay did not answer " + operationName + " in time.");
                }
            }
            finally
            {
                pendingRequests.TryRemove(messageId, out _);
            }

            StreamObject reply = answer.Task.Result;
            return reply.HasContent ? JsonConvert.DeserializeObject<T>(StringValue.Parser.ParseFrom(reply.Content).Value) : default(T);
        }

        private static StringValue ToPayload(object[] arguments)
        {
            return new StringValue { Value = JsonConvert.SerializeObject(arguments) };
        }

        private void OnObjectReceived(StreamObject streamObject)
        {
            if (pendingRequests.TryGetValue(streamObject.MessageId, out var answer))
            {
                answer.TrySetResult(streamObject);
                return;
            }

            if (streamObject.OperationName == nameof(Request) && streamObject.HasContent)
            {
                var request = JsonConvert.DeserializeObject<Request>(StringValue.Parser.ParseFrom(streamObject.Content).Value);
                trace.WriteMessage("Request received over the relay: " + request.Command);
                OnRequestReceived?.Invoke(request);
            }
        }
    }
}
