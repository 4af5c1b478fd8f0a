namespace RalleZa.Service.ServerService
{
    using System.ServiceModel;
    using PCMonitorTypes;

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        
        private BeginOperationDelegate onBeginGetAddonDelegate;
        
        private EndOperationDelegate onEndGetAddonDelegate;
        
        private System.Threading.SendOrPostCallback onGetAddonCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAddonSettingsDelegate;
        
        private EndOperationDelegate onEndGetAddonSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAddonSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAddonStatusDelegate;
        
        private EndOperationDelegate onEndSetAddonStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetAddonStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAddonStatusesDelegate;
        
        private EndOperationDelegate onEndSetAddonStatusesDelegate;
        
        private System.Threading.SendOrPostCallback onSetAddonStatusesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAddonStatusDetailsDelegate;
        
        private EndOperationDelegate onEndSetAddonStatusDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAddonStatusDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAddonLicenseDelegate;
        
        private EndOperationDelegate onEndGetAddonLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onGetAddonLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAddonGeneralSettingsDelegate;
        
        private EndOperationDelegate onEndGetAddonGeneralSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAddonGeneralSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDiscoveryProbeStatusDetailsDelegate;
        
        private EndOperationDelegate onEndSetDiscoveryProbeStatusDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetDiscoveryProbeStatusDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDiscoveryProbeStatusDelegate;
        
        private EndOperationDelegate onEndSetDiscoveryProbeStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetDiscoveryProbeStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDiscoveryProbeSettingsDelegate;
        
        private EndOperationDelegate onEndSetDiscoveryProbeSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSetDiscoveryProbeSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSupportInfoAndLogoUpdatesDelegate;
        
        private EndOperationDelegate onEndGetSupportInfoAndLogoUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onGetSupportInfoAndLogoUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRebrandingSettingsDelegate;
        
        private EndOperationDelegate onEndGetRebrandingSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRebrandingSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOrganizationalTreeDelegate;
        
        private EndOperationDelegate onEndGetOrganizationalTreeDelegate;
        
        private System.Threading.SendOrPostCallback onGetOrganizationalTreeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAgentGroupDelegate;
        
        private EndOperationDelegate onEndGetAgentGroupDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCentralManagementVersionDelegate;
        
        private EndOperationDelegate onEndGetCentralManagementVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCentralManagementVersionCompletedDelegate;
        
        private BeginOperationDelegate onBeginUnregisterSystemDelegate;
        
        private EndOperationDelegate onEndUnregisterSystemDelegate;
        
        private System.Threading.SendOrPostCallback onUnregisterSystemCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetServerSupportedFeaturesDelegate;
        
        private EndOperationDelegate onEndGetServerSupportedFeaturesDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerSupportedFeaturesCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangeAgentGroupIdDelegate;
        
        private EndOperationDelegate onEndChangeAgentGroupIdDelegate;
        
        private System.Threading.SendOrPostCallback onChangeAgentGroupIdCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetTrackableCommandOutcomeDelegate;
        
        private EndOperationDelegate onEndSetTrackableCommandOutcomeDelegate;
        
        private System.Threading.SendOrPostCallback onSetTrackableCommandOutcomeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetEnrolledNetworkDevicesDelegate;
        
        private EndOperationDelegate onEndGetEnrolledNetworkDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetEnrolledNetworkDevicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNetworksByProbeDelegate;
        
        private EndOperationDelegate onEndGetNetworksByProbeDelegate;
        
        private System.Threading.SendOrPostCallback onGetNetworksByProbeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkDeviceDetailsDelegate;
        
        private EndOperationDelegate onEndSetNetworkDeviceDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkDeviceDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterSystemDelegate;
        
        private EndOperationDelegate onEndRegisterSystemDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterSystemCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkMonitoringProbeStatusDelegate;
        
        private EndOperationDelegate onEndSetNetworkMonitoringProbeStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkMonitoringProbeStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkMonitoringProbeStatusDetailsDelegate;
        
        private EndOperationDelegate onEndSetNetworkMonitoringProbeStatusDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkMonitoringProbeStatusDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetTerminalStatusDelegate;
        
        private EndOperationDelegate onEndSetTerminalStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetTerminalStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSystemFieldsDelegate;
        
        private EndOperationDelegate onEndSetSystemFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSystemFieldsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAdaptedSystemFieldsDelegate;
        
        private EndOperationDelegate onEndSetAdaptedSystemFieldsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAdaptedSystemFieldsCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportUnexpectedEventDelegate;
        
        private EndOperationDelegate onEndReportUnexpectedEventDelegate;
        
        private System.Threading.SendOrPostCallback onReportUnexpectedEventCompletedDelegate;
        
        private BeginOperationDelegate onBeginBitdefenderGetDownloadLinkDelegate;
        
        private EndOperationDelegate onEndBitdefenderGetDownloadLinkDelegate;
        
        private System.Threading.SendOrPostCallback onBitdefenderGetDownloadLinkCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportRemoteControlEventDelegate;
        
        private EndOperationDelegate onEndReportRemoteControlEventDelegate;
        
        private System.Threading.SendOrPostCallback onReportRemoteControlEventCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateInternalRequestDelegate;
        
        private EndOperationDelegate onEndCreateInternalRequestDelegate;
        
        private System.Threading.SendOrPostCallback onCreateInternalRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAgentInternalRequestStatusDelegate;
        
        private EndOperationDelegate onEndGetAgentInternalRequestStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentInternalRequestStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSoftwareFeedsDelegate;
        
        private EndOperationDelegate onEndGetSoftwareFeedsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSoftwareFeedsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetInstallObveniaBackupAgentTaskStatusDelegate;
        
        private EndOperationDelegate onEndSetInstallObveniaBackupAgentTaskStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetInstallObveniaBackupAgentTaskStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetInstallObveniaEndpointBackupAgentTaskStatusDelegate;
        
        private EndOperationDelegate onEndSetInstallObveniaEndpointBackupAgentTaskStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetInstallObveniaEndpointBackupAgentTaskStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportDiscoveredBcdrDevicesDelegate;
        
        private EndOperationDelegate onEndReportDiscoveredBcdrDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onReportDiscoveredBcdrDevicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportDiscoveredObveniaEdrAgentsDelegate;
        
        private EndOperationDelegate onEndReportDiscoveredObveniaEdrAgentsDelegate;
        
        private System.Threading.SendOrPostCallback onReportDiscoveredObveniaEdrAgentsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendComputerConfigurationsDelegate;
        
        private EndOperationDelegate onEndSendComputerConfigurationsDelegate;
        
        private System.Threading.SendOrPostCallback onSendComputerConfigurationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRelayAddressesDelegate;
        
        private EndOperationDelegate onEndGetRelayAddressesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRelayAddressesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetFileTransferScoresDelegate;
        
        private EndOperationDelegate onEndSetFileTransferScoresDelegate;
        
        private System.Threading.SendOrPostCallback onSetFileTransferScoresCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportFileTransferEventDelegate;
        
        private EndOperationDelegate onEndReportFileTransferEventDelegate;
        
        private System.Threading.SendOrPostCallback onReportFileTransferEventCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportFileActionPrecheckStatusDelegate;
        
        private EndOperationDelegate onEndReportFileActionPrecheckStatusDelegate;
        
        private System.Threading.SendOrPostCallback onReportFileActionPrecheckStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportFileActionEventDelegate;
        
        private EndOperationDelegate onEndReportFileActionEventDelegate;
        
        private System.Threading.SendOrPostCallback onReportFileActionEventCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPerformanceCounterInstancesDelegate;
        
        private EndOperationDelegate onEndSetPerformanceCounterInstancesDelegate;
        
        private System.Threading.SendOrPostCallback onSetPerformanceCounterInstancesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPerformanceCountersDelegate;
        
        private EndOperationDelegate onEndSetPerformanceCountersDelegate;
        
        private System.Threading.SendOrPostCallback onSetPerformanceCountersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPerformanceCounterCategoriesDelegate;
        
        private EndOperationDelegate onEndSetPerformanceCounterCategoriesDelegate;
        
        private System.Threading.SendOrPostCallback onSetPerformanceCounterCategoriesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPerformanceCounterCategoryDelegate;
        
        private EndOperationDelegate onEndSetPerformanceCounterCategoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetPerformanceCounterCategoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPerformanceCounterHistoryDelegate;
        
        private EndOperationDelegate onEndSetPerformanceCounterHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetPerformanceCounterHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetInstalledApplicationsDelegate;
        
        private EndOperationDelegate onEndSetInstalledApplicationsDelegate;
        
        private System.Threading.SendOrPostCallback onSetInstalledApplicationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetInstalledApplicationDetailsDelegate;
        
        private EndOperationDelegate onEndSetInstalledApplicationDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetInstalledApplicationDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVirtualServerDelegate;
        
        private EndOperationDelegate onEndSetVirtualServerDelegate;
        
        private System.Threading.SendOrPostCallback onSetVirtualServerCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVirtualMachineDetailsDelegate;
        
        private EndOperationDelegate onEndSetVirtualMachineDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVirtualMachineDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVirtualMachineReplicationStatusesDelegate;
        
        private EndOperationDelegate onEndSetVirtualMachineReplicationStatusesDelegate;
        
        private System.Threading.SendOrPostCallback onSetVirtualMachineReplicationStatusesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareTopologyDelegate;
        
        private EndOperationDelegate onEndSetVMwareTopologyDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareTopologyCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareDatacenterDetailsDelegate;
        
        private EndOperationDelegate onEndSetVMwareDatacenterDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareDatacenterDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareClusterDetailsDelegate;
        
        private EndOperationDelegate onEndSetVMwareClusterDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareClusterDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareHostDetailsDelegate;
        
        private EndOperationDelegate onEndSetVMwareHostDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareHostDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareVirtualMachineDetailsDelegate;
        
        private EndOperationDelegate onEndSetVMwareVirtualMachineDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareVirtualMachineDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareSearchResultDelegate;
        
        private EndOperationDelegate onEndSetVMwareSearchResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareSearchResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareVirtualMachineSnapshotsDelegate;
        
        private EndOperationDelegate onEndSetVMwareVirtualMachineSnapshotsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareVirtualMachineSnapshotsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareVirtualMachineSnapshotDetailsDelegate;
        
        private EndOperationDelegate onEndSetVMwareVirtualMachineSnapshotDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareVirtualMachineSnapshotDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareEventsDelegate;
        
        private EndOperationDelegate onEndSetVMwareEventsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareEventsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVMwareAlarmsDelegate;
        
        private EndOperationDelegate onEndSetVMwareAlarmsDelegate;
        
        private System.Threading.SendOrPostCallback onSetVMwareAlarmsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetScreensDelegate;
        
        private EndOperationDelegate onEndSetScreensDelegate;
        
        private System.Threading.SendOrPostCallback onSetScreensCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetScreenDetailsDelegate;
        
        private EndOperationDelegate onEndSetScreenDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetScreenDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWebcamDetailsDelegate;
        
        private EndOperationDelegate onEndSetWebcamDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWebcamDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPrintersDelegate;
        
        private EndOperationDelegate onEndSetPrintersDelegate;
        
        private System.Threading.SendOrPostCallback onSetPrintersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPrinterDetailsDelegate;
        
        private EndOperationDelegate onEndSetPrinterDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetPrinterDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPluginPageDetailsDelegate;
        
        private EndOperationDelegate onEndSetPluginPageDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetPluginPageDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangeAccountPasswordDelegate;
        
        private EndOperationDelegate onEndChangeAccountPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangeAccountPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginAcknowledgeCommandRequestDelegate;
        
        private EndOperationDelegate onEndAcknowledgeCommandRequestDelegate;
        
        private System.Threading.SendOrPostCallback onAcknowledgeCommandRequestCompletedDelegate;
        
        private BeginOperationDelegate onBeginResetAccountPasswordDelegate;
        
        private EndOperationDelegate onEndResetAccountPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onResetAccountPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendUsernameReminderDelegate;
        
        private EndOperationDelegate onEndSendUsernameReminderDelegate;
        
        private System.Threading.SendOrPostCallback onSendUsernameReminderCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestTwoStepAuthenticationDelegate;
        
        private EndOperationDelegate onEndRequestTwoStepAuthenticationDelegate;
        
        private System.Threading.SendOrPostCallback onRequestTwoStepAuthenticationCompletedDelegate;
        
        private BeginOperationDelegate onBeginValidateTwoStepAuthenticationDelegate;
        
        private EndOperationDelegate onEndValidateTwoStepAuthenticationDelegate;
        
        private System.Threading.SendOrPostCallback onValidateTwoStepAuthenticationCompletedDelegate;
        
        private BeginOperationDelegate onBeginRequestTwoStepAuthentication2Delegate;
        
        private EndOperationDelegate onEndRequestTwoStepAuthentication2Delegate;
        
        private System.Threading.SendOrPostCallback onRequestTwoStepAuthentication2CompletedDelegate;
        
        private BeginOperationDelegate onBeginProcessTwoStepAuthorizationDelegate;
        
        private EndOperationDelegate onEndProcessTwoStepAuthorizationDelegate;
        
        private System.Threading.SendOrPostCallback onProcessTwoStepAuthorizationCompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckTwoStepAuthorizationDelegate;
        
        private EndOperationDelegate onEndCheckTwoStepAuthorizationDelegate;
        
        private System.Threading.SendOrPostCallback onCheckTwoStepAuthorizationCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerInfoDelegate;
        
        private EndOperationDelegate onEndSetSqlServerInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerDatabasesDelegate;
        
        private EndOperationDelegate onEndSetSqlServerDatabasesDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerDatabasesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerDatabaseTablesDelegate;
        
        private EndOperationDelegate onEndSetSqlServerDatabaseTablesDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerDatabaseTablesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerLogDelegate;
        
        private EndOperationDelegate onEndSetSqlServerLogDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerLogCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerQueryResultDelegate;
        
        private EndOperationDelegate onEndSetSqlServerQueryResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerQueryResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerAgentInfoDelegate;
        
        private EndOperationDelegate onEndSetSqlServerAgentInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerAgentInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerAgentJobInfoDelegate;
        
        private EndOperationDelegate onEndSetSqlServerAgentJobInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerAgentJobInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerAgentLogDelegate;
        
        private EndOperationDelegate onEndSetSqlServerAgentLogDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerAgentLogCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerAgentJobHistoryInfoDelegate;
        
        private EndOperationDelegate onEndSetSqlServerAgentJobHistoryInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerAgentJobHistoryInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSqlServerQueryBookmarksDelegate;
        
        private EndOperationDelegate onEndSetSqlServerQueryBookmarksDelegate;
        
        private System.Threading.SendOrPostCallback onSetSqlServerQueryBookmarksCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetComputerStatisticsDelegate;
        
        private EndOperationDelegate onEndSetComputerStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onSetComputerStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetComputerReportStatisticsDelegate;
        
        private EndOperationDelegate onEndSetComputerReportStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onSetComputerReportStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUserChatsDelegate;
        
        private EndOperationDelegate onEndSetUserChatsDelegate;
        
        private System.Threading.SendOrPostCallback onSetUserChatsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUserChatDetailsDelegate;
        
        private EndOperationDelegate onEndSetUserChatDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetUserChatDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetReportCollectionSettingsDelegate;
        
        private EndOperationDelegate onEndGetReportCollectionSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetReportCollectionSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetReportCollectionSettingsDelegate;
        
        private EndOperationDelegate onEndSetReportCollectionSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onSetReportCollectionSettingsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPoliciesDelegate;
        
        private EndOperationDelegate onEndGetGroupPoliciesDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPoliciesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyXmlDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyXmlDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyXmlCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyBytesDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyBytesDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyBytesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetGroupPolicyXmlDelegate;
        
        private EndOperationDelegate onEndSetGroupPolicyXmlDelegate;
        
        private System.Threading.SendOrPostCallback onSetGroupPolicyXmlCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetGroupPolicyBytesDelegate;
        
        private EndOperationDelegate onEndSetGroupPolicyBytesDelegate;
        
        private System.Threading.SendOrPostCallback onSetGroupPolicyBytesCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteGroupPolicyDelegate;
        
        private EndOperationDelegate onEndDeleteGroupPolicyDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteGroupPolicyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyValueDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyValueDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyValueCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyValueForComputerDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyValueForComputerDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyValueForComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyProfilesForComputerDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyProfilesForComputerDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyProfilesForComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyProfilesAdaptedForComputerDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyBytesByIdentifierDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyBytesByIdentifierDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyBytesByIdentifierCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetGroupPolicyBytesByGroupNameDelegate;
        
        private EndOperationDelegate onEndGetGroupPolicyBytesByGroupNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetGroupPolicyBytesByGroupNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPingResponsesDelegate;
        
        private EndOperationDelegate onEndSetPingResponsesDelegate;
        
        private System.Threading.SendOrPostCallback onSetPingResponsesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPingResponseHistoryDelegate;
        
        private EndOperationDelegate onEndSetPingResponseHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetPingResponseHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSSLCertificatesDelegate;
        
        private EndOperationDelegate onEndSetSSLCertificatesDelegate;
        
        private System.Threading.SendOrPostCallback onSetSSLCertificatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetXenServerHostsDelegate;
        
        private EndOperationDelegate onEndSetXenServerHostsDelegate;
        
        private System.Threading.SendOrPostCallback onSetXenServerHostsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetXenServerVMsDelegate;
        
        private EndOperationDelegate onEndSetXenServerVMsDelegate;
        
        private System.Threading.SendOrPostCallback onSetXenServerVMsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetXenServerHostDetailsDelegate;
        
        private EndOperationDelegate onEndSetXenServerHostDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetXenServerHostDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetXenServerVMDetailsDelegate;
        
        private EndOperationDelegate onEndSetXenServerVMDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetXenServerVMDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetXenServerVMSnapshotsDelegate;
        
        private EndOperationDelegate onEndSetXenServerVMSnapshotsDelegate;
        
        private System.Threading.SendOrPostCallback onSetXenServerVMSnapshotsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUrlsDelegate;
        
        private EndOperationDelegate onEndSetUrlsDelegate;
        
        private System.Threading.SendOrPostCallback onSetUrlsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetUrlResponseHistoryDelegate;
        
        private EndOperationDelegate onEndSetUrlResponseHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetUrlResponseHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRDAgentsDelegate;
        
        private EndOperationDelegate onEndSetRDAgentsDelegate;
        
        private System.Threading.SendOrPostCallback onSetRDAgentsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRDScoresDelegate;
        
        private EndOperationDelegate onEndSetRDScoresDelegate;
        
        private System.Threading.SendOrPostCallback onSetRDScoresCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAmazonRegionsDelegate;
        
        private EndOperationDelegate onEndSetAmazonRegionsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAmazonRegionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAmazonOverviewDelegate;
        
        private EndOperationDelegate onEndSetAmazonOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetAmazonOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAmazonVirtualMachinesInstancesDelegate;
        
        private EndOperationDelegate onEndSetAmazonVirtualMachinesInstancesDelegate;
        
        private System.Threading.SendOrPostCallback onSetAmazonVirtualMachinesInstancesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAmazonVirtualMachineInstanceDetailsDelegate;
        
        private EndOperationDelegate onEndSetAmazonVirtualMachineInstanceDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAmazonAlarmsDelegate;
        
        private EndOperationDelegate onEndSetAmazonAlarmsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAmazonAlarmsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAmazonAlarmDetailsDelegate;
        
        private EndOperationDelegate onEndSetAmazonAlarmDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAmazonAlarmDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAzureSubscriptionsDelegate;
        
        private EndOperationDelegate onEndSetAzureSubscriptionsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAzureSubscriptionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAzureSubscriptionOverviewDelegate;
        
        private EndOperationDelegate onEndSetAzureSubscriptionOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetAzureSubscriptionOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAzureSubscriptionDetailsDelegate;
        
        private EndOperationDelegate onEndSetAzureSubscriptionDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAzureSubscriptionDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAzureVirtualMachinesInstancesDelegate;
        
        private EndOperationDelegate onEndSetAzureVirtualMachinesInstancesDelegate;
        
        private System.Threading.SendOrPostCallback onSetAzureVirtualMachinesInstancesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAzureVirtualMachineInstanceDetailsDelegate;
        
        private EndOperationDelegate onEndSetAzureVirtualMachineInstanceDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAzureVirtualMachineInstanceDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSNMPAgentsDelegate;
        
        private EndOperationDelegate onEndSetSNMPAgentsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSNMPAgentsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSNMPAgentVariablesDelegate;
        
        private EndOperationDelegate onEndSetSNMPAgentVariablesDelegate;
        
        private System.Threading.SendOrPostCallback onSetSNMPAgentVariablesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSNMPNotificationVariablesDelegate;
        
        private EndOperationDelegate onEndSetSNMPNotificationVariablesDelegate;
        
        private System.Threading.SendOrPostCallback onSetSNMPNotificationVariablesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSecurityDelegate;
        
        private EndOperationDelegate onEndSetSecurityDelegate;
        
        private System.Threading.SendOrPostCallback onSetSecurityCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWindowsBackupOverviewDelegate;
        
        private EndOperationDelegate onEndSetWindowsBackupOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetWindowsBackupOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWindowsBackupJobsDelegate;
        
        private EndOperationDelegate onEndSetWindowsBackupJobsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWindowsBackupJobsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAssetsDelegate;
        
        private EndOperationDelegate onEndSetAssetsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAssetsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMOverviewDelegate;
        
        private EndOperationDelegate onEndSetSCOMOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMAlertsDelegate;
        
        private EndOperationDelegate onEndSetSCOMAlertsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMAlertsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMSearchResultsDelegate;
        
        private EndOperationDelegate onEndSetSCOMSearchResultsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMSearchResultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMMonitoredObjectDetailsDelegate;
        
        private EndOperationDelegate onEndSetSCOMMonitoredObjectDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMFavoritesDelegate;
        
        private EndOperationDelegate onEndSetSCOMFavoritesDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMFavoritesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMMonitoredObjectTasksDelegate;
        
        private EndOperationDelegate onEndSetSCOMMonitoredObjectTasksDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTasksCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMMonitoredObjectTaskDetailsDelegate;
        
        private EndOperationDelegate onEndSetSCOMMonitoredObjectTaskDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMMonitoredObjectTaskResultsDelegate;
        
        private EndOperationDelegate onEndSetSCOMMonitoredObjectTaskResultsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTaskResultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate;
        
        private EndOperationDelegate onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate;
        
        private EndOperationDelegate onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetERAOverviewDelegate;
        
        private EndOperationDelegate onEndSetERAOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetERAOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetERALicenseInfoDelegate;
        
        private EndOperationDelegate onEndSetERALicenseInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetERALicenseInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetERAClientsDelegate;
        
        private EndOperationDelegate onEndSetERAClientsDelegate;
        
        private System.Threading.SendOrPostCallback onSetERAClientsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetERAClientDetailsDelegate;
        
        private EndOperationDelegate onEndSetERAClientDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetERAClientDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetERAClientScansDelegate;
        
        private EndOperationDelegate onEndSetERAClientScansDelegate;
        
        private System.Threading.SendOrPostCallback onSetERAClientScansCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetERAClientScanDetailsDelegate;
        
        private EndOperationDelegate onEndSetERAClientScanDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetERAClientScanDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetStorageCraftOverviewDelegate;
        
        private EndOperationDelegate onEndSetStorageCraftOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetStorageCraftOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetStorageCraftBackupJobsDelegate;
        
        private EndOperationDelegate onEndSetStorageCraftBackupJobsDelegate;
        
        private System.Threading.SendOrPostCallback onSetStorageCraftBackupJobsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetStorageCraftBackupJobDetailsDelegate;
        
        private EndOperationDelegate onEndSetStorageCraftBackupJobDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetStorageCraftBackupJobDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetStorageCraftBackupHistoryDelegate;
        
        private EndOperationDelegate onEndSetStorageCraftBackupHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetStorageCraftBackupHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetStorageCraftLicenseDelegate;
        
        private EndOperationDelegate onEndSetStorageCraftLicenseDelegate;
        
        private System.Threading.SendOrPostCallback onSetStorageCraftLicenseCompletedDelegate;
        
        private BeginOperationDelegate onBeginSyncDelegate;
        
        private EndOperationDelegate onEndSyncDelegate;
        
        private System.Threading.SendOrPostCallback onSyncCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSOverviewDelegate;
        
        private EndOperationDelegate onEndSetWSUSOverviewDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSOverviewCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSSynchronizationInfoDelegate;
        
        private EndOperationDelegate onEndSetWSUSSynchronizationInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSSynchronizationInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSSynchronizationHistoryItemsDelegate;
        
        private EndOperationDelegate onEndSetWSUSSynchronizationHistoryItemsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSSynchronizationHistoryItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate;
        
        private EndOperationDelegate onEndSetWSUSSynchronizationHistoryItemDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSComputersDelegate;
        
        private EndOperationDelegate onEndSetWSUSComputersDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSComputersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSSearchComputersResultDelegate;
        
        private EndOperationDelegate onEndSetWSUSSearchComputersResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSSearchComputersResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSComputerDetailsDelegate;
        
        private EndOperationDelegate onEndSetWSUSComputerDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSComputerDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSUpdatesDelegate;
        
        private EndOperationDelegate onEndSetWSUSUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSSearchUpdatesResultDelegate;
        
        private EndOperationDelegate onEndSetWSUSSearchUpdatesResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSSearchUpdatesResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSUpdateDetailsDelegate;
        
        private EndOperationDelegate onEndSetWSUSUpdateDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSUpdateDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWSUSComputerGroupsDelegate;
        
        private EndOperationDelegate onEndSetWSUSComputerGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onSetWSUSComputerGroupsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCVEInfoForKbArticlesDelegate;
        
        private EndOperationDelegate onEndGetCVEInfoForKbArticlesDelegate;
        
        private System.Threading.SendOrPostCallback onGetCVEInfoForKbArticlesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAddonsDelegate;
        
        private EndOperationDelegate onEndGetAddonsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAddonsCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportRegistryReadResultDelegate;
        
        private EndOperationDelegate onEndReportRegistryReadResultDelegate;
        
        private System.Threading.SendOrPostCallback onReportRegistryReadResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportRegistryActionResultDelegate;
        
        private EndOperationDelegate onEndReportRegistryActionResultDelegate;
        
        private System.Threading.SendOrPostCallback onReportRegistryActionResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportRegistrySearchResultDelegate;
        
        private EndOperationDelegate onEndReportRegistrySearchResultDelegate;
        
        private System.Threading.SendOrPostCallback onReportRegistrySearchResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportRegistryImportResultDelegate;
        
        private EndOperationDelegate onEndReportRegistryImportResultDelegate;
        
        private System.Threading.SendOrPostCallback onReportRegistryImportResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportRegistryExportResultDelegate;
        
        private EndOperationDelegate onEndReportRegistryExportResultDelegate;
        
        private System.Threading.SendOrPostCallback onReportRegistryExportResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSaveWindowsUpdatesDelegate;
        
        private EndOperationDelegate onEndSaveWindowsUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onSaveWindowsUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginProcessWindowsUpdatesDelegate;
        
        private EndOperationDelegate onEndProcessWindowsUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onProcessWindowsUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginProcessWindowsUpdatesV2Delegate;
        
        private EndOperationDelegate onEndProcessWindowsUpdatesV2Delegate;
        
        private System.Threading.SendOrPostCallback onProcessWindowsUpdatesV2CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAutomationTaskDataDelegate;
        
        private EndOperationDelegate onEndGetAutomationTaskDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetAutomationTaskDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAutomationTaskProgressDelegate;
        
        private EndOperationDelegate onEndSetAutomationTaskProgressDelegate;
        
        private System.Threading.SendOrPostCallback onSetAutomationTaskProgressCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAutomationRunningTasksDelegate;
        
        private EndOperationDelegate onEndSetAutomationRunningTasksDelegate;
        
        private System.Threading.SendOrPostCallback onSetAutomationRunningTasksCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAutomationAdHocExecutionsDelegate;
        
        private EndOperationDelegate onEndSetAutomationAdHocExecutionsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAutomationAdHocExecutionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAutomationAdHocScriptDataDelegate;
        
        private EndOperationDelegate onEndGetAutomationAdHocScriptDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetAutomationAdHocScriptDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAutomationAdHocExecutionResultDelegate;
        
        private EndOperationDelegate onEndSetAutomationAdHocExecutionResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetAutomationAdHocExecutionResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAutomationWorkflowActionStatusDelegate;
        
        private EndOperationDelegate onEndSetAutomationWorkflowActionStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetAutomationWorkflowActionStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetManagedStorageFileDownloadInfoDelegate;
        
        private EndOperationDelegate onEndGetManagedStorageFileDownloadInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetManagedStorageFileDownloadInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetManagedStorageFileDownloadInfoV2Delegate;
        
        private EndOperationDelegate onEndGetManagedStorageFileDownloadInfoV2Delegate;
        
        private System.Threading.SendOrPostCallback onGetManagedStorageFileDownloadInfoV2CompletedDelegate;
        
        private BeginOperationDelegate onBeginSendAgentDataDelegate;
        
        private EndOperationDelegate onEndSendAgentDataDelegate;
        
        private System.Threading.SendOrPostCallback onSendAgentDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetVirtualizationDataDelegate;
        
        private EndOperationDelegate onEndGetVirtualizationDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetVirtualizationDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginIsValidAccountDelegate;
        
        private EndOperationDelegate onEndIsValidAccountDelegate;
        
        private System.Threading.SendOrPostCallback onIsValidAccountCompletedDelegate;
        
        private BeginOperationDelegate onBeginValidateAccountWithErrorMessageDelegate;
        
        private EndOperationDelegate onEndValidateAccountWithErrorMessageDelegate;
        
        private System.Threading.SendOrPostCallback onValidateAccountWithErrorMessageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAccountInfoDelegate;
        
        private EndOperationDelegate onEndGetAccountInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAccountInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateAccountInfoDelegate;
        
        private EndOperationDelegate onEndUpdateAccountInfoDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAccountInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterOnlineDelegate;
        
        private EndOperationDelegate onEndRegisterOnlineDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterOnlineCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterComputerDelegate;
        
        private EndOperationDelegate onEndRegisterComputerDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterWindowsComputerDelegate;
        
        private EndOperationDelegate onEndRegisterWindowsComputerDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterWindowsComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterLinuxComputerDelegate;
        
        private EndOperationDelegate onEndRegisterLinuxComputerDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterLinuxComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterMacComputerDelegate;
        
        private EndOperationDelegate onEndRegisterMacComputerDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterMacComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterNetworkInterfacesDelegate;
        
        private EndOperationDelegate onEndRegisterNetworkInterfacesDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterNetworkInterfacesCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterNetworkInterfacesV2Delegate;
        
        private EndOperationDelegate onEndRegisterNetworkInterfacesV2Delegate;
        
        private System.Threading.SendOrPostCallback onRegisterNetworkInterfacesV2CompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAllServicesDelegate;
        
        private EndOperationDelegate onEndSetAllServicesDelegate;
        
        private System.Threading.SendOrPostCallback onSetAllServicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetServicesDelegate;
        
        private EndOperationDelegate onEndSetServicesDelegate;
        
        private System.Threading.SendOrPostCallback onSetServicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetProcessesDelegate;
        
        private EndOperationDelegate onEndSetProcessesDelegate;
        
        private System.Threading.SendOrPostCallback onSetProcessesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetComputerDetailsDelegate;
        
        private EndOperationDelegate onEndSetComputerDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetComputerDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetHardwareInfoDelegate;
        
        private EndOperationDelegate onEndSetHardwareInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetHardwareInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetHardwareHistoryDelegate;
        
        private EndOperationDelegate onEndSetHardwareHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetHardwareHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetHardDrivesDelegate;
        
        private EndOperationDelegate onEndSetHardDrivesDelegate;
        
        private System.Threading.SendOrPostCallback onSetHardDrivesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRegisteredMobileDevicesDelegate;
        
        private EndOperationDelegate onEndGetRegisteredMobileDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRegisteredMobileDevicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginBlockUnblockMobileDeviceDelegate;
        
        private EndOperationDelegate onEndBlockUnblockMobileDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onBlockUnblockMobileDeviceCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteMobileDeviceDelegate;
        
        private EndOperationDelegate onEndDeleteMobileDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteMobileDeviceCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMobileDeviceAccessPolicyDelegate;
        
        private EndOperationDelegate onEndGetMobileDeviceAccessPolicyDelegate;
        
        private System.Threading.SendOrPostCallback onGetMobileDeviceAccessPolicyCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetMobileDeviceAccessPolicyDelegate;
        
        private EndOperationDelegate onEndSetMobileDeviceAccessPolicyDelegate;
        
        private System.Threading.SendOrPostCallback onSetMobileDeviceAccessPolicyCompletedDelegate;

        private BeginOperationDelegate onBeginGetRegisteredComputersAccountOnlyDelegate;

        private EndOperationDelegate onEndGetRegisteredComputersAccountOnlyDelegate;

        private System.Threading.SendOrPostCallback onGetRegisteredComputersAccountOnlyCompletedDelegate;

        private BeginOperationDelegate onBeginGetRegisteredComputersDelegate;
        
        private EndOperationDelegate onEndGetRegisteredComputersDelegate;
        
        private System.Threading.SendOrPostCallback onGetRegisteredComputersCompletedDelegate;
        
        private BeginOperationDelegate onBeginCompletelyRemoveRegisteredComputerDelegate;
        
        private EndOperationDelegate onEndCompletelyRemoveRegisteredComputerDelegate;
        
        private System.Threading.SendOrPostCallback onCompletelyRemoveRegisteredComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginRemoveRegisteredComputerDelegate;
        
        private EndOperationDelegate onEndRemoveRegisteredComputerDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveRegisteredComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangeEmailAddressDelegate;
        
        private EndOperationDelegate onEndChangeEmailAddressDelegate;
        
        private System.Threading.SendOrPostCallback onChangeEmailAddressCompletedDelegate;
        
        private BeginOperationDelegate onBeginUsernameIsAvailableDelegate;
        
        private EndOperationDelegate onEndUsernameIsAvailableDelegate;
        
        private System.Threading.SendOrPostCallback onUsernameIsAvailableCompletedDelegate;
        
        private BeginOperationDelegate onBeginEmailAddressIsAvailableDelegate;
        
        private EndOperationDelegate onEndEmailAddressIsAvailableDelegate;
        
        private System.Threading.SendOrPostCallback onEmailAddressIsAvailableCompletedDelegate;
        
        private BeginOperationDelegate onBeginGenerateEmailActivationCodeDelegate;
        
        private EndOperationDelegate onEndGenerateEmailActivationCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateEmailActivationCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateAccountDelegate;
        
        private EndOperationDelegate onEndCreateAccountDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAccountCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendNotificationToDeviceDelegate;
        
        private EndOperationDelegate onEndSendNotificationToDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onSendNotificationToDeviceCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendNotificationToAllDevicesDelegate;
        
        private EndOperationDelegate onEndSendNotificationToAllDevicesDelegate;
        
        private System.Threading.SendOrPostCallback onSendNotificationToAllDevicesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendNotificationDelegate;
        
        private EndOperationDelegate onEndSendNotificationDelegate;
        
        private System.Threading.SendOrPostCallback onSendNotificationCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddNotificationDelegate;
        
        private EndOperationDelegate onEndAddNotificationDelegate;
        
        private System.Threading.SendOrPostCallback onAddNotificationCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddNotificationWithTitleDelegate;
        
        private EndOperationDelegate onEndAddNotificationWithTitleDelegate;
        
        private System.Threading.SendOrPostCallback onAddNotificationWithTitleCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentNotificationsDelegate;
        
        private EndOperationDelegate onEndGetCurrentNotificationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentNotificationsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCurrentNotificationsForComputerDelegate;
        
        private EndOperationDelegate onEndGetCurrentNotificationsForComputerDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentNotificationsForComputerCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetTasksDelegate;
        
        private EndOperationDelegate onEndSetTasksDelegate;
        
        private System.Threading.SendOrPostCallback onSetTasksCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetLoggedInUsersDelegate;
        
        private EndOperationDelegate onEndSetLoggedInUsersDelegate;
        
        private System.Threading.SendOrPostCallback onSetLoggedInUsersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkStatusesDelegate;
        
        private EndOperationDelegate onEndSetNetworkStatusesDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkStatusesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetTerminalStateDelegate;
        
        private EndOperationDelegate onEndSetTerminalStateDelegate;
        
        private System.Threading.SendOrPostCallback onSetTerminalStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPowerShellStateDelegate;
        
        private EndOperationDelegate onEndSetPowerShellStateDelegate;
        
        private System.Threading.SendOrPostCallback onSetPowerShellStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetEventLogSourcesDelegate;
        
        private EndOperationDelegate onEndSetEventLogSourcesDelegate;
        
        private System.Threading.SendOrPostCallback onSetEventLogSourcesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAllEventLogSourcesDelegate;
        
        private EndOperationDelegate onEndSetAllEventLogSourcesDelegate;
        
        private System.Threading.SendOrPostCallback onSetAllEventLogSourcesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetEventLogItemsDelegate;
        
        private EndOperationDelegate onEndSetEventLogItemsDelegate;
        
        private System.Threading.SendOrPostCallback onSetEventLogItemsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetEventLogItemsByTypeDelegate;
        
        private EndOperationDelegate onEndSetEventLogItemsByTypeDelegate;
        
        private System.Threading.SendOrPostCallback onSetEventLogItemsByTypeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetEventLogItemDetailsDelegate;
        
        private EndOperationDelegate onEndSetEventLogItemDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetEventLogItemDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckForUpdate2Delegate;
        
        private EndOperationDelegate onEndCheckForUpdate2Delegate;
        
        private System.Threading.SendOrPostCallback onCheckForUpdate2CompletedDelegate;
        
        private BeginOperationDelegate onBeginCheckForUpdateDelegate;
        
        private EndOperationDelegate onEndCheckForUpdateDelegate;
        
        private System.Threading.SendOrPostCallback onCheckForUpdateCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCPUHistoryDelegate;
        
        private EndOperationDelegate onEndSetCPUHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetCPUHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetMemoryHistoryDelegate;
        
        private EndOperationDelegate onEndSetMemoryHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetMemoryHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetNetworkHistoryDelegate;
        
        private EndOperationDelegate onEndSetNetworkHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetNetworkHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPingHistoryDelegate;
        
        private EndOperationDelegate onEndSetPingHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onSetPingHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPingHistoriesDelegate;
        
        private EndOperationDelegate onEndSetPingHistoriesDelegate;
        
        private System.Threading.SendOrPostCallback onSetPingHistoriesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAssociatedAccountsDelegate;
        
        private EndOperationDelegate onEndGetAssociatedAccountsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAssociatedAccountsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAssociatedAccountsDelegate;
        
        private EndOperationDelegate onEndSetAssociatedAccountsDelegate;
        
        private System.Threading.SendOrPostCallback onSetAssociatedAccountsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendPasswordResetCodeDelegate;
        
        private EndOperationDelegate onEndSendPasswordResetCodeDelegate;
        
        private System.Threading.SendOrPostCallback onSendPasswordResetCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginResetPasswordDelegate;
        
        private EndOperationDelegate onEndResetPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onResetPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginHasFeaturesDelegate;
        
        private EndOperationDelegate onEndHasFeaturesDelegate;
        
        private System.Threading.SendOrPostCallback onHasFeaturesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAgentCommunicationDataDelegate;
        
        private EndOperationDelegate onEndGetAgentCommunicationDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentCommunicationDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetServerInfoDelegate;
        
        private EndOperationDelegate onEndGetServerInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetServerModulesInfoDelegate;
        
        private EndOperationDelegate onEndGetServerModulesInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerModulesInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetServerModuleInfoDelegate;
        
        private EndOperationDelegate onEndGetServerModuleInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerModuleInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetServerInfoForAccountDelegate;
        
        private EndOperationDelegate onEndGetServerInfoForAccountDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerInfoForAccountCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPortStatusesDelegate;
        
        private EndOperationDelegate onEndSetPortStatusesDelegate;
        
        private System.Threading.SendOrPostCallback onSetPortStatusesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetIISDetailsDelegate;
        
        private EndOperationDelegate onEndSetIISDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetIISDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetIISWebSitesDelegate;
        
        private EndOperationDelegate onEndSetIISWebSitesDelegate;
        
        private System.Threading.SendOrPostCallback onSetIISWebSitesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetIISApplicationPoolsDelegate;
        
        private EndOperationDelegate onEndSetIISApplicationPoolsDelegate;
        
        private System.Threading.SendOrPostCallback onSetIISApplicationPoolsCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportErrorDelegate;
        
        private EndOperationDelegate onEndReportErrorDelegate;
        
        private System.Threading.SendOrPostCallback onReportErrorCompletedDelegate;
        
        private BeginOperationDelegate onBeginReportErrorsDelegate;
        
        private EndOperationDelegate onEndReportErrorsDelegate;
        
        private System.Threading.SendOrPostCallback onReportErrorsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetIPRestrictionsDelegate;
        
        private EndOperationDelegate onEndGetIPRestrictionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetIPRestrictionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetIPRestrictionsDelegate;
        
        private EndOperationDelegate onEndSetIPRestrictionsDelegate;
        
        private System.Threading.SendOrPostCallback onSetIPRestrictionsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADDetailsDelegate;
        
        private EndOperationDelegate onEndSetADDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onSetADDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADUserSearchResultDelegate;
        
        private EndOperationDelegate onEndSetADUserSearchResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetADUserSearchResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADLockedUsersDelegate;
        
        private EndOperationDelegate onEndSetADLockedUsersDelegate;
        
        private System.Threading.SendOrPostCallback onSetADLockedUsersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADUserDelegate;
        
        private EndOperationDelegate onEndSetADUserDelegate;
        
        private System.Threading.SendOrPostCallback onSetADUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADGroupSearchResultDelegate;
        
        private EndOperationDelegate onEndSetADGroupSearchResultDelegate;
        
        private System.Threading.SendOrPostCallback onSetADGroupSearchResultCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADGroupDelegate;
        
        private EndOperationDelegate onEndSetADGroupDelegate;
        
        private System.Threading.SendOrPostCallback onSetADGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetADUserGroupsDelegate;
        
        private EndOperationDelegate onEndSetADUserGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onSetADUserGroupsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPCConfigurationXmlDelegate;
        
        private EndOperationDelegate onEndSetPCConfigurationXmlDelegate;
        
        private System.Threading.SendOrPostCallback onSetPCConfigurationXmlCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPCConfigurationXmlWithParametersDelegate;
        
        private EndOperationDelegate onEndSetPCConfigurationXmlWithParametersDelegate;
        
        private System.Threading.SendOrPostCallback onSetPCConfigurationXmlWithParametersCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPCConfigurationXmlDelegate;
        
        private EndOperationDelegate onEndGetPCConfigurationXmlDelegate;
        
        private System.Threading.SendOrPostCallback onGetPCConfigurationXmlCompletedDelegate;
        
        private BeginOperationDelegate onBeginReloadPCConfigurationXmlDelegate;
        
        private EndOperationDelegate onEndReloadPCConfigurationXmlDelegate;
        
        private System.Threading.SendOrPostCallback onReloadPCConfigurationXmlCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPCConfigurationXmlToReloadDelegate;
        
        private EndOperationDelegate onEndGetPCConfigurationXmlToReloadDelegate;
        
        private System.Threading.SendOrPostCallback onGetPCConfigurationXmlToReloadCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetFolderContentDelegate;
        
        private EndOperationDelegate onEndSetFolderContentDelegate;
        
        private System.Threading.SendOrPostCallback onSetFolderContentCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetFileContentDelegate;
        
        private EndOperationDelegate onEndSetFileContentDelegate;
        
        private System.Threading.SendOrPostCallback onSetFileContentCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendDiagnosticLogsPackageDelegate;
        
        private EndOperationDelegate onEndSendDiagnosticLogsPackageDelegate;
        
        private System.Threading.SendOrPostCallback onSendDiagnosticLogsPackageCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetFileTailDelegate;
        
        private EndOperationDelegate onEndSetFileTailDelegate;
        
        private System.Threading.SendOrPostCallback onSetFileTailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetWUUpdatesStatusDelegate;
        
        private EndOperationDelegate onEndSetWUUpdatesStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetWUUpdatesStatusCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeServersDelegate;
        
        private EndOperationDelegate onEndSetExchangeServersDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeServersCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeMailboxesDelegate;
        
        private EndOperationDelegate onEndSetExchangeMailboxesDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeMailboxesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeMailboxDelegate;
        
        private EndOperationDelegate onEndSetExchangeMailboxDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeMailboxCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeMailboxStatisticsDelegate;
        
        private EndOperationDelegate onEndSetExchangeMailboxStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeMailboxStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeMailboxMAPIConnectivityDelegate;
        
        private EndOperationDelegate onEndSetExchangeMailboxMAPIConnectivityDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeMailboxMAPIConnectivityCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeActiveQueuesDelegate;
        
        private EndOperationDelegate onEndSetExchangeActiveQueuesDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeActiveQueuesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeDatabasesDelegate;
        
        private EndOperationDelegate onEndSetExchangeDatabasesDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeDatabasesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeDatabaseDelegate;
        
        private EndOperationDelegate onEndSetExchangeDatabaseDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeDatabaseCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeQueueDelegate;
        
        private EndOperationDelegate onEndSetExchangeQueueDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeQueueCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeServerHealthDelegate;
        
        private EndOperationDelegate onEndSetExchangeServerHealthDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeServerHealthCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeMailboxProtocolsDelegate;
        
        private EndOperationDelegate onEndSetExchangeMailboxProtocolsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeMailboxProtocolsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeReplicationHealthTestResultsDelegate;
        
        private EndOperationDelegate onEndSetExchangeReplicationHealthTestResultsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeReplicationHealthTestResultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeServerTransportLimitsDelegate;
        
        private EndOperationDelegate onEndSetExchangeServerTransportLimitsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeServerTransportLimitsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeReceiveConnectorsDelegate;
        
        private EndOperationDelegate onEndSetExchangeReceiveConnectorsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeReceiveConnectorsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeReceiveConnectorDelegate;
        
        private EndOperationDelegate onEndSetExchangeReceiveConnectorDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeReceiveConnectorCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeSendConnectorsDelegate;
        
        private EndOperationDelegate onEndSetExchangeSendConnectorsDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeSendConnectorsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetExchangeSendConnectorDelegate;
        
        private EndOperationDelegate onEndSetExchangeSendConnectorDelegate;
        
        private System.Threading.SendOrPostCallback onSetExchangeSendConnectorCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetAllPerformanceCounterCategoriesDelegate;
        
        private EndOperationDelegate onEndSetAllPerformanceCounterCategoriesDelegate;
        
        private System.Threading.SendOrPostCallback onSetAllPerformanceCounterCategoriesCompletedDelegate;
    }
}
