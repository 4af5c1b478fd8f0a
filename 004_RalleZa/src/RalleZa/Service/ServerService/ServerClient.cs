namespace RalleZa.Service.ServerService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServerClient : System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>, RalleZa.Service.ServerService.IServer {
        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetDiscoveryProbeSettingsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetDiscoveryProbeSettingsDelegate;

        private System.Threading.SendOrPostCallback onSetDiscoveryProbeSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetSupportInfoAndLogoUpdatesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetSupportInfoAndLogoUpdatesDelegate;

        private System.Threading.SendOrPostCallback onGetSupportInfoAndLogoUpdatesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetRebrandingSettingsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetRebrandingSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetRebrandingSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetOrganizationalTreeDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetOrganizationalTreeDelegate;

        private System.Threading.SendOrPostCallback onGetOrganizationalTreeCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAgentGroupDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAgentGroupDelegate;

        private System.Threading.SendOrPostCallback onGetAgentGroupCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetCentralManagementVersionDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetCentralManagementVersionDelegate;

        private System.Threading.SendOrPostCallback onGetCentralManagementVersionCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginUnregisterSystemDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndUnregisterSystemDelegate;

        private System.Threading.SendOrPostCallback onUnregisterSystemCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetServerSupportedFeaturesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetServerSupportedFeaturesDelegate;

        private System.Threading.SendOrPostCallback onGetServerSupportedFeaturesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginChangeAgentGroupIdDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndChangeAgentGroupIdDelegate;

        private System.Threading.SendOrPostCallback onChangeAgentGroupIdCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetTrackableCommandOutcomeDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetTrackableCommandOutcomeDelegate;

        private System.Threading.SendOrPostCallback onSetTrackableCommandOutcomeCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetEnrolledNetworkDevicesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetEnrolledNetworkDevicesDelegate;

        private System.Threading.SendOrPostCallback onGetEnrolledNetworkDevicesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetNetworksByProbeDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetNetworksByProbeDelegate;

        private System.Threading.SendOrPostCallback onGetNetworksByProbeCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetNetworkDeviceDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetNetworkDeviceDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetNetworkDeviceDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterSystemDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterSystemDelegate;

        private System.Threading.SendOrPostCallback onRegisterSystemCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetNetworkMonitoringProbeStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetNetworkMonitoringProbeStatusDelegate;

        private System.Threading.SendOrPostCallback onSetNetworkMonitoringProbeStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetNetworkMonitoringProbeStatusDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetNetworkMonitoringProbeStatusDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetNetworkMonitoringProbeStatusDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetTerminalStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetTerminalStatusDelegate;

        private System.Threading.SendOrPostCallback onSetTerminalStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSystemFieldsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSystemFieldsDelegate;

        private System.Threading.SendOrPostCallback onSetSystemFieldsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAdaptedSystemFieldsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAdaptedSystemFieldsDelegate;

        private System.Threading.SendOrPostCallback onSetAdaptedSystemFieldsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportUnexpectedEventDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportUnexpectedEventDelegate;

        private System.Threading.SendOrPostCallback onReportUnexpectedEventCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginBitdefenderGetDownloadLinkDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndBitdefenderGetDownloadLinkDelegate;

        private System.Threading.SendOrPostCallback onBitdefenderGetDownloadLinkCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportRemoteControlEventDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportRemoteControlEventDelegate;

        private System.Threading.SendOrPostCallback onReportRemoteControlEventCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginCreateInternalRequestDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndCreateInternalRequestDelegate;

        private System.Threading.SendOrPostCallback onCreateInternalRequestCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAgentInternalRequestStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAgentInternalRequestStatusDelegate;

        private System.Threading.SendOrPostCallback onGetAgentInternalRequestStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetSoftwareFeedsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetSoftwareFeedsDelegate;

        private System.Threading.SendOrPostCallback onGetSoftwareFeedsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetInstallObveniaBackupAgentTaskStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetInstallObveniaBackupAgentTaskStatusDelegate;

        private System.Threading.SendOrPostCallback onSetInstallObveniaBackupAgentTaskStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetInstallObveniaEndpointBackupAgentTaskStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetInstallObveniaEndpointBackupAgentTaskStatusDelegate;

        private System.Threading.SendOrPostCallback onSetInstallObveniaEndpointBackupAgentTaskStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportDiscoveredBcdrDevicesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportDiscoveredBcdrDevicesDelegate;

        private System.Threading.SendOrPostCallback onReportDiscoveredBcdrDevicesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportDiscoveredObveniaEdrAgentsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportDiscoveredObveniaEdrAgentsDelegate;

        private System.Threading.SendOrPostCallback onReportDiscoveredObveniaEdrAgentsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendComputerConfigurationsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendComputerConfigurationsDelegate;

        private System.Threading.SendOrPostCallback onSendComputerConfigurationsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetRelayAddressesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetRelayAddressesDelegate;

        private System.Threading.SendOrPostCallback onGetRelayAddressesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetFileTransferScoresDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetFileTransferScoresDelegate;

        private System.Threading.SendOrPostCallback onSetFileTransferScoresCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportFileTransferEventDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportFileTransferEventDelegate;

        private System.Threading.SendOrPostCallback onReportFileTransferEventCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportFileActionPrecheckStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportFileActionPrecheckStatusDelegate;

        private System.Threading.SendOrPostCallback onReportFileActionPrecheckStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportFileActionEventDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportFileActionEventDelegate;

        private System.Threading.SendOrPostCallback onReportFileActionEventCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSaveWindowsUpdatesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSaveWindowsUpdatesDelegate;

        private System.Threading.SendOrPostCallback onSaveWindowsUpdatesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginProcessWindowsUpdatesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndProcessWindowsUpdatesDelegate;

        private System.Threading.SendOrPostCallback onProcessWindowsUpdatesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginProcessWindowsUpdatesV2Delegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndProcessWindowsUpdatesV2Delegate;

        private System.Threading.SendOrPostCallback onProcessWindowsUpdatesV2CompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportRegistryReadResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportRegistryReadResultDelegate;

        private System.Threading.SendOrPostCallback onReportRegistryReadResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportRegistryActionResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportRegistryActionResultDelegate;

        private System.Threading.SendOrPostCallback onReportRegistryActionResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportRegistrySearchResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportRegistrySearchResultDelegate;

        private System.Threading.SendOrPostCallback onReportRegistrySearchResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportRegistryImportResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportRegistryImportResultDelegate;

        private System.Threading.SendOrPostCallback onReportRegistryImportResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportRegistryExportResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportRegistryExportResultDelegate;

        private System.Threading.SendOrPostCallback onReportRegistryExportResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendAgentDataDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendAgentDataDelegate;

        private System.Threading.SendOrPostCallback onSendAgentDataCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetVirtualizationDataDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetVirtualizationDataDelegate;

        private System.Threading.SendOrPostCallback onGetVirtualizationDataCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVirtualMachineReplicationStatusesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVirtualMachineReplicationStatusesDelegate;

        private System.Threading.SendOrPostCallback onSetVirtualMachineReplicationStatusesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareTopologyDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareTopologyDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareTopologyCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareDatacenterDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareDatacenterDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareDatacenterDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareClusterDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareClusterDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareClusterDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareHostDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareHostDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareHostDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareVirtualMachineDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareVirtualMachineDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareVirtualMachineDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareSearchResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareSearchResultDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareSearchResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareVirtualMachineSnapshotsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareVirtualMachineSnapshotsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareVirtualMachineSnapshotsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareVirtualMachineSnapshotDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareVirtualMachineSnapshotDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareVirtualMachineSnapshotDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareEventsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareEventsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareEventsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVMwareAlarmsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVMwareAlarmsDelegate;

        private System.Threading.SendOrPostCallback onSetVMwareAlarmsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetScreensDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetScreensDelegate;

        private System.Threading.SendOrPostCallback onSetScreensCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetScreenDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetScreenDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetScreenDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWebcamDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWebcamDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetWebcamDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPrintersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPrintersDelegate;

        private System.Threading.SendOrPostCallback onSetPrintersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPrinterDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPrinterDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetPrinterDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPluginPageDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPluginPageDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetPluginPageDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginChangeAccountPasswordDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndChangeAccountPasswordDelegate;

        private System.Threading.SendOrPostCallback onChangeAccountPasswordCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginAcknowledgeCommandRequestDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndAcknowledgeCommandRequestDelegate;

        private System.Threading.SendOrPostCallback onAcknowledgeCommandRequestCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginResetAccountPasswordDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndResetAccountPasswordDelegate;

        private System.Threading.SendOrPostCallback onResetAccountPasswordCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendUsernameReminderDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendUsernameReminderDelegate;

        private System.Threading.SendOrPostCallback onSendUsernameReminderCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRequestTwoStepAuthenticationDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRequestTwoStepAuthenticationDelegate;

        private System.Threading.SendOrPostCallback onRequestTwoStepAuthenticationCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginValidateTwoStepAuthenticationDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndValidateTwoStepAuthenticationDelegate;

        private System.Threading.SendOrPostCallback onValidateTwoStepAuthenticationCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRequestTwoStepAuthentication2Delegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRequestTwoStepAuthentication2Delegate;

        private System.Threading.SendOrPostCallback onRequestTwoStepAuthentication2CompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginProcessTwoStepAuthorizationDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndProcessTwoStepAuthorizationDelegate;

        private System.Threading.SendOrPostCallback onProcessTwoStepAuthorizationCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginCheckTwoStepAuthorizationDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndCheckTwoStepAuthorizationDelegate;

        private System.Threading.SendOrPostCallback onCheckTwoStepAuthorizationCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerInfoDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerDatabasesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerDatabasesDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerDatabasesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerDatabaseTablesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerDatabaseTablesDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerDatabaseTablesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerLogDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerLogDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerLogCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerQueryResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerQueryResultDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerQueryResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerAgentInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerAgentInfoDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerAgentInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerAgentJobInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerAgentJobInfoDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerAgentJobInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerAgentLogDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerAgentLogDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerAgentLogCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerAgentJobHistoryInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerAgentJobHistoryInfoDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerAgentJobHistoryInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSqlServerQueryBookmarksDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSqlServerQueryBookmarksDelegate;

        private System.Threading.SendOrPostCallback onSetSqlServerQueryBookmarksCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetComputerStatisticsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetComputerStatisticsDelegate;

        private System.Threading.SendOrPostCallback onSetComputerStatisticsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetComputerReportStatisticsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetComputerReportStatisticsDelegate;

        private System.Threading.SendOrPostCallback onSetComputerReportStatisticsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetUserChatsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetUserChatsDelegate;

        private System.Threading.SendOrPostCallback onSetUserChatsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetUserChatDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetUserChatDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetUserChatDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetReportCollectionSettingsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetReportCollectionSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetReportCollectionSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetReportCollectionSettingsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetReportCollectionSettingsDelegate;

        private System.Threading.SendOrPostCallback onSetReportCollectionSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPoliciesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPoliciesDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPoliciesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyXmlDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyXmlDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyXmlCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyBytesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyBytesDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyBytesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetGroupPolicyXmlDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetGroupPolicyXmlDelegate;

        private System.Threading.SendOrPostCallback onSetGroupPolicyXmlCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetGroupPolicyBytesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetGroupPolicyBytesDelegate;

        private System.Threading.SendOrPostCallback onSetGroupPolicyBytesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginDeleteGroupPolicyDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndDeleteGroupPolicyDelegate;

        private System.Threading.SendOrPostCallback onDeleteGroupPolicyCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyValueDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyValueDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyValueCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyValueForComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyValueForComputerDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyValueForComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyProfilesForComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyProfilesForComputerDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyProfilesForComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyProfilesAdaptedForComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyProfilesAdaptedForComputerDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyProfilesAdaptedForComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyBytesByIdentifierDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyBytesByIdentifierDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyBytesByIdentifierCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetGroupPolicyBytesByGroupNameDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetGroupPolicyBytesByGroupNameDelegate;

        private System.Threading.SendOrPostCallback onGetGroupPolicyBytesByGroupNameCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPingResponsesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPingResponsesDelegate;

        private System.Threading.SendOrPostCallback onSetPingResponsesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPingResponseHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPingResponseHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetPingResponseHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSSLCertificatesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSSLCertificatesDelegate;

        private System.Threading.SendOrPostCallback onSetSSLCertificatesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetXenServerHostsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetXenServerHostsDelegate;

        private System.Threading.SendOrPostCallback onSetXenServerHostsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetXenServerVMsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetXenServerVMsDelegate;

        private System.Threading.SendOrPostCallback onSetXenServerVMsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetXenServerHostDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetXenServerHostDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetXenServerHostDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetXenServerVMDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetXenServerVMDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetXenServerVMDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetXenServerVMSnapshotsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetXenServerVMSnapshotsDelegate;

        private System.Threading.SendOrPostCallback onSetXenServerVMSnapshotsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetUrlsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetUrlsDelegate;

        private System.Threading.SendOrPostCallback onSetUrlsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetUrlResponseHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetUrlResponseHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetUrlResponseHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetRDAgentsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetRDAgentsDelegate;

        private System.Threading.SendOrPostCallback onSetRDAgentsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetRDScoresDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetRDScoresDelegate;

        private System.Threading.SendOrPostCallback onSetRDScoresCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAmazonRegionsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAmazonRegionsDelegate;

        private System.Threading.SendOrPostCallback onSetAmazonRegionsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAmazonOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAmazonOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetAmazonOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAmazonVirtualMachinesInstancesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAmazonVirtualMachinesInstancesDelegate;

        private System.Threading.SendOrPostCallback onSetAmazonVirtualMachinesInstancesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAmazonVirtualMachineInstanceDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAmazonVirtualMachineInstanceDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetAmazonVirtualMachineInstanceDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAmazonAlarmsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAmazonAlarmsDelegate;

        private System.Threading.SendOrPostCallback onSetAmazonAlarmsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAmazonAlarmDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAmazonAlarmDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetAmazonAlarmDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAzureSubscriptionsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAzureSubscriptionsDelegate;

        private System.Threading.SendOrPostCallback onSetAzureSubscriptionsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAzureSubscriptionOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAzureSubscriptionOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetAzureSubscriptionOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAzureSubscriptionDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAzureSubscriptionDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetAzureSubscriptionDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAzureVirtualMachinesInstancesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAzureVirtualMachinesInstancesDelegate;

        private System.Threading.SendOrPostCallback onSetAzureVirtualMachinesInstancesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAzureVirtualMachineInstanceDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAzureVirtualMachineInstanceDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetAzureVirtualMachineInstanceDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSNMPAgentsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSNMPAgentsDelegate;

        private System.Threading.SendOrPostCallback onSetSNMPAgentsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSNMPAgentVariablesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSNMPAgentVariablesDelegate;

        private System.Threading.SendOrPostCallback onSetSNMPAgentVariablesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSNMPNotificationVariablesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSNMPNotificationVariablesDelegate;

        private System.Threading.SendOrPostCallback onSetSNMPNotificationVariablesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSecurityDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSecurityDelegate;

        private System.Threading.SendOrPostCallback onSetSecurityCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWindowsBackupOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWindowsBackupOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetWindowsBackupOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWindowsBackupJobsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWindowsBackupJobsDelegate;

        private System.Threading.SendOrPostCallback onSetWindowsBackupJobsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAssetsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAssetsDelegate;

        private System.Threading.SendOrPostCallback onSetAssetsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMAlertsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMAlertsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMAlertsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMSearchResultsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMSearchResultsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMSearchResultsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMMonitoredObjectDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMMonitoredObjectDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMFavoritesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMFavoritesDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMFavoritesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMMonitoredObjectTasksDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMMonitoredObjectTasksDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTasksCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMMonitoredObjectTaskDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMMonitoredObjectTaskDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTaskDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMMonitoredObjectTaskResultsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMMonitoredObjectTaskResultsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTaskResultsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMMonitoredObjectTaskResultDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMMonitoredObjectTaskResultDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMMonitoredObjectTaskResultDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetSCOMLatestMonitoredObjectTaskResultDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetSCOMLatestMonitoredObjectTaskResultDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetERAOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetERAOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetERAOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetERALicenseInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetERALicenseInfoDelegate;

        private System.Threading.SendOrPostCallback onSetERALicenseInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetERAClientsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetERAClientsDelegate;

        private System.Threading.SendOrPostCallback onSetERAClientsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetERAClientDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetERAClientDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetERAClientDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetERAClientScansDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetERAClientScansDelegate;

        private System.Threading.SendOrPostCallback onSetERAClientScansCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetERAClientScanDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetERAClientScanDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetERAClientScanDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetStorageCraftOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetStorageCraftOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetStorageCraftOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetStorageCraftBackupJobsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetStorageCraftBackupJobsDelegate;

        private System.Threading.SendOrPostCallback onSetStorageCraftBackupJobsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetStorageCraftBackupJobDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetStorageCraftBackupJobDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetStorageCraftBackupJobDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetStorageCraftBackupHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetStorageCraftBackupHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetStorageCraftBackupHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetStorageCraftLicenseDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetStorageCraftLicenseDelegate;

        private System.Threading.SendOrPostCallback onSetStorageCraftLicenseCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSyncDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSyncDelegate;

        private System.Threading.SendOrPostCallback onSyncCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSOverviewDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSOverviewDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSOverviewCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSSynchronizationInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSSynchronizationInfoDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSSynchronizationInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSSynchronizationHistoryItemsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSSynchronizationHistoryItemsDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSSynchronizationHistoryItemsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSSynchronizationHistoryItemDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSSynchronizationHistoryItemDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSSynchronizationHistoryItemDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSComputersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSComputersDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSComputersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSSearchComputersResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSSearchComputersResultDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSSearchComputersResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSComputerDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSComputerDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSComputerDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSUpdatesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSUpdatesDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSUpdatesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSSearchUpdatesResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSSearchUpdatesResultDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSSearchUpdatesResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSUpdateDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSUpdateDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSUpdateDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWSUSComputerGroupsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWSUSComputerGroupsDelegate;

        private System.Threading.SendOrPostCallback onSetWSUSComputerGroupsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetCVEInfoForKbArticlesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetCVEInfoForKbArticlesDelegate;

        private System.Threading.SendOrPostCallback onGetCVEInfoForKbArticlesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAddonsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAddonsDelegate;

        private System.Threading.SendOrPostCallback onGetAddonsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAddonDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAddonDelegate;

        private System.Threading.SendOrPostCallback onGetAddonCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAddonSettingsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAddonSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetAddonSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAddonStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAddonStatusDelegate;

        private System.Threading.SendOrPostCallback onSetAddonStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAddonStatusesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAddonStatusesDelegate;

        private System.Threading.SendOrPostCallback onSetAddonStatusesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAddonStatusDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAddonStatusDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetAddonStatusDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAddonLicenseDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAddonLicenseDelegate;

        private System.Threading.SendOrPostCallback onGetAddonLicenseCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAddonGeneralSettingsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAddonGeneralSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetAddonGeneralSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetDiscoveryProbeStatusDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetDiscoveryProbeStatusDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetDiscoveryProbeStatusDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetDiscoveryProbeStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetDiscoveryProbeStatusDelegate;

        private System.Threading.SendOrPostCallback onSetDiscoveryProbeStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAutomationTaskDataDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAutomationTaskDataDelegate;

        private System.Threading.SendOrPostCallback onGetAutomationTaskDataCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAutomationTaskProgressDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAutomationTaskProgressDelegate;

        private System.Threading.SendOrPostCallback onSetAutomationTaskProgressCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAutomationRunningTasksDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAutomationRunningTasksDelegate;

        private System.Threading.SendOrPostCallback onSetAutomationRunningTasksCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAutomationAdHocExecutionsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAutomationAdHocExecutionsDelegate;

        private System.Threading.SendOrPostCallback onSetAutomationAdHocExecutionsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAutomationAdHocScriptDataDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAutomationAdHocScriptDataDelegate;

        private System.Threading.SendOrPostCallback onGetAutomationAdHocScriptDataCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAutomationAdHocExecutionResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAutomationAdHocExecutionResultDelegate;

        private System.Threading.SendOrPostCallback onSetAutomationAdHocExecutionResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAutomationWorkflowActionStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAutomationWorkflowActionStatusDelegate;

        private System.Threading.SendOrPostCallback onSetAutomationWorkflowActionStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetManagedStorageFileDownloadInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetManagedStorageFileDownloadInfoDelegate;

        private System.Threading.SendOrPostCallback onGetManagedStorageFileDownloadInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetManagedStorageFileDownloadInfoV2Delegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetManagedStorageFileDownloadInfoV2Delegate;

        private System.Threading.SendOrPostCallback onGetManagedStorageFileDownloadInfoV2CompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginIsValidAccountDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndIsValidAccountDelegate;

        private System.Threading.SendOrPostCallback onIsValidAccountCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginValidateAccountWithErrorMessageDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndValidateAccountWithErrorMessageDelegate;

        private System.Threading.SendOrPostCallback onValidateAccountWithErrorMessageCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAccountInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAccountInfoDelegate;

        private System.Threading.SendOrPostCallback onGetAccountInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginUpdateAccountInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndUpdateAccountInfoDelegate;

        private System.Threading.SendOrPostCallback onUpdateAccountInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterOnlineDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterOnlineDelegate;

        private System.Threading.SendOrPostCallback onRegisterOnlineCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterComputerDelegate;

        private System.Threading.SendOrPostCallback onRegisterComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterWindowsComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterWindowsComputerDelegate;

        private System.Threading.SendOrPostCallback onRegisterWindowsComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterLinuxComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterLinuxComputerDelegate;

        private System.Threading.SendOrPostCallback onRegisterLinuxComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterMacComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterMacComputerDelegate;

        private System.Threading.SendOrPostCallback onRegisterMacComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterNetworkInterfacesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterNetworkInterfacesDelegate;

        private System.Threading.SendOrPostCallback onRegisterNetworkInterfacesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRegisterNetworkInterfacesV2Delegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRegisterNetworkInterfacesV2Delegate;

        private System.Threading.SendOrPostCallback onRegisterNetworkInterfacesV2CompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAllServicesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAllServicesDelegate;

        private System.Threading.SendOrPostCallback onSetAllServicesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetServicesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetServicesDelegate;

        private System.Threading.SendOrPostCallback onSetServicesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetProcessesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetProcessesDelegate;

        private System.Threading.SendOrPostCallback onSetProcessesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetComputerDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetComputerDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetComputerDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetHardwareInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetHardwareInfoDelegate;

        private System.Threading.SendOrPostCallback onSetHardwareInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetHardwareHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetHardwareHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetHardwareHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetHardDrivesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetHardDrivesDelegate;

        private System.Threading.SendOrPostCallback onSetHardDrivesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetRegisteredMobileDevicesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetRegisteredMobileDevicesDelegate;

        private System.Threading.SendOrPostCallback onGetRegisteredMobileDevicesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginBlockUnblockMobileDeviceDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndBlockUnblockMobileDeviceDelegate;

        private System.Threading.SendOrPostCallback onBlockUnblockMobileDeviceCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginDeleteMobileDeviceDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndDeleteMobileDeviceDelegate;

        private System.Threading.SendOrPostCallback onDeleteMobileDeviceCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetMobileDeviceAccessPolicyDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetMobileDeviceAccessPolicyDelegate;

        private System.Threading.SendOrPostCallback onGetMobileDeviceAccessPolicyCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetMobileDeviceAccessPolicyDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetMobileDeviceAccessPolicyDelegate;

        private System.Threading.SendOrPostCallback onSetMobileDeviceAccessPolicyCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetRegisteredComputersAccountOnlyDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetRegisteredComputersAccountOnlyDelegate;

        private System.Threading.SendOrPostCallback onGetRegisteredComputersAccountOnlyCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetRegisteredComputersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetRegisteredComputersDelegate;

        private System.Threading.SendOrPostCallback onGetRegisteredComputersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginCompletelyRemoveRegisteredComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndCompletelyRemoveRegisteredComputerDelegate;

        private System.Threading.SendOrPostCallback onCompletelyRemoveRegisteredComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginRemoveRegisteredComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndRemoveRegisteredComputerDelegate;

        private System.Threading.SendOrPostCallback onRemoveRegisteredComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginChangeEmailAddressDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndChangeEmailAddressDelegate;

        private System.Threading.SendOrPostCallback onChangeEmailAddressCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginUsernameIsAvailableDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndUsernameIsAvailableDelegate;

        private System.Threading.SendOrPostCallback onUsernameIsAvailableCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginEmailAddressIsAvailableDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndEmailAddressIsAvailableDelegate;

        private System.Threading.SendOrPostCallback onEmailAddressIsAvailableCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGenerateEmailActivationCodeDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGenerateEmailActivationCodeDelegate;

        private System.Threading.SendOrPostCallback onGenerateEmailActivationCodeCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginCreateAccountDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndCreateAccountDelegate;

        private System.Threading.SendOrPostCallback onCreateAccountCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendNotificationToDeviceDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendNotificationToDeviceDelegate;

        private System.Threading.SendOrPostCallback onSendNotificationToDeviceCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendNotificationToAllDevicesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendNotificationToAllDevicesDelegate;

        private System.Threading.SendOrPostCallback onSendNotificationToAllDevicesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendNotificationDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendNotificationDelegate;

        private System.Threading.SendOrPostCallback onSendNotificationCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginAddNotificationDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndAddNotificationDelegate;

        private System.Threading.SendOrPostCallback onAddNotificationCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginAddNotificationWithTitleDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndAddNotificationWithTitleDelegate;

        private System.Threading.SendOrPostCallback onAddNotificationWithTitleCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetCurrentNotificationsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetCurrentNotificationsDelegate;

        private System.Threading.SendOrPostCallback onGetCurrentNotificationsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetCurrentNotificationsForComputerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetCurrentNotificationsForComputerDelegate;

        private System.Threading.SendOrPostCallback onGetCurrentNotificationsForComputerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetTasksDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetTasksDelegate;

        private System.Threading.SendOrPostCallback onSetTasksCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetLoggedInUsersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetLoggedInUsersDelegate;

        private System.Threading.SendOrPostCallback onSetLoggedInUsersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetNetworkStatusesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetNetworkStatusesDelegate;

        private System.Threading.SendOrPostCallback onSetNetworkStatusesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetTerminalStateDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetTerminalStateDelegate;

        private System.Threading.SendOrPostCallback onSetTerminalStateCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPowerShellStateDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPowerShellStateDelegate;

        private System.Threading.SendOrPostCallback onSetPowerShellStateCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetEventLogSourcesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetEventLogSourcesDelegate;

        private System.Threading.SendOrPostCallback onSetEventLogSourcesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAllEventLogSourcesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAllEventLogSourcesDelegate;

        private System.Threading.SendOrPostCallback onSetAllEventLogSourcesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetEventLogItemsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetEventLogItemsDelegate;

        private System.Threading.SendOrPostCallback onSetEventLogItemsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetEventLogItemsByTypeDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetEventLogItemsByTypeDelegate;

        private System.Threading.SendOrPostCallback onSetEventLogItemsByTypeCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetEventLogItemDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetEventLogItemDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetEventLogItemDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginCheckForUpdate2Delegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndCheckForUpdate2Delegate;

        private System.Threading.SendOrPostCallback onCheckForUpdate2CompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginCheckForUpdateDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndCheckForUpdateDelegate;

        private System.Threading.SendOrPostCallback onCheckForUpdateCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetCPUHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetCPUHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetCPUHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetMemoryHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetMemoryHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetMemoryHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetNetworkHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetNetworkHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetNetworkHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPingHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPingHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetPingHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPingHistoriesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPingHistoriesDelegate;

        private System.Threading.SendOrPostCallback onSetPingHistoriesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAssociatedAccountsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAssociatedAccountsDelegate;

        private System.Threading.SendOrPostCallback onGetAssociatedAccountsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAssociatedAccountsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAssociatedAccountsDelegate;

        private System.Threading.SendOrPostCallback onSetAssociatedAccountsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendPasswordResetCodeDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendPasswordResetCodeDelegate;

        private System.Threading.SendOrPostCallback onSendPasswordResetCodeCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginResetPasswordDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndResetPasswordDelegate;

        private System.Threading.SendOrPostCallback onResetPasswordCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginHasFeaturesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndHasFeaturesDelegate;

        private System.Threading.SendOrPostCallback onHasFeaturesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetAgentCommunicationDataDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetAgentCommunicationDataDelegate;

        private System.Threading.SendOrPostCallback onGetAgentCommunicationDataCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetServerInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetServerInfoDelegate;

        private System.Threading.SendOrPostCallback onGetServerInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetServerModulesInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetServerModulesInfoDelegate;

        private System.Threading.SendOrPostCallback onGetServerModulesInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetServerModuleInfoDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetServerModuleInfoDelegate;

        private System.Threading.SendOrPostCallback onGetServerModuleInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetServerInfoForAccountDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetServerInfoForAccountDelegate;

        private System.Threading.SendOrPostCallback onGetServerInfoForAccountCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPortStatusesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPortStatusesDelegate;

        private System.Threading.SendOrPostCallback onSetPortStatusesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetIISDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetIISDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetIISDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetIISWebSitesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetIISWebSitesDelegate;

        private System.Threading.SendOrPostCallback onSetIISWebSitesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetIISApplicationPoolsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetIISApplicationPoolsDelegate;

        private System.Threading.SendOrPostCallback onSetIISApplicationPoolsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportErrorDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportErrorDelegate;

        private System.Threading.SendOrPostCallback onReportErrorCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReportErrorsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReportErrorsDelegate;

        private System.Threading.SendOrPostCallback onReportErrorsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetIPRestrictionsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetIPRestrictionsDelegate;

        private System.Threading.SendOrPostCallback onGetIPRestrictionsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetIPRestrictionsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetIPRestrictionsDelegate;

        private System.Threading.SendOrPostCallback onSetIPRestrictionsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetADDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADUserSearchResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADUserSearchResultDelegate;

        private System.Threading.SendOrPostCallback onSetADUserSearchResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADLockedUsersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADLockedUsersDelegate;

        private System.Threading.SendOrPostCallback onSetADLockedUsersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADUserDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADUserDelegate;

        private System.Threading.SendOrPostCallback onSetADUserCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADGroupSearchResultDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADGroupSearchResultDelegate;

        private System.Threading.SendOrPostCallback onSetADGroupSearchResultCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADGroupDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADGroupDelegate;

        private System.Threading.SendOrPostCallback onSetADGroupCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetADUserGroupsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetADUserGroupsDelegate;

        private System.Threading.SendOrPostCallback onSetADUserGroupsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPCConfigurationXmlDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPCConfigurationXmlDelegate;

        private System.Threading.SendOrPostCallback onSetPCConfigurationXmlCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPCConfigurationXmlWithParametersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPCConfigurationXmlWithParametersDelegate;

        private System.Threading.SendOrPostCallback onSetPCConfigurationXmlWithParametersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetPCConfigurationXmlDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetPCConfigurationXmlDelegate;

        private System.Threading.SendOrPostCallback onGetPCConfigurationXmlCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginReloadPCConfigurationXmlDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndReloadPCConfigurationXmlDelegate;

        private System.Threading.SendOrPostCallback onReloadPCConfigurationXmlCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginGetPCConfigurationXmlToReloadDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndGetPCConfigurationXmlToReloadDelegate;

        private System.Threading.SendOrPostCallback onGetPCConfigurationXmlToReloadCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetFolderContentDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetFolderContentDelegate;

        private System.Threading.SendOrPostCallback onSetFolderContentCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetFolderContentV2Delegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetFolderContentV2Delegate;

        private System.Threading.SendOrPostCallback onSetFolderContentV2CompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetFileContentDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetFileContentDelegate;

        private System.Threading.SendOrPostCallback onSetFileContentCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSendDiagnosticLogsPackageDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSendDiagnosticLogsPackageDelegate;

        private System.Threading.SendOrPostCallback onSendDiagnosticLogsPackageCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetFileTailDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetFileTailDelegate;

        private System.Threading.SendOrPostCallback onSetFileTailCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetWUUpdatesStatusDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetWUUpdatesStatusDelegate;

        private System.Threading.SendOrPostCallback onSetWUUpdatesStatusCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeServersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeServersDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeServersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeMailboxesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeMailboxesDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeMailboxesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeMailboxDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeMailboxDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeMailboxCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeMailboxStatisticsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeMailboxStatisticsDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeMailboxStatisticsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeMailboxMAPIConnectivityDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeMailboxMAPIConnectivityDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeMailboxMAPIConnectivityCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeActiveQueuesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeActiveQueuesDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeActiveQueuesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeDatabasesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeDatabasesDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeDatabasesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeDatabaseDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeDatabaseDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeDatabaseCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeQueueDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeQueueDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeQueueCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeServerHealthDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeServerHealthDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeServerHealthCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeMailboxProtocolsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeMailboxProtocolsDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeMailboxProtocolsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeReplicationHealthTestResultsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeReplicationHealthTestResultsDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeReplicationHealthTestResultsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeServerTransportLimitsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeServerTransportLimitsDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeServerTransportLimitsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeReceiveConnectorsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeReceiveConnectorsDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeReceiveConnectorsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeReceiveConnectorDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeReceiveConnectorDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeReceiveConnectorCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeSendConnectorsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeSendConnectorsDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeSendConnectorsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetExchangeSendConnectorDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetExchangeSendConnectorDelegate;

        private System.Threading.SendOrPostCallback onSetExchangeSendConnectorCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetAllPerformanceCounterCategoriesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetAllPerformanceCounterCategoriesDelegate;

        private System.Threading.SendOrPostCallback onSetAllPerformanceCounterCategoriesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPerformanceCounterInstancesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPerformanceCounterInstancesDelegate;

        private System.Threading.SendOrPostCallback onSetPerformanceCounterInstancesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPerformanceCountersDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPerformanceCountersDelegate;

        private System.Threading.SendOrPostCallback onSetPerformanceCountersCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPerformanceCounterCategoriesDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPerformanceCounterCategoriesDelegate;

        private System.Threading.SendOrPostCallback onSetPerformanceCounterCategoriesCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPerformanceCounterCategoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPerformanceCounterCategoryDelegate;

        private System.Threading.SendOrPostCallback onSetPerformanceCounterCategoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetPerformanceCounterHistoryDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetPerformanceCounterHistoryDelegate;

        private System.Threading.SendOrPostCallback onSetPerformanceCounterHistoryCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetInstalledApplicationsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetInstalledApplicationsDelegate;

        private System.Threading.SendOrPostCallback onSetInstalledApplicationsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetInstalledApplicationDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetInstalledApplicationDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetInstalledApplicationDetailsCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVirtualServerDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVirtualServerDelegate;

        private System.Threading.SendOrPostCallback onSetVirtualServerCompletedDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.BeginOperationDelegate onBeginSetVirtualMachineDetailsDelegate;

        private System.ServiceModel.ClientBase<RalleZa.Service.ServerService.IServer>.EndOperationDelegate onEndSetVirtualMachineDetailsDelegate;

        private System.Threading.SendOrPostCallback onSetVirtualMachineDetailsCompletedDelegate;
    }
}
