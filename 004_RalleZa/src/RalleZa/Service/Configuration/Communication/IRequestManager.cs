using System;
using System.Collections.Generic;
using ELLEDEX.Framework.Utils;
using RalleZa.CommandHandlers;
using RalleZa.Common.Types;
using RalleZa.Service.Communication;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.Bitdefender;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Automation.AgentActionStatus;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Discovery;
using RalleZa.Types.FileTransfer;
using RalleZa.Types.GroupPolicies;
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

namespace RalleZa.Service.Configuration.Communication
{
    /// <summary>
    /// What the agent sends to and asks of its management server. The implementation tries the relay
    /// first and falls back to a direct connection to the server.
    /// </summary>
    public interface IRequestManager
    {
        void SetComputerDetails(ComputerDetails data);

        void SetServices(InstalledServices data);

        void SetAllServices(InstalledServices data);

        void SetLoggedInUsers(LoggedInUsers data);

        void RegisterNetworkInterfacesV2(NetworkInterfacesData data);

        void SetNetworkStatuses(NetworkStatuses data);

        void SetTasks(Tasks data);

        void SetProcesses(RunningProcesses data);

        void SetHardDrives(HardDrives data);

        void SetTerminalState(TerminalState data);

        void SetPowerShellState(PowerShellState data);

        void SetHardwareInfo(HardwareInfo data);

        void SetHardwareHistory(HardwareHistory data);

        void SetEventLogSources(EventLogSources data);

        void SetAllEventLogSources(EventLogSources data);

        void SetEventLogItems(String logName, String source, int numberOfItems, EventLogItem[] data);

        void SetEventLogItemsByType(String logName, String source, int numberOfItems, bool byInformation, bool byWarning, bool byError, EventLogItem[] data);

        void SetEventLogItemDetails(String logName, String source, int numberOfItems, EventLogItemDetails data);

        void SetCPUHistory(CPUHistory data);

        void SetMemoryHistory(MemoryHistory data);

        void SetNetworkHistory(NetworkHistory data);

        void SetPingHistories(PingHistory[] data);

        void SetPingHistory(String address, PingHistory data);

        void SetPortStatuses(String address, PortStatuses data);

        void ReportErrors(ErrorType data);

        void SetIISDetails(IISDetails data);

        void SetIISWebSites(IISWebSites data);

        void SetIISApplicationPools(IISApplicationPools data);

        void SetADDetails(ADDetails data);

        void SetADUser(ADUser data);

        void SetADUserGroups(ADUserGroups data);

        void SetADUserSearchResult(ADUserSearchResult data);

        void SetADLockedUsers(ADLockedUsers data);

        void SetADGroup(ADGroup data);

        void SetADGroupSearchResult(ADGroupSearchResult data);

        void SetPCConfiguration(PCConfiguration data, bool updateLocal);

        void SetFolderContent(FolderContent data);

        void SetFileContent(FileContent data);

        void SendDiagnosticLogsPackage(string relativeDestinationPath, FileContent data);

        void SetFileTail(FileTail data);

        void SetWUUpdatesStatus(WUStatus data);

        void SetExchangeServers(ExchangeServers data);

        void SetExchangeMailboxes(ExchangeMailboxesSearchResult data);

        void SetExchangeMailbox(ExchangeMailbox data);

        void SetExchangeMailboxStatistics(ExchangeMailboxStatistics data);

        void SetExchangeMailboxMAPIConnectivity(ExchangeMailboxMAPIConnectivity data);

        void SetExchangeActiveQueues(ExchangeQueues data);

        void SetExchangeQueue(ExchangeQueue data);

        void SetExchangeServerHealth(ExchangeServerHealth data);

        void SetExchangeMailboxProtocols(ExchangeMailboxProtocols data);

        void SetExchangeDatabases(ExchangeDatabases data);

        void SetExchangeDatabase(ExchangeDatabase data);

        void SetExchangeReplicationHealthTestResults(ExchangeReplicationTestResults data);

        void SetExchangeServerTransportLimits(ExchangeServerTransportLimits data);

        void SetExchangeReceiveConnectors(ExchangeReceiveConnectors data);

        void SetExchangeReceiveConnector(ExchangeReceiveConnector data);

        void SetExchangeSendConnectors(ExchangeSendConnectors data);

        void SetExchangeSendConnector(ExchangeSendConnector data);

        void SetAllPerformanceCounterCategories(PerformanceCounterCategories data);

        void SetPerformanceCounterInstances(String category, PerformanceCounterInstances data);

        void SetPerformanceCounters(string category, string instance, RalleZa.Types.PerformanceCounters.PerformanceCounters data);

        void SetPerformanceCounterCategories(CounterCategories data);

        void SetPerformanceCounterCategory(CounterCategory data);

        void SetPerformanceCounterHistory(CounterHistory data);

        void SetInstalledApplications(InstalledApplications data);

        void SetInstalledApplicationDetails(InstalledApplicationDetails data);

        void SetVirtualServer(VirtualServer data);

        void SendAgentData(DataPacketDto data);

        void SetVirtualMachineDetails(VirtualMachineDetails data);

        void SetVirtualMachineReplicationStatuses(VirtualMachineReplicationStatuses data);

        void SetPrinters(Printers data);

        void SetPrinterDetails(PrinterDetails data);

        void SetScreens(Screens data);

        void SetScreenDetails(ScreenDetails data);

        void SetWebcamDetails(WebcamDetails data);

        void SetVMwareTopology(VMwareTopology data);

        void SetVMwareDatacenterDetails(VMwareDatacenterDetails data);

        void SetVMwareClusterDetails(VMwareClusterDetails data);

        void SetVMwareHostDetails(VMwareHostDetails data);

        void SetVMwareVirtualMachineDetails(VMwareVirtualMachineDetails data);

        void SetVMwareVirtualMachineSnapshots(VMwareVirtualMachineSnapshots data);

        void SetVMwareVirtualMachineSnapshotDetails(VMwareVirtualMachineSnapshot data);

        void SetVMwareEvents(VMwareEvents data);

        void SetVMwareAlarms(VMwareAlarms data);

        void SetVMwareSearchResult(VMwareSearchResult data);

        void SetXenServerHosts(XenServerHosts data);

        void SetXenServerVMs(XenServerVMs data);

        void SetXenServerHostDetails(XenServerHostDetails data);

        void SetXenServerVMDetails(XenServerVMDetails data);

        void SetXenServerVMSnapshots(XenServerVMSnapshots data);

        void SetAzureSubscriptions(AzureSubscriptions data);

        void SetAzureSubscriptionOverview(AzureSubscriptionOverview data);

        void SetAzureSubscriptionDetails(AzureSubscriptionDetails data);

        void SetAzureVirtualMachinesInstances(AzureVirtualMachineInstances data);

        void SetAzureVirtualMachineInstanceDetails(AzureVirtualMachineInstanceDetails data);

        void SetAmazonRegions(AmazonRegions data);

        void SetAmazonOverview(AmazonOverview data);

        void SetAmazonVirtualMachinesInstances(AmazonVirtualMachineInstances data);

        void SetAmazonVirtualMachineInstanceDetails(AmazonVirtualMachineInstanceDetails data);

        void SetAmazonAlarms(AmazonAlarms data);

        void SetAmazonAlarmDetails(AmazonAlarmDetails data);

        void SetSNMPAgents(SNMPAgents data);

        void SetSNMPAgentVariables(string agent, SNMPAgentVariables data);

        void SetSNMPNotificationVariables(string notificationID, SNMPAgentVariables data);

        void SetSecurity(Security data);

        void SetWindowsBackupOverview(WinBackupOverview data);

        void SetWindowsBackupJobs(WinBackupJobs data);

        void SetAssets(Assets data);

        void SetSqlServerInfo(DbServer data);

        void SetSqlServerDatabases(DbDatabases data);

        void SetSqlServerDatabaseTables(DbTables data);

        void SetSqlServerLog(SqlServerLogsData data);

        void SetSqlServerQueryResult(SqlQueryResult data);

        void SetSqlServerAgentInfo(SqlServerAgent data);

        void SetSqlServerAgentJobInfo(SqlServerAgentJobInfo data);

        void SetSqlServerAgentLog(SqlServerAgentLogsData data);

        void SetSqlServerAgentJobHistoryInfo(SqlServerAgentJobsHistoryData data);

        void SetSqlServerQueryBookmarks(SqlQueryBookmarks data);

        void SetComputerStatistics(ComputerStatistics data);

        void SetComputerReportStatistics(ReportStatistics data);

        void SetUserChats(UserChats data);

        void SetUserChat(UserChatDetails data);

        void SetPingResponses(PingResponseResults data);

        void SetPingResponseHistory(PingResponseResultHistory data);

        void SetSSLCertificates(SSLCertificates data);

        void SetUrls(WebUrls data);

        void SetUrlResponseHistory(WebUrlResponseHistory data);

        void SetRDAgents(RDAgents data);

        void SetRDScores(RDScore[] data);

        void SetPluginPageDetails(string uniqueID, int numberOfParts, PluginPage data);

        void AcknowledgeCommandRequest(int data);

        void SetSCOMOverview(SCOMOverview data);

        void SetSCOMAlerts(SCOMAlerts data);

        void SetSCOMSearchResults(SCOMSearchResult data);

        void SetSCOMMonitoredObjectDetails(SCOMMonitoredObjectDetails data);

        void SetSCOMFavorites(SCOMFavorites data);

        void SetSCOMMonitoredObjectTasks(SCOMMonitoredObjectTasks data);

        void SetSCOMMonitoredObjectTaskDetails(SCOMMonitoredObjectTaskDetails data);

        void SetSCOMMonitoredObjectTaskResults(SCOMMonitoredObjectTaskResults data);

        void SetSCOMMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails data);

        void SetSCOMLatestMonitoredObjectTaskResultDetails(SCOMMonitoredObjectTaskResultDetails data);

        void SetERAOverview(ERAOverview data);

        void SetERALicenseInfo(ERALicenseInfo data);

        void SetERAClients(ERAClients data);

        void SetERAClientDetails(ERAClientDetails data);

        void SetERAClientScans(ERAClientScans data);

        void SetERAClientScanDetails(ERAClientScanDetails data);

        void SetStorageCraftOverview(StorageCraftOverview data);

        void SetStorageCraftBackupJobs(StorageCraftBackupJobs data);

        void SetStorageCraftBackupJobDetails(StorageCraftBackupJobDetails data);

        void SetStorageCraftBackupHistory(StorageCraftBackupHistory data);

        void SetStorageCraftLicense(StorageCraftLicense data);

        void SetWSUSOverview(WSUSOverview data);

        void SetWSUSSynchronizationInfo(WSUSSynchronizationInfo data);

        void SetWSUSSynchronizationHistoryItems(WSUSSynchronizationHistoryItems data);

        void SetWSUSSynchronizationHistoryItemDetails(WSUSSynchronizationHistoryItemDetails data);

        void SetWSUSComputers(WSUSComputers data);

        void SetWSUSSearchComputersResult(WSUSSearchComputersResult data);

        void SetWSUSComputerDetails(WSUSComputerDetails data);

        void SetWSUSUpdates(WSUSUpdates data);

        void SetWSUSSearchUpdatesResult(WSUSSearchUpdatesResult data);

        void SetWSUSUpdateDetails(WSUSUpdateDetails data);

        void SetWSUSComputerGroups(WSUSComputerGroups data);

        void SetAutomationRunningTasks(AutomationRunningTasks data);

        void SetAutomationAdHocExecutions(AutomationAdHocExecutions data);

        void SetAutomationAdHocExecutionResult(AutomationAdHocExecutionResult result, int resultSize);

        void SetDiscoveryProbeStatusDetails(DiscoveryProbeStatusDetails data);

        void SetDiscoveryProbeStatus(DiscoveryProbeStatus data);

        void SendDiscoveryProbeSettings(DiscoveryProbeSettings data);

        void SetTrackableCommandOutcome(TrackableCommandOutcome data);

        void SetNetworkDeviceDetails(string deviceMonitoringId, NetworkDeviceDetails data);

        void SetNetworkMonitoringProbeStatus(NetworkMonitoringProbeStatus data);

        void SetNetworkMonitoringProbeStatusDetails(NetworkMonitoringProbeStatusDetails data);

        void SetTerminalStatus(string terminalID, TerminalStatus terminalStatus);

        void SetSystemFields(SystemFieldsResponse data);

        void ReportRemoteControlEvent(ReportEventRequest data);

        void SetInstallObveniaBackupAgentTaskStatus(RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus data);

        void ReportDiscoveredBcdrDevices(DiscoveredBcdrDeviceInfo[] data);

        void SendComputerConfigurations(ComputerConfigurationModel data);

        void SetFileTransferScores(RDScore[] data);

        void ReportFileTransferEvent(FileTransferEvent data);

        void ReportDiscoveredObveniaEdrAgents(ObveniaEdrAgentDataDto data);

        void SetInstallObveniaEndpointBackupAgentTaskStatus(RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus data);

        Request[] RegisterOnline();

        Request[] RegisterComputer(ComputerInformation computerInformation, bool autoUpdate);

        Requests RegisterSystem(SystemRegistration registration);

        ServiceUpdateInfo CheckForUpdate(Version currentVersion);

        ServerInfo GetAccountServerInfo();

        PCConfiguration GetPCConfigurationToReload();

        Notification[] GetCurrentNotificationsForComputer();

        GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(int serialNumber);

        GroupPolicyAgentResponse GetGroupPolicyBytesForComputer(int serialNumber);

        ServerModuleInfo GetServerModuleInfo(int moduleId);

        AgentCommunicationData GetAgentCommunicationData();

        ICollection<NetworkDetailsForAgent> GetNetworksByProbe();

        String GetRelayAddresses();

        ServerModulesInfo GetServerModulesInfo();

        RebrandingSettings GetRebrandingSettings(RebrandingSettingsParameters parameters);

        AgentAddons GetAgentAddons();

        AddonAgentStatus GetAddon(int addonId);

        AddonAgentSettingsDetails GetAddonSettings(int addonTypeId);

        AddonAgentSettingsDetails GetAddonGeneralSettings(int addonTypeId);

        AddonAgentLicense GetAddonLicense(int addonTypeId);

        AddonAgentStatus SetAddonStatusDetails(AddonAgentStatusDetails status);

        AddonAgentStatus SetAddonStatus(AddonAgentStatus status);

        AddonAgentStatuses SetAddonStatuses(AddonAgentStatuses statuses);

        OSPatchSoftwareFeed[] GetSoftwareGlobalFeeds();

        KbArticleCVEInfo[] GetCveInfoForKbArticles(int[] kbArticleIds);

        UpdateEvaluationResult[] ProcessWindowsUpdatesV2(AvailableUpdate[] availableUpdates, InstalledUpdate[] installedUpdates, HistoryEntry[] historyEntries, WindowsUpdateFailureModel[] failures);

        string BitdefenderGetDownloadLink(BitdefenderPackageRequest packageRequest);

        AutomationTaskData GetAutomationTaskData(AutomationTaskSerialNumber serialNumber);

        AutomationAdHocScriptData GetAutomationAdHocScriptData(string scriptUUID, int accountId, string executionId);

        AutomationSetTaskProgressResponse SetAutomationTaskProgress(AutomationTaskProgress progress);

        SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(SetAgentActionStatusParameters parameters);

        DataPacketDto GetVirtualizationData(DataPacketDto packet);

        bool SendNotification(Notification notification, ConnectionRequestor? requestor);

        bool ReportUnexpectedEvent(Event unexpectedEvent);

        void SetWSUSSynchronizationFinished(WSUSSynchronizationFinishedArguments arguments);
    }
}
