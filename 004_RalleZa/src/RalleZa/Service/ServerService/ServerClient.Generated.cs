namespace RalleZa.Service.ServerService {
    
    
    public partial class ServerClient {
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDiscoveryProbeSettingsCompleted;
        
        public event System.EventHandler<GetSupportInfoAndLogoUpdatesCompletedEventArgs> GetSupportInfoAndLogoUpdatesCompleted;
        
        public event System.EventHandler<GetRebrandingSettingsCompletedEventArgs> GetRebrandingSettingsCompleted;
        
        public event System.EventHandler<GetOrganizationalTreeCompletedEventArgs> GetOrganizationalTreeCompleted;
        
        public event System.EventHandler<GetAgentGroupCompletedEventArgs> GetAgentGroupCompleted;
        
        public event System.EventHandler<GetCentralManagementVersionCompletedEventArgs> GetCentralManagementVersionCompleted;
        
        public event System.EventHandler<UnregisterSystemCompletedEventArgs> UnregisterSystemCompleted;
        
        public event System.EventHandler<GetServerSupportedFeaturesCompletedEventArgs> GetServerSupportedFeaturesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeAgentGroupIdCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTrackableCommandOutcomeCompleted;
        
        public event System.EventHandler<GetEnrolledNetworkDevicesCompletedEventArgs> GetEnrolledNetworkDevicesCompleted;
        
        public event System.EventHandler<GetNetworksByProbeCompletedEventArgs> GetNetworksByProbeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetNetworkDeviceDetailsCompleted;
        
        public event System.EventHandler<RegisterSystemCompletedEventArgs> RegisterSystemCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetNetworkMonitoringProbeStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetNetworkMonitoringProbeStatusDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTerminalStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSystemFieldsCompleted;
        
        public event System.EventHandler<ReportUnexpectedEventCompletedEventArgs> ReportUnexpectedEventCompleted;
        
        public event System.EventHandler<BitdefenderGetDownloadLinkCompletedEventArgs> BitdefenderGetDownloadLinkCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportRemoteControlEventCompleted;
        
        public event System.EventHandler<CreateInternalRequestCompletedEventArgs> CreateInternalRequestCompleted;
        
        public event System.EventHandler<GetAgentInternalRequestStatusCompletedEventArgs> GetAgentInternalRequestStatusCompleted;
        
        public event System.EventHandler<GetSoftwareFeedsCompletedEventArgs> GetSoftwareFeedsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetInstallObveniaBackupAgentTaskStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetInstallObveniaEndpointBackupAgentTaskStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportDiscoveredBcdrDevicesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportDiscoveredObveniaEdrAgentsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendComputerConfigurationsCompleted;
        
        public event System.EventHandler<GetRelayAddressesCompletedEventArgs> GetRelayAddressesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFileTransferScoresCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportFileTransferEventCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportFileActionPrecheckStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportFileActionEventCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveWindowsUpdatesCompleted;
        
        public event System.EventHandler<ProcessWindowsUpdatesCompletedEventArgs> ProcessWindowsUpdatesCompleted;
        
        public event System.EventHandler<ProcessWindowsUpdatesV2CompletedEventArgs> ProcessWindowsUpdatesV2Completed;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportRegistryReadResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportRegistryActionResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportRegistrySearchResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportRegistryImportResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportRegistryExportResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendAgentDataCompleted;
        
        public event System.EventHandler<GetVirtualizationDataCompletedEventArgs> GetVirtualizationDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVirtualMachineReplicationStatusesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareTopologyCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareDatacenterDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareClusterDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareHostDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareVirtualMachineDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareSearchResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareVirtualMachineSnapshotsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareVirtualMachineSnapshotDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareEventsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVMwareAlarmsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetScreensCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetScreenDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWebcamDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPrintersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPrinterDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPluginPageDetailsCompleted;
        
        public event System.EventHandler<ChangeAccountPasswordCompletedEventArgs> ChangeAccountPasswordCompleted;
        
        public event System.EventHandler<AcknowledgeCommandRequestCompletedEventArgs> AcknowledgeCommandRequestCompleted;
        
        public event System.EventHandler<ResetAccountPasswordCompletedEventArgs> ResetAccountPasswordCompleted;
        
        public event System.EventHandler<SendUsernameReminderCompletedEventArgs> SendUsernameReminderCompleted;
        
        public event System.EventHandler<RequestTwoStepAuthenticationCompletedEventArgs> RequestTwoStepAuthenticationCompleted;
        
        public event System.EventHandler<ValidateTwoStepAuthenticationCompletedEventArgs> ValidateTwoStepAuthenticationCompleted;
        
        public event System.EventHandler<RequestTwoStepAuthentication2CompletedEventArgs> RequestTwoStepAuthentication2Completed;
        
        public event System.EventHandler<ProcessTwoStepAuthorizationCompletedEventArgs> ProcessTwoStepAuthorizationCompleted;
        
        public event System.EventHandler<CheckTwoStepAuthorizationCompletedEventArgs> CheckTwoStepAuthorizationCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerDatabasesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerDatabaseTablesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerLogCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerQueryResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerAgentInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerAgentJobInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerAgentLogCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerAgentJobHistoryInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSqlServerQueryBookmarksCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetComputerStatisticsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetComputerReportStatisticsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserChatsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserChatDetailsCompleted;
        
        public event System.EventHandler<GetReportCollectionSettingsCompletedEventArgs> GetReportCollectionSettingsCompleted;
        
        public event System.EventHandler<SetReportCollectionSettingsCompletedEventArgs> SetReportCollectionSettingsCompleted;
        
        public event System.EventHandler<GetGroupPoliciesCompletedEventArgs> GetGroupPoliciesCompleted;
        
        public event System.EventHandler<GetGroupPolicyXmlCompletedEventArgs> GetGroupPolicyXmlCompleted;
        
        public event System.EventHandler<GetGroupPolicyBytesCompletedEventArgs> GetGroupPolicyBytesCompleted;
        
        public event System.EventHandler<SetGroupPolicyXmlCompletedEventArgs> SetGroupPolicyXmlCompleted;
        
        public event System.EventHandler<SetGroupPolicyBytesCompletedEventArgs> SetGroupPolicyBytesCompleted;
        
        public event System.EventHandler<DeleteGroupPolicyCompletedEventArgs> DeleteGroupPolicyCompleted;
        
        public event System.EventHandler<GetGroupPolicyValueCompletedEventArgs> GetGroupPolicyValueCompleted;
        
        public event System.EventHandler<GetGroupPolicyValueForComputerCompletedEventArgs> GetGroupPolicyValueForComputerCompleted;
        
        public event System.EventHandler<GetGroupPolicyProfilesForComputerCompletedEventArgs> GetGroupPolicyProfilesForComputerCompleted;
        
        public event System.EventHandler<GetGroupPolicyProfilesAdaptedForComputerCompletedEventArgs> GetGroupPolicyProfilesAdaptedForComputerCompleted;
        
        public event System.EventHandler<GetGroupPolicyBytesByIdentifierCompletedEventArgs> GetGroupPolicyBytesByIdentifierCompleted;
        
        public event System.EventHandler<GetGroupPolicyBytesByGroupNameCompletedEventArgs> GetGroupPolicyBytesByGroupNameCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPingResponsesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPingResponseHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSSLCertificatesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetXenServerHostsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetXenServerVMsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetXenServerHostDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetXenServerVMDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetXenServerVMSnapshotsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUrlsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUrlResponseHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRDAgentsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRDScoresCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAmazonRegionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAmazonOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAmazonVirtualMachinesInstancesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAmazonVirtualMachineInstanceDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAmazonAlarmsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAmazonAlarmDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAzureSubscriptionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAzureSubscriptionOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAzureSubscriptionDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAzureVirtualMachinesInstancesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAzureVirtualMachineInstanceDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSNMPAgentsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSNMPAgentVariablesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSNMPNotificationVariablesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSecurityCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWindowsBackupOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWindowsBackupJobsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAssetsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMAlertsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMSearchResultsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMMonitoredObjectDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMFavoritesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMMonitoredObjectTasksCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMMonitoredObjectTaskDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMMonitoredObjectTaskResultsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMMonitoredObjectTaskResultDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSCOMLatestMonitoredObjectTaskResultDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetERAOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetERALicenseInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetERAClientsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetERAClientDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetERAClientScansCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetERAClientScanDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetStorageCraftOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetStorageCraftBackupJobsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetStorageCraftBackupJobDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetStorageCraftBackupHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetStorageCraftLicenseCompleted;
        
        public event System.EventHandler<SyncCompletedEventArgs> SyncCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSOverviewCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSSynchronizationInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSSynchronizationHistoryItemsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSSynchronizationHistoryItemDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSComputersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSSearchComputersResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSComputerDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSUpdatesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSSearchUpdatesResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSUpdateDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWSUSComputerGroupsCompleted;
        
        public event System.EventHandler<GetCVEInfoForKbArticlesCompletedEventArgs> GetCVEInfoForKbArticlesCompleted;
        
        public event System.EventHandler<GetAddonsCompletedEventArgs> GetAddonsCompleted;
        
        public event System.EventHandler<GetAddonCompletedEventArgs> GetAddonCompleted;
        
        public event System.EventHandler<GetAddonSettingsCompletedEventArgs> GetAddonSettingsCompleted;
        
        public event System.EventHandler<SetAddonStatusCompletedEventArgs> SetAddonStatusCompleted;
        
        public event System.EventHandler<SetAddonStatusesCompletedEventArgs> SetAddonStatusesCompleted;
        
        public event System.EventHandler<SetAddonStatusDetailsCompletedEventArgs> SetAddonStatusDetailsCompleted;
        
        public event System.EventHandler<GetAddonLicenseCompletedEventArgs> GetAddonLicenseCompleted;
        
        public event System.EventHandler<GetAddonGeneralSettingsCompletedEventArgs> GetAddonGeneralSettingsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDiscoveryProbeStatusDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDiscoveryProbeStatusCompleted;
        
        public event System.EventHandler<GetAutomationTaskDataCompletedEventArgs> GetAutomationTaskDataCompleted;
        
        public event System.EventHandler<SetAutomationTaskProgressCompletedEventArgs> SetAutomationTaskProgressCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAutomationRunningTasksCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAutomationAdHocExecutionsCompleted;
        
        public event System.EventHandler<GetAutomationAdHocScriptDataCompletedEventArgs> GetAutomationAdHocScriptDataCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAutomationAdHocExecutionResultCompleted;
        
        public event System.EventHandler<SetAutomationWorkflowActionStatusCompletedEventArgs> SetAutomationWorkflowActionStatusCompleted;
        
        public event System.EventHandler<GetManagedStorageFileDownloadInfoCompletedEventArgs> GetManagedStorageFileDownloadInfoCompleted;
        
        public event System.EventHandler<GetManagedStorageFileDownloadInfoV2CompletedEventArgs> GetManagedStorageFileDownloadInfoV2Completed;
        
        public event System.EventHandler<IsValidAccountCompletedEventArgs> IsValidAccountCompleted;
        
        public event System.EventHandler<ValidateAccountWithErrorMessageCompletedEventArgs> ValidateAccountWithErrorMessageCompleted;
        
        public event System.EventHandler<GetAccountInfoCompletedEventArgs> GetAccountInfoCompleted;
        
        public event System.EventHandler<UpdateAccountInfoCompletedEventArgs> UpdateAccountInfoCompleted;
        
        public event System.EventHandler<RegisterOnlineCompletedEventArgs> RegisterOnlineCompleted;
        
        public event System.EventHandler<RegisterComputerCompletedEventArgs> RegisterComputerCompleted;
        
        public event System.EventHandler<RegisterWindowsComputerCompletedEventArgs> RegisterWindowsComputerCompleted;
        
        public event System.EventHandler<RegisterLinuxComputerCompletedEventArgs> RegisterLinuxComputerCompleted;
        
        public event System.EventHandler<RegisterMacComputerCompletedEventArgs> RegisterMacComputerCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RegisterNetworkInterfacesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RegisterNetworkInterfacesV2Completed;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAllServicesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetServicesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetProcessesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetComputerDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetHardwareInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetHardwareHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetHardDrivesCompleted;
        
        public event System.EventHandler<GetRegisteredMobileDevicesCompletedEventArgs> GetRegisteredMobileDevicesCompleted;
        
        public event System.EventHandler<BlockUnblockMobileDeviceCompletedEventArgs> BlockUnblockMobileDeviceCompleted;
        
        public event System.EventHandler<DeleteMobileDeviceCompletedEventArgs> DeleteMobileDeviceCompleted;
        
        public event System.EventHandler<GetMobileDeviceAccessPolicyCompletedEventArgs> GetMobileDeviceAccessPolicyCompleted;
        
        public event System.EventHandler<SetMobileDeviceAccessPolicyCompletedEventArgs> SetMobileDeviceAccessPolicyCompleted;
        
        public event System.EventHandler<GetRegisteredComputersAccountOnlyCompletedEventArgs> GetRegisteredComputersAccountOnlyCompleted;
        
        public event System.EventHandler<GetRegisteredComputersCompletedEventArgs> GetRegisteredComputersCompleted;
        
        public event System.EventHandler<CompletelyRemoveRegisteredComputerCompletedEventArgs> CompletelyRemoveRegisteredComputerCompleted;
        
        public event System.EventHandler<RemoveRegisteredComputerCompletedEventArgs> RemoveRegisteredComputerCompleted;
        
        public event System.EventHandler<ChangeEmailAddressCompletedEventArgs> ChangeEmailAddressCompleted;
        
        public event System.EventHandler<UsernameIsAvailableCompletedEventArgs> UsernameIsAvailableCompleted;
        
        public event System.EventHandler<EmailAddressIsAvailableCompletedEventArgs> EmailAddressIsAvailableCompleted;
        
        public event System.EventHandler<GenerateEmailActivationCodeCompletedEventArgs> GenerateEmailActivationCodeCompleted;
        
        public event System.EventHandler<CreateAccountCompletedEventArgs> CreateAccountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendNotificationToDeviceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendNotificationToAllDevicesCompleted;
        
        public event System.EventHandler<SendNotificationCompletedEventArgs> SendNotificationCompleted;
        
        public event System.EventHandler<AddNotificationCompletedEventArgs> AddNotificationCompleted;
        
        public event System.EventHandler<AddNotificationWithTitleCompletedEventArgs> AddNotificationWithTitleCompleted;
        
        public event System.EventHandler<GetCurrentNotificationsCompletedEventArgs> GetCurrentNotificationsCompleted;
        
        public event System.EventHandler<GetCurrentNotificationsForComputerCompletedEventArgs> GetCurrentNotificationsForComputerCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTasksCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetLoggedInUsersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetNetworkStatusesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetTerminalStateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPowerShellStateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEventLogSourcesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAllEventLogSourcesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEventLogItemsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEventLogItemsByTypeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEventLogItemDetailsCompleted;
        
        public event System.EventHandler<CheckForUpdate2CompletedEventArgs> CheckForUpdate2Completed;
        
        public event System.EventHandler<CheckForUpdateCompletedEventArgs> CheckForUpdateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCPUHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMemoryHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetNetworkHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPingHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPingHistoriesCompleted;
        
        public event System.EventHandler<GetAssociatedAccountsCompletedEventArgs> GetAssociatedAccountsCompleted;
        
        public event System.EventHandler<SetAssociatedAccountsCompletedEventArgs> SetAssociatedAccountsCompleted;
        
        public event System.EventHandler<SendPasswordResetCodeCompletedEventArgs> SendPasswordResetCodeCompleted;
        
        public event System.EventHandler<ResetPasswordCompletedEventArgs> ResetPasswordCompleted;
        
        public event System.EventHandler<HasFeaturesCompletedEventArgs> HasFeaturesCompleted;
        
        public event System.EventHandler<GetAgentCommunicationDataCompletedEventArgs> GetAgentCommunicationDataCompleted;
        
        public event System.EventHandler<GetServerInfoCompletedEventArgs> GetServerInfoCompleted;
        
        public event System.EventHandler<GetServerModulesInfoCompletedEventArgs> GetServerModulesInfoCompleted;
        
        public event System.EventHandler<GetServerModuleInfoCompletedEventArgs> GetServerModuleInfoCompleted;
        
        public event System.EventHandler<GetServerInfoForAccountCompletedEventArgs> GetServerInfoForAccountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPortStatusesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetIISDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetIISWebSitesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetIISApplicationPoolsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportErrorCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReportErrorsCompleted;
        
        public event System.EventHandler<GetIPRestrictionsCompletedEventArgs> GetIPRestrictionsCompleted;
        
        public event System.EventHandler<SetIPRestrictionsCompletedEventArgs> SetIPRestrictionsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADUserSearchResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADLockedUsersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADUserCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADGroupSearchResultCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADGroupCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetADUserGroupsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPCConfigurationXmlCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPCConfigurationXmlWithParametersCompleted;
        
        public event System.EventHandler<GetPCConfigurationXmlCompletedEventArgs> GetPCConfigurationXmlCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReloadPCConfigurationXmlCompleted;
        
        public event System.EventHandler<GetPCConfigurationXmlToReloadCompletedEventArgs> GetPCConfigurationXmlToReloadCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFolderContentCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFolderContentV2Completed;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFileContentCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendDiagnosticLogsPackageCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFileTailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetWUUpdatesStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeServersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeMailboxesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeMailboxCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeMailboxStatisticsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeMailboxMAPIConnectivityCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeActiveQueuesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeDatabasesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeDatabaseCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeQueueCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeServerHealthCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeMailboxProtocolsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeReplicationHealthTestResultsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeServerTransportLimitsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeReceiveConnectorsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeReceiveConnectorCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeSendConnectorsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetExchangeSendConnectorCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAllPerformanceCounterCategoriesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPerformanceCounterInstancesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPerformanceCountersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPerformanceCounterCategoriesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPerformanceCounterCategoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPerformanceCounterHistoryCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetInstalledApplicationsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetInstalledApplicationDetailsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVirtualServerCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetVirtualMachineDetailsCompleted;
        
        public ServerClient() {
        }
        
        public ServerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void SetDiscoveryProbeSettings(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings) {
            base.Channel.SetDiscoveryProbeSettings(username, password, systemIdentifier, settings);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDiscoveryProbeSettings(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDiscoveryProbeSettings(username, password, systemIdentifier, settings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetDiscoveryProbeSettings(System.IAsyncResult result) {
            base.Channel.EndSetDiscoveryProbeSettings(result);
        }
        
        private System.IAsyncResult OnBeginSetDiscoveryProbeSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Discovery.DiscoveryProbeSettings settings = ((RalleZa.Types.Discovery.DiscoveryProbeSettings)(inValues[3]));
            return this.BeginSetDiscoveryProbeSettings(username, password, systemIdentifier, settings, callback, asyncState);
        }
        
        private object[] OnEndSetDiscoveryProbeSettings(System.IAsyncResult result) {
            this.EndSetDiscoveryProbeSettings(result);
            return null;
        }
        
        private void OnSetDiscoveryProbeSettingsCompleted(object state) {
            if ((this.SetDiscoveryProbeSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDiscoveryProbeSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDiscoveryProbeSettingsAsync(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings) {
            this.SetDiscoveryProbeSettingsAsync(username, password, systemIdentifier, settings, null);
        }
        
        public void SetDiscoveryProbeSettingsAsync(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings, object userState) {
            if ((this.onBeginSetDiscoveryProbeSettingsDelegate == null)) {
                this.onBeginSetDiscoveryProbeSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetDiscoveryProbeSettings);
            }
            if ((this.onEndSetDiscoveryProbeSettingsDelegate == null)) {
                this.onEndSetDiscoveryProbeSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetDiscoveryProbeSettings);
            }
            if ((this.onSetDiscoveryProbeSettingsCompletedDelegate == null)) {
                this.onSetDiscoveryProbeSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDiscoveryProbeSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginSetDiscoveryProbeSettingsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        settings}, this.onEndSetDiscoveryProbeSettingsDelegate, this.onSetDiscoveryProbeSettingsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.SupportInfoDetailsAndLogoSettings GetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings) {
            return base.Channel.GetSupportInfoAndLogoUpdates(username, password, systemIdentifier, supportInfo, logoSettings);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSupportInfoAndLogoUpdates(username, password, systemIdentifier, supportInfo, logoSettings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.SupportInfoDetailsAndLogoSettings EndGetSupportInfoAndLogoUpdates(System.IAsyncResult result) {
            return base.Channel.EndGetSupportInfoAndLogoUpdates(result);
        }
        
        private System.IAsyncResult OnBeginGetSupportInfoAndLogoUpdates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            bool supportInfo = ((bool)(inValues[3]));
            bool logoSettings = ((bool)(inValues[4]));
            return this.BeginGetSupportInfoAndLogoUpdates(username, password, systemIdentifier, supportInfo, logoSettings, callback, asyncState);
        }
        
        private object[] OnEndGetSupportInfoAndLogoUpdates(System.IAsyncResult result) {
            RalleZa.Types.SupportInfoDetailsAndLogoSettings retVal = this.EndGetSupportInfoAndLogoUpdates(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSupportInfoAndLogoUpdatesCompleted(object state) {
            if ((this.GetSupportInfoAndLogoUpdatesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSupportInfoAndLogoUpdatesCompleted(this, new GetSupportInfoAndLogoUpdatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSupportInfoAndLogoUpdatesAsync(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings) {
            this.GetSupportInfoAndLogoUpdatesAsync(username, password, systemIdentifier, supportInfo, logoSettings, null);
        }
        
        public void GetSupportInfoAndLogoUpdatesAsync(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings, object userState) {
            if ((this.onBeginGetSupportInfoAndLogoUpdatesDelegate == null)) {
                this.onBeginGetSupportInfoAndLogoUpdatesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetSupportInfoAndLogoUpdates);
            }
            if ((this.onEndGetSupportInfoAndLogoUpdatesDelegate == null)) {
                this.onEndGetSupportInfoAndLogoUpdatesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetSupportInfoAndLogoUpdates);
            }
            if ((this.onGetSupportInfoAndLogoUpdatesCompletedDelegate == null)) {
                this.onGetSupportInfoAndLogoUpdatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSupportInfoAndLogoUpdatesCompleted);
            }
            base.InvokeAsync(this.onBeginGetSupportInfoAndLogoUpdatesDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        supportInfo,
                        logoSettings}, this.onEndGetSupportInfoAndLogoUpdatesDelegate, this.onGetSupportInfoAndLogoUpdatesCompletedDelegate, userState);
        }
        
        public RalleZa.Types.RebrandingSettings GetRebrandingSettings(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters) {
            return base.Channel.GetRebrandingSettings(username, password, systemIdentifier, parameters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRebrandingSettings(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRebrandingSettings(username, password, systemIdentifier, parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.RebrandingSettings EndGetRebrandingSettings(System.IAsyncResult result) {
            return base.Channel.EndGetRebrandingSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetRebrandingSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.RebrandingSettingsParameters parameters = ((RalleZa.Types.RebrandingSettingsParameters)(inValues[3]));
            return this.BeginGetRebrandingSettings(username, password, systemIdentifier, parameters, callback, asyncState);
        }
        
        private object[] OnEndGetRebrandingSettings(System.IAsyncResult result) {
            RalleZa.Types.RebrandingSettings retVal = this.EndGetRebrandingSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRebrandingSettingsCompleted(object state) {
            if ((this.GetRebrandingSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRebrandingSettingsCompleted(this, new GetRebrandingSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRebrandingSettingsAsync(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters) {
            this.GetRebrandingSettingsAsync(username, password, systemIdentifier, parameters, null);
        }
        
        public void GetRebrandingSettingsAsync(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters, object userState) {
            if ((this.onBeginGetRebrandingSettingsDelegate == null)) {
                this.onBeginGetRebrandingSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetRebrandingSettings);
            }
            if ((this.onEndGetRebrandingSettingsDelegate == null)) {
                this.onEndGetRebrandingSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetRebrandingSettings);
            }
            if ((this.onGetRebrandingSettingsCompletedDelegate == null)) {
                this.onGetRebrandingSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRebrandingSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetRebrandingSettingsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        parameters}, this.onEndGetRebrandingSettingsDelegate, this.onGetRebrandingSettingsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier) {
            return base.Channel.GetOrganizationalTree(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOrganizationalTree(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrganizationalTree(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.OrganizationTree[] EndGetOrganizationalTree(System.IAsyncResult result) {
            return base.Channel.EndGetOrganizationalTree(result);
        }
        
        private System.IAsyncResult OnBeginGetOrganizationalTree(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetOrganizationalTree(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetOrganizationalTree(System.IAsyncResult result) {
            RalleZa.Types.OrganizationTree[] retVal = this.EndGetOrganizationalTree(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrganizationalTreeCompleted(object state) {
            if ((this.GetOrganizationalTreeCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrganizationalTreeCompleted(this, new GetOrganizationalTreeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOrganizationalTreeAsync(string username, string password, string systemIdentifier) {
            this.GetOrganizationalTreeAsync(username, password, systemIdentifier, null);
        }
        
        public void GetOrganizationalTreeAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetOrganizationalTreeDelegate == null)) {
                this.onBeginGetOrganizationalTreeDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetOrganizationalTree);
            }
            if ((this.onEndGetOrganizationalTreeDelegate == null)) {
                this.onEndGetOrganizationalTreeDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetOrganizationalTree);
            }
            if ((this.onGetOrganizationalTreeCompletedDelegate == null)) {
                this.onGetOrganizationalTreeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrganizationalTreeCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrganizationalTreeDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetOrganizationalTreeDelegate, this.onGetOrganizationalTreeCompletedDelegate, userState);
        }
        
        public RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId) {
            return base.Channel.GetAgentGroup(username, password, systemIdentifier, agetGroupId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentGroup(username, password, systemIdentifier, agetGroupId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.AgentGroupRegistrationInfo EndGetAgentGroup(System.IAsyncResult result) {
            return base.Channel.EndGetAgentGroup(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            long agetGroupId = ((long)(inValues[3]));
            return this.BeginGetAgentGroup(username, password, systemIdentifier, agetGroupId, callback, asyncState);
        }
        
        private object[] OnEndGetAgentGroup(System.IAsyncResult result) {
            RalleZa.Types.AgentGroupRegistrationInfo retVal = this.EndGetAgentGroup(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentGroupCompleted(object state) {
            if ((this.GetAgentGroupCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentGroupCompleted(this, new GetAgentGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAgentGroupAsync(string username, string password, string systemIdentifier, long agetGroupId) {
            this.GetAgentGroupAsync(username, password, systemIdentifier, agetGroupId, null);
        }
        
        public void GetAgentGroupAsync(string username, string password, string systemIdentifier, long agetGroupId, object userState) {
            if ((this.onBeginGetAgentGroupDelegate == null)) {
                this.onBeginGetAgentGroupDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAgentGroup);
            }
            if ((this.onEndGetAgentGroupDelegate == null)) {
                this.onEndGetAgentGroupDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAgentGroup);
            }
            if ((this.onGetAgentGroupCompletedDelegate == null)) {
                this.onGetAgentGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentGroupCompleted);
            }
            base.InvokeAsync(this.onBeginGetAgentGroupDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        agetGroupId}, this.onEndGetAgentGroupDelegate, this.onGetAgentGroupCompletedDelegate, userState);
        }
        
        public int GetCentralManagementVersion(string username, string password, string systemIdentifier) {
            return base.Channel.GetCentralManagementVersion(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCentralManagementVersion(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCentralManagementVersion(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCentralManagementVersion(System.IAsyncResult result) {
            return base.Channel.EndGetCentralManagementVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetCentralManagementVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetCentralManagementVersion(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetCentralManagementVersion(System.IAsyncResult result) {
            int retVal = this.EndGetCentralManagementVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCentralManagementVersionCompleted(object state) {
            if ((this.GetCentralManagementVersionCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCentralManagementVersionCompleted(this, new GetCentralManagementVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCentralManagementVersionAsync(string username, string password, string systemIdentifier) {
            this.GetCentralManagementVersionAsync(username, password, systemIdentifier, null);
        }
        
        public void GetCentralManagementVersionAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetCentralManagementVersionDelegate == null)) {
                this.onBeginGetCentralManagementVersionDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetCentralManagementVersion);
            }
            if ((this.onEndGetCentralManagementVersionDelegate == null)) {
                this.onEndGetCentralManagementVersionDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetCentralManagementVersion);
            }
            if ((this.onGetCentralManagementVersionCompletedDelegate == null)) {
                this.onGetCentralManagementVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCentralManagementVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCentralManagementVersionDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetCentralManagementVersionDelegate, this.onGetCentralManagementVersionCompletedDelegate, userState);
        }
        
        public bool UnregisterSystem(string username, string password, string systemIdentifier) {
            return base.Channel.UnregisterSystem(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnregisterSystem(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnregisterSystem(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUnregisterSystem(System.IAsyncResult result) {
            return base.Channel.EndUnregisterSystem(result);
        }
        
        private System.IAsyncResult OnBeginUnregisterSystem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginUnregisterSystem(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndUnregisterSystem(System.IAsyncResult result) {
            bool retVal = this.EndUnregisterSystem(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUnregisterSystemCompleted(object state) {
            if ((this.UnregisterSystemCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.UnregisterSystemCompleted(this, new UnregisterSystemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnregisterSystemAsync(string username, string password, string systemIdentifier) {
            this.UnregisterSystemAsync(username, password, systemIdentifier, null);
        }
        
        public void UnregisterSystemAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginUnregisterSystemDelegate == null)) {
                this.onBeginUnregisterSystemDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginUnregisterSystem);
            }
            if ((this.onEndUnregisterSystemDelegate == null)) {
                this.onEndUnregisterSystemDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndUnregisterSystem);
            }
            if ((this.onUnregisterSystemCompletedDelegate == null)) {
                this.onUnregisterSystemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnregisterSystemCompleted);
            }
            base.InvokeAsync(this.onBeginUnregisterSystemDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndUnregisterSystemDelegate, this.onUnregisterSystemCompletedDelegate, userState);
        }
        
        public string GetServerSupportedFeatures(string username, string password, string systemIdentifier) {
            return base.Channel.GetServerSupportedFeatures(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServerSupportedFeatures(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServerSupportedFeatures(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetServerSupportedFeatures(System.IAsyncResult result) {
            return base.Channel.EndGetServerSupportedFeatures(result);
        }
        
        private System.IAsyncResult OnBeginGetServerSupportedFeatures(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetServerSupportedFeatures(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetServerSupportedFeatures(System.IAsyncResult result) {
            string retVal = this.EndGetServerSupportedFeatures(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServerSupportedFeaturesCompleted(object state) {
            if ((this.GetServerSupportedFeaturesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServerSupportedFeaturesCompleted(this, new GetServerSupportedFeaturesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServerSupportedFeaturesAsync(string username, string password, string systemIdentifier) {
            this.GetServerSupportedFeaturesAsync(username, password, systemIdentifier, null);
        }
        
        public void GetServerSupportedFeaturesAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetServerSupportedFeaturesDelegate == null)) {
                this.onBeginGetServerSupportedFeaturesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetServerSupportedFeatures);
            }
            if ((this.onEndGetServerSupportedFeaturesDelegate == null)) {
                this.onEndGetServerSupportedFeaturesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetServerSupportedFeatures);
            }
            if ((this.onGetServerSupportedFeaturesCompletedDelegate == null)) {
                this.onGetServerSupportedFeaturesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServerSupportedFeaturesCompleted);
            }
            base.InvokeAsync(this.onBeginGetServerSupportedFeaturesDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetServerSupportedFeaturesDelegate, this.onGetServerSupportedFeaturesCompletedDelegate, userState);
        }
        
        public void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId) {
            base.Channel.ChangeAgentGroupId(username, password, systemIdentifier, newAgentGroupId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeAgentGroupId(username, password, systemIdentifier, newAgentGroupId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndChangeAgentGroupId(System.IAsyncResult result) {
            base.Channel.EndChangeAgentGroupId(result);
        }
        
        private System.IAsyncResult OnBeginChangeAgentGroupId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            long newAgentGroupId = ((long)(inValues[3]));
            return this.BeginChangeAgentGroupId(username, password, systemIdentifier, newAgentGroupId, callback, asyncState);
        }
        
        private object[] OnEndChangeAgentGroupId(System.IAsyncResult result) {
            this.EndChangeAgentGroupId(result);
            return null;
        }
        
        private void OnChangeAgentGroupIdCompleted(object state) {
            if ((this.ChangeAgentGroupIdCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeAgentGroupIdCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeAgentGroupIdAsync(string username, string password, string systemIdentifier, long newAgentGroupId) {
            this.ChangeAgentGroupIdAsync(username, password, systemIdentifier, newAgentGroupId, null);
        }
        
        public void ChangeAgentGroupIdAsync(string username, string password, string systemIdentifier, long newAgentGroupId, object userState) {
            if ((this.onBeginChangeAgentGroupIdDelegate == null)) {
                this.onBeginChangeAgentGroupIdDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginChangeAgentGroupId);
            }
            if ((this.onEndChangeAgentGroupIdDelegate == null)) {
                this.onEndChangeAgentGroupIdDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndChangeAgentGroupId);
            }
            if ((this.onChangeAgentGroupIdCompletedDelegate == null)) {
                this.onChangeAgentGroupIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeAgentGroupIdCompleted);
            }
            base.InvokeAsync(this.onBeginChangeAgentGroupIdDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        newAgentGroupId}, this.onEndChangeAgentGroupIdDelegate, this.onChangeAgentGroupIdCompletedDelegate, userState);
        }
        
        public void SetTrackableCommandOutcome(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome) {
            base.Channel.SetTrackableCommandOutcome(username, password, systemIdentifier, outcome);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTrackableCommandOutcome(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTrackableCommandOutcome(username, password, systemIdentifier, outcome, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTrackableCommandOutcome(System.IAsyncResult result) {
            base.Channel.EndSetTrackableCommandOutcome(result);
        }
        
        private System.IAsyncResult OnBeginSetTrackableCommandOutcome(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.TrackableCommandOutcome outcome = ((RalleZa.Types.TrackableCommandOutcome)(inValues[3]));
            return this.BeginSetTrackableCommandOutcome(username, password, systemIdentifier, outcome, callback, asyncState);
        }
        
        private object[] OnEndSetTrackableCommandOutcome(System.IAsyncResult result) {
            this.EndSetTrackableCommandOutcome(result);
            return null;
        }
        
        private void OnSetTrackableCommandOutcomeCompleted(object state) {
            if ((this.SetTrackableCommandOutcomeCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetTrackableCommandOutcomeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTrackableCommandOutcomeAsync(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome) {
            this.SetTrackableCommandOutcomeAsync(username, password, systemIdentifier, outcome, null);
        }
        
        public void SetTrackableCommandOutcomeAsync(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome, object userState) {
            if ((this.onBeginSetTrackableCommandOutcomeDelegate == null)) {
                this.onBeginSetTrackableCommandOutcomeDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetTrackableCommandOutcome);
            }
            if ((this.onEndSetTrackableCommandOutcomeDelegate == null)) {
                this.onEndSetTrackableCommandOutcomeDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetTrackableCommandOutcome);
            }
            if ((this.onSetTrackableCommandOutcomeCompletedDelegate == null)) {
                this.onSetTrackableCommandOutcomeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTrackableCommandOutcomeCompleted);
            }
            base.InvokeAsync(this.onBeginSetTrackableCommandOutcomeDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        outcome}, this.onEndSetTrackableCommandOutcomeDelegate, this.onSetTrackableCommandOutcomeCompletedDelegate, userState);
        }
        
        public RalleZa.Service.ServerService.GetDevicesByProbeVm GetEnrolledNetworkDevices(string username, string password, string systemIdentifier) {
            return base.Channel.GetEnrolledNetworkDevices(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEnrolledNetworkDevices(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEnrolledNetworkDevices(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Service.ServerService.GetDevicesByProbeVm EndGetEnrolledNetworkDevices(System.IAsyncResult result) {
            return base.Channel.EndGetEnrolledNetworkDevices(result);
        }
        
        private System.IAsyncResult OnBeginGetEnrolledNetworkDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetEnrolledNetworkDevices(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetEnrolledNetworkDevices(System.IAsyncResult result) {
            RalleZa.Service.ServerService.GetDevicesByProbeVm retVal = this.EndGetEnrolledNetworkDevices(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEnrolledNetworkDevicesCompleted(object state) {
            if ((this.GetEnrolledNetworkDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEnrolledNetworkDevicesCompleted(this, new GetEnrolledNetworkDevicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEnrolledNetworkDevicesAsync(string username, string password, string systemIdentifier) {
            this.GetEnrolledNetworkDevicesAsync(username, password, systemIdentifier, null);
        }
        
        public void GetEnrolledNetworkDevicesAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetEnrolledNetworkDevicesDelegate == null)) {
                this.onBeginGetEnrolledNetworkDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetEnrolledNetworkDevices);
            }
            if ((this.onEndGetEnrolledNetworkDevicesDelegate == null)) {
                this.onEndGetEnrolledNetworkDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetEnrolledNetworkDevices);
            }
            if ((this.onGetEnrolledNetworkDevicesCompletedDelegate == null)) {
                this.onGetEnrolledNetworkDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEnrolledNetworkDevicesCompleted);
            }
            base.InvokeAsync(this.onBeginGetEnrolledNetworkDevicesDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetEnrolledNetworkDevicesDelegate, this.onGetEnrolledNetworkDevicesCompletedDelegate, userState);
        }
        
        public RalleZa.Service.ServerService.GetNetworksByProbeVm GetNetworksByProbe(string username, string password, string systemIdentifier) {
            return base.Channel.GetNetworksByProbe(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNetworksByProbe(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNetworksByProbe(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Service.ServerService.GetNetworksByProbeVm EndGetNetworksByProbe(System.IAsyncResult result) {
            return base.Channel.EndGetNetworksByProbe(result);
        }
        
        private System.IAsyncResult OnBeginGetNetworksByProbe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetNetworksByProbe(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetNetworksByProbe(System.IAsyncResult result) {
            RalleZa.Service.ServerService.GetNetworksByProbeVm retVal = this.EndGetNetworksByProbe(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNetworksByProbeCompleted(object state) {
            if ((this.GetNetworksByProbeCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNetworksByProbeCompleted(this, new GetNetworksByProbeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNetworksByProbeAsync(string username, string password, string systemIdentifier) {
            this.GetNetworksByProbeAsync(username, password, systemIdentifier, null);
        }
        
        public void GetNetworksByProbeAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetNetworksByProbeDelegate == null)) {
                this.onBeginGetNetworksByProbeDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetNetworksByProbe);
            }
            if ((this.onEndGetNetworksByProbeDelegate == null)) {
                this.onEndGetNetworksByProbeDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetNetworksByProbe);
            }
            if ((this.onGetNetworksByProbeCompletedDelegate == null)) {
                this.onGetNetworksByProbeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNetworksByProbeCompleted);
            }
            base.InvokeAsync(this.onBeginGetNetworksByProbeDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetNetworksByProbeDelegate, this.onGetNetworksByProbeCompletedDelegate, userState);
        }
        
        public void SetNetworkDeviceDetails(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details) {
            base.Channel.SetNetworkDeviceDetails(username, password, deviceIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetNetworkDeviceDetails(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNetworkDeviceDetails(username, password, deviceIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetNetworkDeviceDetails(System.IAsyncResult result) {
            base.Channel.EndSetNetworkDeviceDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetNetworkDeviceDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string deviceIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details = ((RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails)(inValues[3]));
            return this.BeginSetNetworkDeviceDetails(username, password, deviceIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetNetworkDeviceDetails(System.IAsyncResult result) {
            this.EndSetNetworkDeviceDetails(result);
            return null;
        }
        
        private void OnSetNetworkDeviceDetailsCompleted(object state) {
            if ((this.SetNetworkDeviceDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetNetworkDeviceDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetNetworkDeviceDetailsAsync(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details) {
            this.SetNetworkDeviceDetailsAsync(username, password, deviceIdentifier, details, null);
        }
        
        public void SetNetworkDeviceDetailsAsync(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details, object userState) {
            if ((this.onBeginSetNetworkDeviceDetailsDelegate == null)) {
                this.onBeginSetNetworkDeviceDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetNetworkDeviceDetails);
            }
            if ((this.onEndSetNetworkDeviceDetailsDelegate == null)) {
                this.onEndSetNetworkDeviceDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetNetworkDeviceDetails);
            }
            if ((this.onSetNetworkDeviceDetailsCompletedDelegate == null)) {
                this.onSetNetworkDeviceDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetNetworkDeviceDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetNetworkDeviceDetailsDelegate, new object[] {
                        username,
                        password,
                        deviceIdentifier,
                        details}, this.onEndSetNetworkDeviceDetailsDelegate, this.onSetNetworkDeviceDetailsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Requests RegisterSystem(string username, string password, RalleZa.Types.SystemRegistration registration) {
            return base.Channel.RegisterSystem(username, password, registration);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterSystem(string username, string password, RalleZa.Types.SystemRegistration registration, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterSystem(username, password, registration, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Requests EndRegisterSystem(System.IAsyncResult result) {
            return base.Channel.EndRegisterSystem(result);
        }
        
        private System.IAsyncResult OnBeginRegisterSystem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.SystemRegistration registration = ((RalleZa.Types.SystemRegistration)(inValues[2]));
            return this.BeginRegisterSystem(username, password, registration, callback, asyncState);
        }
        
        private object[] OnEndRegisterSystem(System.IAsyncResult result) {
            RalleZa.Types.Requests retVal = this.EndRegisterSystem(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterSystemCompleted(object state) {
            if ((this.RegisterSystemCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterSystemCompleted(this, new RegisterSystemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterSystemAsync(string username, string password, RalleZa.Types.SystemRegistration registration) {
            this.RegisterSystemAsync(username, password, registration, null);
        }
        
        public void RegisterSystemAsync(string username, string password, RalleZa.Types.SystemRegistration registration, object userState) {
            if ((this.onBeginRegisterSystemDelegate == null)) {
                this.onBeginRegisterSystemDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRegisterSystem);
            }
            if ((this.onEndRegisterSystemDelegate == null)) {
                this.onEndRegisterSystemDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRegisterSystem);
            }
            if ((this.onRegisterSystemCompletedDelegate == null)) {
                this.onRegisterSystemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterSystemCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterSystemDelegate, new object[] {
                        username,
                        password,
                        registration}, this.onEndRegisterSystemDelegate, this.onRegisterSystemCompletedDelegate, userState);
        }
        
        public void SetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status) {
            base.Channel.SetNetworkMonitoringProbeStatus(username, password, systemIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNetworkMonitoringProbeStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetNetworkMonitoringProbeStatus(System.IAsyncResult result) {
            base.Channel.EndSetNetworkMonitoringProbeStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetNetworkMonitoringProbeStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status = ((RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus)(inValues[3]));
            return this.BeginSetNetworkMonitoringProbeStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetNetworkMonitoringProbeStatus(System.IAsyncResult result) {
            this.EndSetNetworkMonitoringProbeStatus(result);
            return null;
        }
        
        private void OnSetNetworkMonitoringProbeStatusCompleted(object state) {
            if ((this.SetNetworkMonitoringProbeStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetNetworkMonitoringProbeStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetNetworkMonitoringProbeStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status) {
            this.SetNetworkMonitoringProbeStatusAsync(username, password, systemIdentifier, status, null);
        }
        
        public void SetNetworkMonitoringProbeStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status, object userState) {
            if ((this.onBeginSetNetworkMonitoringProbeStatusDelegate == null)) {
                this.onBeginSetNetworkMonitoringProbeStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetNetworkMonitoringProbeStatus);
            }
            if ((this.onEndSetNetworkMonitoringProbeStatusDelegate == null)) {
                this.onEndSetNetworkMonitoringProbeStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetNetworkMonitoringProbeStatus);
            }
            if ((this.onSetNetworkMonitoringProbeStatusCompletedDelegate == null)) {
                this.onSetNetworkMonitoringProbeStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetNetworkMonitoringProbeStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetNetworkMonitoringProbeStatusDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        status}, this.onEndSetNetworkMonitoringProbeStatusDelegate, this.onSetNetworkMonitoringProbeStatusCompletedDelegate, userState);
        }
        
        public void SetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details) {
            base.Channel.SetNetworkMonitoringProbeStatusDetails(username, password, systemIdentifier, details);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetNetworkMonitoringProbeStatusDetails(username, password, systemIdentifier, details, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetNetworkMonitoringProbeStatusDetails(System.IAsyncResult result) {
            base.Channel.EndSetNetworkMonitoringProbeStatusDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetNetworkMonitoringProbeStatusDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details = ((RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails)(inValues[3]));
            return this.BeginSetNetworkMonitoringProbeStatusDetails(username, password, systemIdentifier, details, callback, asyncState);
        }
        
        private object[] OnEndSetNetworkMonitoringProbeStatusDetails(System.IAsyncResult result) {
            this.EndSetNetworkMonitoringProbeStatusDetails(result);
            return null;
        }
        
        private void OnSetNetworkMonitoringProbeStatusDetailsCompleted(object state) {
            if ((this.SetNetworkMonitoringProbeStatusDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetNetworkMonitoringProbeStatusDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetNetworkMonitoringProbeStatusDetailsAsync(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details) {
            this.SetNetworkMonitoringProbeStatusDetailsAsync(username, password, systemIdentifier, details, null);
        }
        
        public void SetNetworkMonitoringProbeStatusDetailsAsync(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details, object userState) {
            if ((this.onBeginSetNetworkMonitoringProbeStatusDetailsDelegate == null)) {
                this.onBeginSetNetworkMonitoringProbeStatusDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetNetworkMonitoringProbeStatusDetails);
            }
            if ((this.onEndSetNetworkMonitoringProbeStatusDetailsDelegate == null)) {
                this.onEndSetNetworkMonitoringProbeStatusDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetNetworkMonitoringProbeStatusDetails);
            }
            if ((this.onSetNetworkMonitoringProbeStatusDetailsCompletedDelegate == null)) {
                this.onSetNetworkMonitoringProbeStatusDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetNetworkMonitoringProbeStatusDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetNetworkMonitoringProbeStatusDetailsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        details}, this.onEndSetNetworkMonitoringProbeStatusDetailsDelegate, this.onSetNetworkMonitoringProbeStatusDetailsCompletedDelegate, userState);
        }
        
        public void SetTerminalStatus(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status) {
            base.Channel.SetTerminalStatus(username, password, systemIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetTerminalStatus(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetTerminalStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetTerminalStatus(System.IAsyncResult result) {
            base.Channel.EndSetTerminalStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetTerminalStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Terminal.TerminalStatus status = ((RalleZa.Types.Terminal.TerminalStatus)(inValues[3]));
            return this.BeginSetTerminalStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetTerminalStatus(System.IAsyncResult result) {
            this.EndSetTerminalStatus(result);
            return null;
        }
        
        private void OnSetTerminalStatusCompleted(object state) {
            if ((this.SetTerminalStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetTerminalStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetTerminalStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status) {
            this.SetTerminalStatusAsync(username, password, systemIdentifier, status, null);
        }
        
        public void SetTerminalStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status, object userState) {
            if ((this.onBeginSetTerminalStatusDelegate == null)) {
                this.onBeginSetTerminalStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetTerminalStatus);
            }
            if ((this.onEndSetTerminalStatusDelegate == null)) {
                this.onEndSetTerminalStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetTerminalStatus);
            }
            if ((this.onSetTerminalStatusCompletedDelegate == null)) {
                this.onSetTerminalStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetTerminalStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetTerminalStatusDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        status}, this.onEndSetTerminalStatusDelegate, this.onSetTerminalStatusCompletedDelegate, userState);
        }
        
        public void SetSystemFields(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields) {
            base.Channel.SetSystemFields(username, password, systemIdentifier, fields);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSystemFields(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSystemFields(username, password, systemIdentifier, fields, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetSystemFields(System.IAsyncResult result) {
            base.Channel.EndSetSystemFields(result);
        }
        
        private System.IAsyncResult OnBeginSetSystemFields(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.SystemFields.SystemFieldsResponse fields = ((RalleZa.Types.SystemFields.SystemFieldsResponse)(inValues[3]));
            return this.BeginSetSystemFields(username, password, systemIdentifier, fields, callback, asyncState);
        }
        
        private object[] OnEndSetSystemFields(System.IAsyncResult result) {
            this.EndSetSystemFields(result);
            return null;
        }
        
        private void OnSetSystemFieldsCompleted(object state) {
            if ((this.SetSystemFieldsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSystemFieldsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetSystemFieldsAsync(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields) {
            this.SetSystemFieldsAsync(username, password, systemIdentifier, fields, null);
        }
        
        public void SetSystemFieldsAsync(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields, object userState) {
            if ((this.onBeginSetSystemFieldsDelegate == null)) {
                this.onBeginSetSystemFieldsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetSystemFields);
            }
            if ((this.onEndSetSystemFieldsDelegate == null)) {
                this.onEndSetSystemFieldsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetSystemFields);
            }
            if ((this.onSetSystemFieldsCompletedDelegate == null)) {
                this.onSetSystemFieldsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSystemFieldsCompleted);
            }
            base.InvokeAsync(this.onBeginSetSystemFieldsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        fields}, this.onEndSetSystemFieldsDelegate, this.onSetSystemFieldsCompletedDelegate, userState);
        }
        
        public bool ReportUnexpectedEvent(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent) {
            return base.Channel.ReportUnexpectedEvent(username, password, systemIdentifier, unexpectedEvent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportUnexpectedEvent(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportUnexpectedEvent(username, password, systemIdentifier, unexpectedEvent, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndReportUnexpectedEvent(System.IAsyncResult result) {
            return base.Channel.EndReportUnexpectedEvent(result);
        }
        
        private System.IAsyncResult OnBeginReportUnexpectedEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Unexpected.Event unexpectedEvent = ((RalleZa.Types.Unexpected.Event)(inValues[3]));
            return this.BeginReportUnexpectedEvent(username, password, systemIdentifier, unexpectedEvent, callback, asyncState);
        }
        
        private object[] OnEndReportUnexpectedEvent(System.IAsyncResult result) {
            bool retVal = this.EndReportUnexpectedEvent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReportUnexpectedEventCompleted(object state) {
            if ((this.ReportUnexpectedEventCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportUnexpectedEventCompleted(this, new ReportUnexpectedEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportUnexpectedEventAsync(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent) {
            this.ReportUnexpectedEventAsync(username, password, systemIdentifier, unexpectedEvent, null);
        }
        
        public void ReportUnexpectedEventAsync(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent, object userState) {
            if ((this.onBeginReportUnexpectedEventDelegate == null)) {
                this.onBeginReportUnexpectedEventDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportUnexpectedEvent);
            }
            if ((this.onEndReportUnexpectedEventDelegate == null)) {
                this.onEndReportUnexpectedEventDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportUnexpectedEvent);
            }
            if ((this.onReportUnexpectedEventCompletedDelegate == null)) {
                this.onReportUnexpectedEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportUnexpectedEventCompleted);
            }
            base.InvokeAsync(this.onBeginReportUnexpectedEventDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        unexpectedEvent}, this.onEndReportUnexpectedEventDelegate, this.onReportUnexpectedEventCompletedDelegate, userState);
        }
        
        public string BitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest) {
            return base.Channel.BitdefenderGetDownloadLink(username, password, systemIdentifier, packageRequest);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBitdefenderGetDownloadLink(username, password, systemIdentifier, packageRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndBitdefenderGetDownloadLink(System.IAsyncResult result) {
            return base.Channel.EndBitdefenderGetDownloadLink(result);
        }
        
        private System.IAsyncResult OnBeginBitdefenderGetDownloadLink(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest = ((RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest)(inValues[3]));
            return this.BeginBitdefenderGetDownloadLink(username, password, systemIdentifier, packageRequest, callback, asyncState);
        }
        
        private object[] OnEndBitdefenderGetDownloadLink(System.IAsyncResult result) {
            string retVal = this.EndBitdefenderGetDownloadLink(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBitdefenderGetDownloadLinkCompleted(object state) {
            if ((this.BitdefenderGetDownloadLinkCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.BitdefenderGetDownloadLinkCompleted(this, new BitdefenderGetDownloadLinkCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BitdefenderGetDownloadLinkAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest) {
            this.BitdefenderGetDownloadLinkAsync(username, password, systemIdentifier, packageRequest, null);
        }
        
        public void BitdefenderGetDownloadLinkAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest, object userState) {
            if ((this.onBeginBitdefenderGetDownloadLinkDelegate == null)) {
                this.onBeginBitdefenderGetDownloadLinkDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginBitdefenderGetDownloadLink);
            }
            if ((this.onEndBitdefenderGetDownloadLinkDelegate == null)) {
                this.onEndBitdefenderGetDownloadLinkDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndBitdefenderGetDownloadLink);
            }
            if ((this.onBitdefenderGetDownloadLinkCompletedDelegate == null)) {
                this.onBitdefenderGetDownloadLinkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBitdefenderGetDownloadLinkCompleted);
            }
            base.InvokeAsync(this.onBeginBitdefenderGetDownloadLinkDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        packageRequest}, this.onEndBitdefenderGetDownloadLinkDelegate, this.onBitdefenderGetDownloadLinkCompletedDelegate, userState);
        }
        
        public void ReportRemoteControlEvent(string username, string password, string systemIdentifier, RalleZa.Types.RD.Event.ReportEventRequest request) {
            base.Channel.ReportRemoteControlEvent(username, password, systemIdentifier, request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportRemoteControlEvent(string username, string password, string systemIdentifier, RalleZa.Types.RD.Event.ReportEventRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportRemoteControlEvent(username, password, systemIdentifier, request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportRemoteControlEvent(System.IAsyncResult result) {
            base.Channel.EndReportRemoteControlEvent(result);
        }
        
        private System.IAsyncResult OnBeginReportRemoteControlEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.RD.Event.ReportEventRequest request = ((RalleZa.Types.RD.Event.ReportEventRequest)(inValues[3]));
            return this.BeginReportRemoteControlEvent(username, password, systemIdentifier, request, callback, asyncState);
        }
        
        private object[] OnEndReportRemoteControlEvent(System.IAsyncResult result) {
            this.EndReportRemoteControlEvent(result);
            return null;
        }
        
        private void OnReportRemoteControlEventCompleted(object state) {
            if ((this.ReportRemoteControlEventCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportRemoteControlEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportRemoteControlEventAsync(string username, string password, string systemIdentifier, RalleZa.Types.RD.Event.ReportEventRequest request) {
            this.ReportRemoteControlEventAsync(username, password, systemIdentifier, request, null);
        }
        
        public void ReportRemoteControlEventAsync(string username, string password, string systemIdentifier, RalleZa.Types.RD.Event.ReportEventRequest request, object userState) {
            if ((this.onBeginReportRemoteControlEventDelegate == null)) {
                this.onBeginReportRemoteControlEventDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportRemoteControlEvent);
            }
            if ((this.onEndReportRemoteControlEventDelegate == null)) {
                this.onEndReportRemoteControlEventDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportRemoteControlEvent);
            }
            if ((this.onReportRemoteControlEventCompletedDelegate == null)) {
                this.onReportRemoteControlEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportRemoteControlEventCompleted);
            }
            base.InvokeAsync(this.onBeginReportRemoteControlEventDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        request}, this.onEndReportRemoteControlEventDelegate, this.onReportRemoteControlEventCompletedDelegate, userState);
        }
        
        public RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult CreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload) {
            return base.Channel.CreateInternalRequest(operationType, userName, payload);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateInternalRequest(operationType, userName, payload, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult EndCreateInternalRequest(System.IAsyncResult result) {
            return base.Channel.EndCreateInternalRequest(result);
        }
        
        private System.IAsyncResult OnBeginCreateInternalRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalleZa.Types.InternalRequests.InternalRequestOperationType operationType = ((RalleZa.Types.InternalRequests.InternalRequestOperationType)(inValues[0]));
            string userName = ((string)(inValues[1]));
            string payload = ((string)(inValues[2]));
            return this.BeginCreateInternalRequest(operationType, userName, payload, callback, asyncState);
        }
        
        private object[] OnEndCreateInternalRequest(System.IAsyncResult result) {
            RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult retVal = this.EndCreateInternalRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateInternalRequestCompleted(object state) {
            if ((this.CreateInternalRequestCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateInternalRequestCompleted(this, new CreateInternalRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateInternalRequestAsync(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload) {
            this.CreateInternalRequestAsync(operationType, userName, payload, null);
        }
        
        public void CreateInternalRequestAsync(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload, object userState) {
            if ((this.onBeginCreateInternalRequestDelegate == null)) {
                this.onBeginCreateInternalRequestDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginCreateInternalRequest);
            }
            if ((this.onEndCreateInternalRequestDelegate == null)) {
                this.onEndCreateInternalRequestDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndCreateInternalRequest);
            }
            if ((this.onCreateInternalRequestCompletedDelegate == null)) {
                this.onCreateInternalRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateInternalRequestCompleted);
            }
            base.InvokeAsync(this.onBeginCreateInternalRequestDelegate, new object[] {
                        operationType,
                        userName,
                        payload}, this.onEndCreateInternalRequestDelegate, this.onCreateInternalRequestCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Authorization.AgentRegistrationModel GetAgentInternalRequestStatus(string uniqueId) {
            return base.Channel.GetAgentInternalRequestStatus(uniqueId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAgentInternalRequestStatus(string uniqueId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentInternalRequestStatus(uniqueId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Authorization.AgentRegistrationModel EndGetAgentInternalRequestStatus(System.IAsyncResult result) {
            return base.Channel.EndGetAgentInternalRequestStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentInternalRequestStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string uniqueId = ((string)(inValues[0]));
            return this.BeginGetAgentInternalRequestStatus(uniqueId, callback, asyncState);
        }
        
        private object[] OnEndGetAgentInternalRequestStatus(System.IAsyncResult result) {
            RalleZa.Types.Authorization.AgentRegistrationModel retVal = this.EndGetAgentInternalRequestStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAgentInternalRequestStatusCompleted(object state) {
            if ((this.GetAgentInternalRequestStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentInternalRequestStatusCompleted(this, new GetAgentInternalRequestStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAgentInternalRequestStatusAsync(string uniqueId) {
            this.GetAgentInternalRequestStatusAsync(uniqueId, null);
        }
        
        public void GetAgentInternalRequestStatusAsync(string uniqueId, object userState) {
            if ((this.onBeginGetAgentInternalRequestStatusDelegate == null)) {
                this.onBeginGetAgentInternalRequestStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAgentInternalRequestStatus);
            }
            if ((this.onEndGetAgentInternalRequestStatusDelegate == null)) {
                this.onEndGetAgentInternalRequestStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAgentInternalRequestStatus);
            }
            if ((this.onGetAgentInternalRequestStatusCompletedDelegate == null)) {
                this.onGetAgentInternalRequestStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentInternalRequestStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetAgentInternalRequestStatusDelegate, new object[] {
                        uniqueId}, this.onEndGetAgentInternalRequestStatusDelegate, this.onGetAgentInternalRequestStatusCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] GetSoftwareFeeds(string username, string password, string systemIdentifier) {
            return base.Channel.GetSoftwareFeeds(username, password, systemIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSoftwareFeeds(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSoftwareFeeds(username, password, systemIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] EndGetSoftwareFeeds(System.IAsyncResult result) {
            return base.Channel.EndGetSoftwareFeeds(result);
        }
        
        private System.IAsyncResult OnBeginGetSoftwareFeeds(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            return this.BeginGetSoftwareFeeds(username, password, systemIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetSoftwareFeeds(System.IAsyncResult result) {
            RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] retVal = this.EndGetSoftwareFeeds(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSoftwareFeedsCompleted(object state) {
            if ((this.GetSoftwareFeedsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSoftwareFeedsCompleted(this, new GetSoftwareFeedsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSoftwareFeedsAsync(string username, string password, string systemIdentifier) {
            this.GetSoftwareFeedsAsync(username, password, systemIdentifier, null);
        }
        
        public void GetSoftwareFeedsAsync(string username, string password, string systemIdentifier, object userState) {
            if ((this.onBeginGetSoftwareFeedsDelegate == null)) {
                this.onBeginGetSoftwareFeedsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetSoftwareFeeds);
            }
            if ((this.onEndGetSoftwareFeedsDelegate == null)) {
                this.onEndGetSoftwareFeedsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetSoftwareFeeds);
            }
            if ((this.onGetSoftwareFeedsCompletedDelegate == null)) {
                this.onGetSoftwareFeedsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSoftwareFeedsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSoftwareFeedsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier}, this.onEndGetSoftwareFeedsDelegate, this.onGetSoftwareFeedsCompletedDelegate, userState);
        }
        
        public void SetInstallObveniaBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status) {
            base.Channel.SetInstallObveniaBackupAgentTaskStatus(username, password, computerIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetInstallObveniaBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetInstallObveniaBackupAgentTaskStatus(username, password, computerIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetInstallObveniaBackupAgentTaskStatus(System.IAsyncResult result) {
            base.Channel.EndSetInstallObveniaBackupAgentTaskStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetInstallObveniaBackupAgentTaskStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status = ((RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus)(inValues[3]));
            return this.BeginSetInstallObveniaBackupAgentTaskStatus(username, password, computerIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetInstallObveniaBackupAgentTaskStatus(System.IAsyncResult result) {
            this.EndSetInstallObveniaBackupAgentTaskStatus(result);
            return null;
        }
        
        private void OnSetInstallObveniaBackupAgentTaskStatusCompleted(object state) {
            if ((this.SetInstallObveniaBackupAgentTaskStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetInstallObveniaBackupAgentTaskStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetInstallObveniaBackupAgentTaskStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status) {
            this.SetInstallObveniaBackupAgentTaskStatusAsync(username, password, computerIdentifier, status, null);
        }
        
        public void SetInstallObveniaBackupAgentTaskStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status, object userState) {
            if ((this.onBeginSetInstallObveniaBackupAgentTaskStatusDelegate == null)) {
                this.onBeginSetInstallObveniaBackupAgentTaskStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetInstallObveniaBackupAgentTaskStatus);
            }
            if ((this.onEndSetInstallObveniaBackupAgentTaskStatusDelegate == null)) {
                this.onEndSetInstallObveniaBackupAgentTaskStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetInstallObveniaBackupAgentTaskStatus);
            }
            if ((this.onSetInstallObveniaBackupAgentTaskStatusCompletedDelegate == null)) {
                this.onSetInstallObveniaBackupAgentTaskStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetInstallObveniaBackupAgentTaskStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetInstallObveniaBackupAgentTaskStatusDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        status}, this.onEndSetInstallObveniaBackupAgentTaskStatusDelegate, this.onSetInstallObveniaBackupAgentTaskStatusCompletedDelegate, userState);
        }
        
        public void SetInstallObveniaEndpointBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status) {
            base.Channel.SetInstallObveniaEndpointBackupAgentTaskStatus(username, password, computerIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetInstallObveniaEndpointBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetInstallObveniaEndpointBackupAgentTaskStatus(username, password, computerIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetInstallObveniaEndpointBackupAgentTaskStatus(System.IAsyncResult result) {
            base.Channel.EndSetInstallObveniaEndpointBackupAgentTaskStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetInstallObveniaEndpointBackupAgentTaskStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status = ((RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus)(inValues[3]));
            return this.BeginSetInstallObveniaEndpointBackupAgentTaskStatus(username, password, computerIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetInstallObveniaEndpointBackupAgentTaskStatus(System.IAsyncResult result) {
            this.EndSetInstallObveniaEndpointBackupAgentTaskStatus(result);
            return null;
        }
        
        private void OnSetInstallObveniaEndpointBackupAgentTaskStatusCompleted(object state) {
            if ((this.SetInstallObveniaEndpointBackupAgentTaskStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetInstallObveniaEndpointBackupAgentTaskStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetInstallObveniaEndpointBackupAgentTaskStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status) {
            this.SetInstallObveniaEndpointBackupAgentTaskStatusAsync(username, password, computerIdentifier, status, null);
        }
        
        public void SetInstallObveniaEndpointBackupAgentTaskStatusAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status, object userState) {
            if ((this.onBeginSetInstallObveniaEndpointBackupAgentTaskStatusDelegate == null)) {
                this.onBeginSetInstallObveniaEndpointBackupAgentTaskStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetInstallObveniaEndpointBackupAgentTaskStatus);
            }
            if ((this.onEndSetInstallObveniaEndpointBackupAgentTaskStatusDelegate == null)) {
                this.onEndSetInstallObveniaEndpointBackupAgentTaskStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetInstallObveniaEndpointBackupAgentTaskStatus);
            }
            if ((this.onSetInstallObveniaEndpointBackupAgentTaskStatusCompletedDelegate == null)) {
                this.onSetInstallObveniaEndpointBackupAgentTaskStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetInstallObveniaEndpointBackupAgentTaskStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetInstallObveniaEndpointBackupAgentTaskStatusDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        status}, this.onEndSetInstallObveniaEndpointBackupAgentTaskStatusDelegate, this.onSetInstallObveniaEndpointBackupAgentTaskStatusCompletedDelegate, userState);
        }
        
        public void ReportDiscoveredBcdrDevices(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices) {
            base.Channel.ReportDiscoveredBcdrDevices(username, password, computerIdentifier, discoveredBcdrDevices);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportDiscoveredBcdrDevices(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportDiscoveredBcdrDevices(username, password, computerIdentifier, discoveredBcdrDevices, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportDiscoveredBcdrDevices(System.IAsyncResult result) {
            base.Channel.EndReportDiscoveredBcdrDevices(result);
        }
        
        private System.IAsyncResult OnBeginReportDiscoveredBcdrDevices(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices = ((RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[])(inValues[3]));
            return this.BeginReportDiscoveredBcdrDevices(username, password, computerIdentifier, discoveredBcdrDevices, callback, asyncState);
        }
        
        private object[] OnEndReportDiscoveredBcdrDevices(System.IAsyncResult result) {
            this.EndReportDiscoveredBcdrDevices(result);
            return null;
        }
        
        private void OnReportDiscoveredBcdrDevicesCompleted(object state) {
            if ((this.ReportDiscoveredBcdrDevicesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportDiscoveredBcdrDevicesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportDiscoveredBcdrDevicesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices) {
            this.ReportDiscoveredBcdrDevicesAsync(username, password, computerIdentifier, discoveredBcdrDevices, null);
        }
        
        public void ReportDiscoveredBcdrDevicesAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices, object userState) {
            if ((this.onBeginReportDiscoveredBcdrDevicesDelegate == null)) {
                this.onBeginReportDiscoveredBcdrDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportDiscoveredBcdrDevices);
            }
            if ((this.onEndReportDiscoveredBcdrDevicesDelegate == null)) {
                this.onEndReportDiscoveredBcdrDevicesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportDiscoveredBcdrDevices);
            }
            if ((this.onReportDiscoveredBcdrDevicesCompletedDelegate == null)) {
                this.onReportDiscoveredBcdrDevicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportDiscoveredBcdrDevicesCompleted);
            }
            base.InvokeAsync(this.onBeginReportDiscoveredBcdrDevicesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        discoveredBcdrDevices}, this.onEndReportDiscoveredBcdrDevicesDelegate, this.onReportDiscoveredBcdrDevicesCompletedDelegate, userState);
        }
        
        public void ReportDiscoveredObveniaEdrAgents(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data) {
            base.Channel.ReportDiscoveredObveniaEdrAgents(username, password, computerIdentifier, data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportDiscoveredObveniaEdrAgents(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportDiscoveredObveniaEdrAgents(username, password, computerIdentifier, data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportDiscoveredObveniaEdrAgents(System.IAsyncResult result) {
            base.Channel.EndReportDiscoveredObveniaEdrAgents(result);
        }
        
        private System.IAsyncResult OnBeginReportDiscoveredObveniaEdrAgents(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data = ((RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto)(inValues[3]));
            return this.BeginReportDiscoveredObveniaEdrAgents(username, password, computerIdentifier, data, callback, asyncState);
        }
        
        private object[] OnEndReportDiscoveredObveniaEdrAgents(System.IAsyncResult result) {
            this.EndReportDiscoveredObveniaEdrAgents(result);
            return null;
        }
        
        private void OnReportDiscoveredObveniaEdrAgentsCompleted(object state) {
            if ((this.ReportDiscoveredObveniaEdrAgentsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportDiscoveredObveniaEdrAgentsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportDiscoveredObveniaEdrAgentsAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data) {
            this.ReportDiscoveredObveniaEdrAgentsAsync(username, password, computerIdentifier, data, null);
        }
        
        public void ReportDiscoveredObveniaEdrAgentsAsync(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data, object userState) {
            if ((this.onBeginReportDiscoveredObveniaEdrAgentsDelegate == null)) {
                this.onBeginReportDiscoveredObveniaEdrAgentsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportDiscoveredObveniaEdrAgents);
            }
            if ((this.onEndReportDiscoveredObveniaEdrAgentsDelegate == null)) {
                this.onEndReportDiscoveredObveniaEdrAgentsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportDiscoveredObveniaEdrAgents);
            }
            if ((this.onReportDiscoveredObveniaEdrAgentsCompletedDelegate == null)) {
                this.onReportDiscoveredObveniaEdrAgentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportDiscoveredObveniaEdrAgentsCompleted);
            }
            base.InvokeAsync(this.onBeginReportDiscoveredObveniaEdrAgentsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        data}, this.onEndReportDiscoveredObveniaEdrAgentsDelegate, this.onReportDiscoveredObveniaEdrAgentsCompletedDelegate, userState);
        }
        
        public void SendComputerConfigurations(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel) {
            base.Channel.SendComputerConfigurations(username, password, computerIdentifier, computerConfigurationModel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendComputerConfigurations(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendComputerConfigurations(username, password, computerIdentifier, computerConfigurationModel, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendComputerConfigurations(System.IAsyncResult result) {
            base.Channel.EndSendComputerConfigurations(result);
        }
        
        private System.IAsyncResult OnBeginSendComputerConfigurations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel = ((RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel)(inValues[3]));
            return this.BeginSendComputerConfigurations(username, password, computerIdentifier, computerConfigurationModel, callback, asyncState);
        }
        
        private object[] OnEndSendComputerConfigurations(System.IAsyncResult result) {
            this.EndSendComputerConfigurations(result);
            return null;
        }
        
        private void OnSendComputerConfigurationsCompleted(object state) {
            if ((this.SendComputerConfigurationsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendComputerConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendComputerConfigurationsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel) {
            this.SendComputerConfigurationsAsync(username, password, computerIdentifier, computerConfigurationModel, null);
        }
        
        public void SendComputerConfigurationsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel, object userState) {
            if ((this.onBeginSendComputerConfigurationsDelegate == null)) {
                this.onBeginSendComputerConfigurationsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendComputerConfigurations);
            }
            if ((this.onEndSendComputerConfigurationsDelegate == null)) {
                this.onEndSendComputerConfigurationsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendComputerConfigurations);
            }
            if ((this.onSendComputerConfigurationsCompletedDelegate == null)) {
                this.onSendComputerConfigurationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendComputerConfigurationsCompleted);
            }
            base.InvokeAsync(this.onBeginSendComputerConfigurationsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        computerConfigurationModel}, this.onEndSendComputerConfigurationsDelegate, this.onSendComputerConfigurationsCompletedDelegate, userState);
        }
        
        public string GetRelayAddresses(string username, string password, string computerIdentifier) {
            return base.Channel.GetRelayAddresses(username, password, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRelayAddresses(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRelayAddresses(username, password, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetRelayAddresses(System.IAsyncResult result) {
            return base.Channel.EndGetRelayAddresses(result);
        }
        
        private System.IAsyncResult OnBeginGetRelayAddresses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            return this.BeginGetRelayAddresses(username, password, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetRelayAddresses(System.IAsyncResult result) {
            string retVal = this.EndGetRelayAddresses(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRelayAddressesCompleted(object state) {
            if ((this.GetRelayAddressesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRelayAddressesCompleted(this, new GetRelayAddressesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRelayAddressesAsync(string username, string password, string computerIdentifier) {
            this.GetRelayAddressesAsync(username, password, computerIdentifier, null);
        }
        
        public void GetRelayAddressesAsync(string username, string password, string computerIdentifier, object userState) {
            if ((this.onBeginGetRelayAddressesDelegate == null)) {
                this.onBeginGetRelayAddressesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetRelayAddresses);
            }
            if ((this.onEndGetRelayAddressesDelegate == null)) {
                this.onEndGetRelayAddressesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetRelayAddresses);
            }
            if ((this.onGetRelayAddressesCompletedDelegate == null)) {
                this.onGetRelayAddressesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRelayAddressesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRelayAddressesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier}, this.onEndGetRelayAddressesDelegate, this.onGetRelayAddressesCompletedDelegate, userState);
        }
        
        public void SetFileTransferScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores) {
            base.Channel.SetFileTransferScores(username, password, computerIdentifier, scores);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetFileTransferScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFileTransferScores(username, password, computerIdentifier, scores, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetFileTransferScores(System.IAsyncResult result) {
            base.Channel.EndSetFileTransferScores(result);
        }
        
        private System.IAsyncResult OnBeginSetFileTransferScores(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.RD.RDScore[] scores = ((RalleZa.Types.RD.RDScore[])(inValues[3]));
            return this.BeginSetFileTransferScores(username, password, computerIdentifier, scores, callback, asyncState);
        }
        
        private object[] OnEndSetFileTransferScores(System.IAsyncResult result) {
            this.EndSetFileTransferScores(result);
            return null;
        }
        
        private void OnSetFileTransferScoresCompleted(object state) {
            if ((this.SetFileTransferScoresCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetFileTransferScoresCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetFileTransferScoresAsync(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores) {
            this.SetFileTransferScoresAsync(username, password, computerIdentifier, scores, null);
        }
        
        public void SetFileTransferScoresAsync(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, object userState) {
            if ((this.onBeginSetFileTransferScoresDelegate == null)) {
                this.onBeginSetFileTransferScoresDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetFileTransferScores);
            }
            if ((this.onEndSetFileTransferScoresDelegate == null)) {
                this.onEndSetFileTransferScoresDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetFileTransferScores);
            }
            if ((this.onSetFileTransferScoresCompletedDelegate == null)) {
                this.onSetFileTransferScoresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFileTransferScoresCompleted);
            }
            base.InvokeAsync(this.onBeginSetFileTransferScoresDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        scores}, this.onEndSetFileTransferScoresDelegate, this.onSetFileTransferScoresCompletedDelegate, userState);
        }
        
        public void ReportFileTransferEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent) {
            base.Channel.ReportFileTransferEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileTransferEvent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportFileTransferEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportFileTransferEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileTransferEvent, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportFileTransferEvent(System.IAsyncResult result) {
            base.Channel.EndReportFileTransferEvent(result);
        }
        
        private System.IAsyncResult OnBeginReportFileTransferEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string applicationIdentifier = ((string)(inValues[3]));
            string deviceIdentifier = ((string)(inValues[4]));
            RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent = ((RalleZa.Types.FileTransfer.FileTransferEvent)(inValues[5]));
            return this.BeginReportFileTransferEvent(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileTransferEvent, callback, asyncState);
        }
        
        private object[] OnEndReportFileTransferEvent(System.IAsyncResult result) {
            this.EndReportFileTransferEvent(result);
            return null;
        }
        
        private void OnReportFileTransferEventCompleted(object state) {
            if ((this.ReportFileTransferEventCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportFileTransferEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportFileTransferEventAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent) {
            this.ReportFileTransferEventAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileTransferEvent, null);
        }
        
        public void ReportFileTransferEventAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent, object userState) {
            if ((this.onBeginReportFileTransferEventDelegate == null)) {
                this.onBeginReportFileTransferEventDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportFileTransferEvent);
            }
            if ((this.onEndReportFileTransferEventDelegate == null)) {
                this.onEndReportFileTransferEventDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportFileTransferEvent);
            }
            if ((this.onReportFileTransferEventCompletedDelegate == null)) {
                this.onReportFileTransferEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportFileTransferEventCompleted);
            }
            base.InvokeAsync(this.onBeginReportFileTransferEventDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        fileTransferEvent}, this.onEndReportFileTransferEventDelegate, this.onReportFileTransferEventCompletedDelegate, userState);
        }
        
        public void ReportFileActionPrecheckStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus) {
            base.Channel.ReportFileActionPrecheckStatus(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionPreCheckStatus);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReportFileActionPrecheckStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReportFileActionPrecheckStatus(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionPreCheckStatus, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReportFileActionPrecheckStatus(System.IAsyncResult result) {
            base.Channel.EndReportFileActionPrecheckStatus(result);
        }
        
        private System.IAsyncResult OnBeginReportFileActionPrecheckStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string applicationIdentifier = ((string)(inValues[3]));
            string deviceIdentifier = ((string)(inValues[4]));
            RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus = ((RalleZa.Types.FileActions.FileActionPreCheckStatus)(inValues[5]));
            return this.BeginReportFileActionPrecheckStatus(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionPreCheckStatus, callback, asyncState);
        }
        
        private object[] OnEndReportFileActionPrecheckStatus(System.IAsyncResult result) {
            this.EndReportFileActionPrecheckStatus(result);
            return null;
        }
        
        private void OnReportFileActionPrecheckStatusCompleted(object state) {
            if ((this.ReportFileActionPrecheckStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ReportFileActionPrecheckStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReportFileActionPrecheckStatusAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus) {
            this.ReportFileActionPrecheckStatusAsync(username, password, computerIdentifier, applicationIdentifier, deviceIdentifier, fileActionPreCheckStatus, null);
        }
        
        public void ReportFileActionPrecheckStatusAsync(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus, object userState) {
            if ((this.onBeginReportFileActionPrecheckStatusDelegate == null)) {
                this.onBeginReportFileActionPrecheckStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginReportFileActionPrecheckStatus);
            }
            if ((this.onEndReportFileActionPrecheckStatusDelegate == null)) {
                this.onEndReportFileActionPrecheckStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndReportFileActionPrecheckStatus);
            }
            if ((this.onReportFileActionPrecheckStatusCompletedDelegate == null)) {
                this.onReportFileActionPrecheckStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReportFileActionPrecheckStatusCompleted);
            }
            base.InvokeAsync(this.onBeginReportFileActionPrecheckStatusDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        applicationIdentifier,
                        deviceIdentifier,
                        fileActionPreCheckStatus}, this.onEndReportFileActionPrecheckStatusDelegate, this.onReportFileActionPrecheckStatusCompletedDelegate, userState);
        }
        
        public void SetPrintersAsync(string username, string password, string computerIdentifier, RalleZa.Types.Printers printers, object userState) {
            if ((this.onBeginSetPrintersDelegate == null)) {
                this.onBeginSetPrintersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPrinters);
            }
            if ((this.onEndSetPrintersDelegate == null)) {
                this.onEndSetPrintersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPrinters);
            }
            if ((this.onSetPrintersCompletedDelegate == null)) {
                this.onSetPrintersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPrintersCompleted);
            }
            base.InvokeAsync(this.onBeginSetPrintersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        printers}, this.onEndSetPrintersDelegate, this.onSetPrintersCompletedDelegate, userState);
        }
        
        public void SetPrinterDetails(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails) {
            base.Channel.SetPrinterDetails(username, password, computerIdentifier, printerDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPrinterDetails(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPrinterDetails(username, password, computerIdentifier, printerDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPrinterDetails(System.IAsyncResult result) {
            base.Channel.EndSetPrinterDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetPrinterDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.PrinterDetails printerDetails = ((RalleZa.Types.PrinterDetails)(inValues[3]));
            return this.BeginSetPrinterDetails(username, password, computerIdentifier, printerDetails, callback, asyncState);
        }
        
        private object[] OnEndSetPrinterDetails(System.IAsyncResult result) {
            this.EndSetPrinterDetails(result);
            return null;
        }
        
        private void OnSetPrinterDetailsCompleted(object state) {
            if ((this.SetPrinterDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPrinterDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPrinterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails) {
            this.SetPrinterDetailsAsync(username, password, computerIdentifier, printerDetails, null);
        }
        
        public void SetPrinterDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails, object userState) {
            if ((this.onBeginSetPrinterDetailsDelegate == null)) {
                this.onBeginSetPrinterDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPrinterDetails);
            }
            if ((this.onEndSetPrinterDetailsDelegate == null)) {
                this.onEndSetPrinterDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPrinterDetails);
            }
            if ((this.onSetPrinterDetailsCompletedDelegate == null)) {
                this.onSetPrinterDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPrinterDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetPrinterDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        printerDetails}, this.onEndSetPrinterDetailsDelegate, this.onSetPrinterDetailsCompletedDelegate, userState);
        }
        
        public void SetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails) {
            base.Channel.SetPluginPageDetails(username, password, computerIdentifier, pluginClassName, pageId, pageDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPluginPageDetails(username, password, computerIdentifier, pluginClassName, pageId, pageDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPluginPageDetails(System.IAsyncResult result) {
            base.Channel.EndSetPluginPageDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetPluginPageDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string pluginClassName = ((string)(inValues[3]));
            int pageId = ((int)(inValues[4]));
            RalleZa.Types.PluginPage pageDetails = ((RalleZa.Types.PluginPage)(inValues[5]));
            return this.BeginSetPluginPageDetails(username, password, computerIdentifier, pluginClassName, pageId, pageDetails, callback, asyncState);
        }
        
        private object[] OnEndSetPluginPageDetails(System.IAsyncResult result) {
            this.EndSetPluginPageDetails(result);
            return null;
        }
        
        private void OnSetPluginPageDetailsCompleted(object state) {
            if ((this.SetPluginPageDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPluginPageDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPluginPageDetailsAsync(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails) {
            this.SetPluginPageDetailsAsync(username, password, computerIdentifier, pluginClassName, pageId, pageDetails, null);
        }
        
        public void SetPluginPageDetailsAsync(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails, object userState) {
            if ((this.onBeginSetPluginPageDetailsDelegate == null)) {
                this.onBeginSetPluginPageDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPluginPageDetails);
            }
            if ((this.onEndSetPluginPageDetailsDelegate == null)) {
                this.onEndSetPluginPageDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPluginPageDetails);
            }
            if ((this.onSetPluginPageDetailsCompletedDelegate == null)) {
                this.onSetPluginPageDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPluginPageDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetPluginPageDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        pluginClassName,
                        pageId,
                        pageDetails}, this.onEndSetPluginPageDetailsDelegate, this.onSetPluginPageDetailsCompletedDelegate, userState);
        }
        
        public bool ChangeAccountPassword(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier) {
            return base.Channel.ChangeAccountPassword(username, password, newPasswordDetails, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangeAccountPassword(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeAccountPassword(username, password, newPasswordDetails, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndChangeAccountPassword(System.IAsyncResult result) {
            return base.Channel.EndChangeAccountPassword(result);
        }
        
        private System.IAsyncResult OnBeginChangeAccountPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.NewPasswordDetails newPasswordDetails = ((RalleZa.Types.NewPasswordDetails)(inValues[2]));
            string computerIdentifier = ((string)(inValues[3]));
            return this.BeginChangeAccountPassword(username, password, newPasswordDetails, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndChangeAccountPassword(System.IAsyncResult result) {
            bool retVal = this.EndChangeAccountPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangeAccountPasswordCompleted(object state) {
            if ((this.ChangeAccountPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangeAccountPasswordCompleted(this, new ChangeAccountPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeAccountPasswordAsync(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier) {
            this.ChangeAccountPasswordAsync(username, password, newPasswordDetails, computerIdentifier, null);
        }
        
        public void ChangeAccountPasswordAsync(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier, object userState) {
            if ((this.onBeginChangeAccountPasswordDelegate == null)) {
                this.onBeginChangeAccountPasswordDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginChangeAccountPassword);
            }
            if ((this.onEndChangeAccountPasswordDelegate == null)) {
                this.onEndChangeAccountPasswordDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndChangeAccountPassword);
            }
            if ((this.onChangeAccountPasswordCompletedDelegate == null)) {
                this.onChangeAccountPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeAccountPasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangeAccountPasswordDelegate, new object[] {
                        username,
                        password,
                        newPasswordDetails,
                        computerIdentifier}, this.onEndChangeAccountPasswordDelegate, this.onChangeAccountPasswordCompletedDelegate, userState);
        }
        
        public bool AcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId) {
            return base.Channel.AcknowledgeCommandRequest(username, password, computerIdentifier, requestId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcknowledgeCommandRequest(username, password, computerIdentifier, requestId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAcknowledgeCommandRequest(System.IAsyncResult result) {
            return base.Channel.EndAcknowledgeCommandRequest(result);
        }
        
        private System.IAsyncResult OnBeginAcknowledgeCommandRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            int requestId = ((int)(inValues[3]));
            return this.BeginAcknowledgeCommandRequest(username, password, computerIdentifier, requestId, callback, asyncState);
        }
        
        private object[] OnEndAcknowledgeCommandRequest(System.IAsyncResult result) {
            bool retVal = this.EndAcknowledgeCommandRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAcknowledgeCommandRequestCompleted(object state) {
            if ((this.AcknowledgeCommandRequestCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.AcknowledgeCommandRequestCompleted(this, new AcknowledgeCommandRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AcknowledgeCommandRequestAsync(string username, string password, string computerIdentifier, int requestId) {
            this.AcknowledgeCommandRequestAsync(username, password, computerIdentifier, requestId, null);
        }
        
        public void AcknowledgeCommandRequestAsync(string username, string password, string computerIdentifier, int requestId, object userState) {
            if ((this.onBeginAcknowledgeCommandRequestDelegate == null)) {
                this.onBeginAcknowledgeCommandRequestDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginAcknowledgeCommandRequest);
            }
            if ((this.onEndAcknowledgeCommandRequestDelegate == null)) {
                this.onEndAcknowledgeCommandRequestDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndAcknowledgeCommandRequest);
            }
            if ((this.onAcknowledgeCommandRequestCompletedDelegate == null)) {
                this.onAcknowledgeCommandRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAcknowledgeCommandRequestCompleted);
            }
            base.InvokeAsync(this.onBeginAcknowledgeCommandRequestDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        requestId}, this.onEndAcknowledgeCommandRequestDelegate, this.onAcknowledgeCommandRequestCompletedDelegate, userState);
        }
        
        public bool ResetAccountPassword(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier) {
            return base.Channel.ResetAccountPassword(username, resetCode, newPasswordDetails, computerIdentifier);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetAccountPassword(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetAccountPassword(username, resetCode, newPasswordDetails, computerIdentifier, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndResetAccountPassword(System.IAsyncResult result) {
            return base.Channel.EndResetAccountPassword(result);
        }
        
        private System.IAsyncResult OnBeginResetAccountPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string resetCode = ((string)(inValues[1]));
            RalleZa.Types.NewPasswordDetails newPasswordDetails = ((RalleZa.Types.NewPasswordDetails)(inValues[2]));
            string computerIdentifier = ((string)(inValues[3]));
            return this.BeginResetAccountPassword(username, resetCode, newPasswordDetails, computerIdentifier, callback, asyncState);
        }
        
        private object[] OnEndResetAccountPassword(System.IAsyncResult result) {
            bool retVal = this.EndResetAccountPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResetAccountPasswordCompleted(object state) {
            if ((this.ResetAccountPasswordCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetAccountPasswordCompleted(this, new ResetAccountPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResetAccountPasswordAsync(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier) {
            this.ResetAccountPasswordAsync(username, resetCode, newPasswordDetails, computerIdentifier, null);
        }
        
        public void ResetAccountPasswordAsync(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier, object userState) {
            if ((this.onBeginResetAccountPasswordDelegate == null)) {
                this.onBeginResetAccountPasswordDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginResetAccountPassword);
            }
            if ((this.onEndResetAccountPasswordDelegate == null)) {
                this.onEndResetAccountPasswordDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndResetAccountPassword);
            }
            if ((this.onResetAccountPasswordCompletedDelegate == null)) {
                this.onResetAccountPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetAccountPasswordCompleted);
            }
            base.InvokeAsync(this.onBeginResetAccountPasswordDelegate, new object[] {
                        username,
                        resetCode,
                        newPasswordDetails,
                        computerIdentifier}, this.onEndResetAccountPasswordDelegate, this.onResetAccountPasswordCompletedDelegate, userState);
        }
        
        public bool SendUsernameReminder(string email, string validationCode) {
            return base.Channel.SendUsernameReminder(email, validationCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendUsernameReminder(string email, string validationCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendUsernameReminder(email, validationCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendUsernameReminder(System.IAsyncResult result) {
            return base.Channel.EndSendUsernameReminder(result);
        }
        
        private System.IAsyncResult OnBeginSendUsernameReminder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string email = ((string)(inValues[0]));
            string validationCode = ((string)(inValues[1]));
            return this.BeginSendUsernameReminder(email, validationCode, callback, asyncState);
        }
        
        private object[] OnEndSendUsernameReminder(System.IAsyncResult result) {
            bool retVal = this.EndSendUsernameReminder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendUsernameReminderCompleted(object state) {
            if ((this.SendUsernameReminderCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendUsernameReminderCompleted(this, new SendUsernameReminderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendUsernameReminderAsync(string email, string validationCode) {
            this.SendUsernameReminderAsync(email, validationCode, null);
        }
        
        public void SendUsernameReminderAsync(string email, string validationCode, object userState) {
            if ((this.onBeginSendUsernameReminderDelegate == null)) {
                this.onBeginSendUsernameReminderDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSendUsernameReminder);
            }
            if ((this.onEndSendUsernameReminderDelegate == null)) {
                this.onEndSendUsernameReminderDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSendUsernameReminder);
            }
            if ((this.onSendUsernameReminderCompletedDelegate == null)) {
                this.onSendUsernameReminderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendUsernameReminderCompleted);
            }
            base.InvokeAsync(this.onBeginSendUsernameReminderDelegate, new object[] {
                        email,
                        validationCode}, this.onEndSendUsernameReminderDelegate, this.onSendUsernameReminderCompletedDelegate, userState);
        }
        
        public string RequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice) {
            return base.Channel.RequestTwoStepAuthentication(username, password, computerOrDeviceIdentifier, requestingApplication, requestedFeature, requestingComputerOrDevice);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestTwoStepAuthentication(username, password, computerOrDeviceIdentifier, requestingApplication, requestedFeature, requestingComputerOrDevice, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndRequestTwoStepAuthentication(System.IAsyncResult result) {
            return base.Channel.EndRequestTwoStepAuthentication(result);
        }
        
        private System.IAsyncResult OnBeginRequestTwoStepAuthentication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerOrDeviceIdentifier = ((string)(inValues[2]));
            string requestingApplication = ((string)(inValues[3]));
            string requestedFeature = ((string)(inValues[4]));
            string requestingComputerOrDevice = ((string)(inValues[5]));
            return this.BeginRequestTwoStepAuthentication(username, password, computerOrDeviceIdentifier, requestingApplication, requestedFeature, requestingComputerOrDevice, callback, asyncState);
        }
        
        private object[] OnEndRequestTwoStepAuthentication(System.IAsyncResult result) {
            string retVal = this.EndRequestTwoStepAuthentication(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestTwoStepAuthenticationCompleted(object state) {
            if ((this.RequestTwoStepAuthenticationCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestTwoStepAuthenticationCompleted(this, new RequestTwoStepAuthenticationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestTwoStepAuthenticationAsync(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice) {
            this.RequestTwoStepAuthenticationAsync(username, password, computerOrDeviceIdentifier, requestingApplication, requestedFeature, requestingComputerOrDevice, null);
        }
        
        public void RequestTwoStepAuthenticationAsync(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice, object userState) {
            if ((this.onBeginRequestTwoStepAuthenticationDelegate == null)) {
                this.onBeginRequestTwoStepAuthenticationDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRequestTwoStepAuthentication);
            }
            if ((this.onEndRequestTwoStepAuthenticationDelegate == null)) {
                this.onEndRequestTwoStepAuthenticationDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRequestTwoStepAuthentication);
            }
            if ((this.onRequestTwoStepAuthenticationCompletedDelegate == null)) {
                this.onRequestTwoStepAuthenticationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestTwoStepAuthenticationCompleted);
            }
            base.InvokeAsync(this.onBeginRequestTwoStepAuthenticationDelegate, new object[] {
                        username,
                        password,
                        computerOrDeviceIdentifier,
                        requestingApplication,
                        requestedFeature,
                        requestingComputerOrDevice}, this.onEndRequestTwoStepAuthenticationDelegate, this.onRequestTwoStepAuthenticationCompletedDelegate, userState);
        }
        
        public bool ValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode) {
            return base.Channel.ValidateTwoStepAuthentication(username, password, computerOrDeviceIdentifier, authenticationToken, authenticationCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateTwoStepAuthentication(username, password, computerOrDeviceIdentifier, authenticationToken, authenticationCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndValidateTwoStepAuthentication(System.IAsyncResult result) {
            return base.Channel.EndValidateTwoStepAuthentication(result);
        }
        
        private System.IAsyncResult OnBeginValidateTwoStepAuthentication(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerOrDeviceIdentifier = ((string)(inValues[2]));
            string authenticationToken = ((string)(inValues[3]));
            string authenticationCode = ((string)(inValues[4]));
            return this.BeginValidateTwoStepAuthentication(username, password, computerOrDeviceIdentifier, authenticationToken, authenticationCode, callback, asyncState);
        }
        
        private object[] OnEndValidateTwoStepAuthentication(System.IAsyncResult result) {
            bool retVal = this.EndValidateTwoStepAuthentication(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateTwoStepAuthenticationCompleted(object state) {
            if ((this.ValidateTwoStepAuthenticationCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateTwoStepAuthenticationCompleted(this, new ValidateTwoStepAuthenticationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateTwoStepAuthenticationAsync(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode) {
            this.ValidateTwoStepAuthenticationAsync(username, password, computerOrDeviceIdentifier, authenticationToken, authenticationCode, null);
        }
        
        public void ValidateTwoStepAuthenticationAsync(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode, object userState) {
            if ((this.onBeginValidateTwoStepAuthenticationDelegate == null)) {
                this.onBeginValidateTwoStepAuthenticationDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginValidateTwoStepAuthentication);
            }
            if ((this.onEndValidateTwoStepAuthenticationDelegate == null)) {
                this.onEndValidateTwoStepAuthenticationDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndValidateTwoStepAuthentication);
            }
            if ((this.onValidateTwoStepAuthenticationCompletedDelegate == null)) {
                this.onValidateTwoStepAuthenticationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateTwoStepAuthenticationCompleted);
            }
            base.InvokeAsync(this.onBeginValidateTwoStepAuthenticationDelegate, new object[] {
                        username,
                        password,
                        computerOrDeviceIdentifier,
                        authenticationToken,
                        authenticationCode}, this.onEndValidateTwoStepAuthenticationDelegate, this.onValidateTwoStepAuthenticationCompletedDelegate, userState);
        }
        
        public RalleZa.Types.MFA.MFARequest RequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters) {
            return base.Channel.RequestTwoStepAuthentication2(username, password, parameters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestTwoStepAuthentication2(username, password, parameters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.MFA.MFARequest EndRequestTwoStepAuthentication2(System.IAsyncResult result) {
            return base.Channel.EndRequestTwoStepAuthentication2(result);
        }
        
        private System.IAsyncResult OnBeginRequestTwoStepAuthentication2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.MFA.MFARequestParameters parameters = ((RalleZa.Types.MFA.MFARequestParameters)(inValues[2]));
            return this.BeginRequestTwoStepAuthentication2(username, password, parameters, callback, asyncState);
        }
        
        private object[] OnEndRequestTwoStepAuthentication2(System.IAsyncResult result) {
            RalleZa.Types.MFA.MFARequest retVal = this.EndRequestTwoStepAuthentication2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestTwoStepAuthentication2Completed(object state) {
            if ((this.RequestTwoStepAuthentication2Completed != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestTwoStepAuthentication2Completed(this, new RequestTwoStepAuthentication2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestTwoStepAuthentication2Async(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters) {
            this.RequestTwoStepAuthentication2Async(username, password, parameters, null);
        }
        
        public void RequestTwoStepAuthentication2Async(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters, object userState) {
            if ((this.onBeginRequestTwoStepAuthentication2Delegate == null)) {
                this.onBeginRequestTwoStepAuthentication2Delegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginRequestTwoStepAuthentication2);
            }
            if ((this.onEndRequestTwoStepAuthentication2Delegate == null)) {
                this.onEndRequestTwoStepAuthentication2Delegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndRequestTwoStepAuthentication2);
            }
            if ((this.onRequestTwoStepAuthentication2CompletedDelegate == null)) {
                this.onRequestTwoStepAuthentication2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestTwoStepAuthentication2Completed);
            }
            base.InvokeAsync(this.onBeginRequestTwoStepAuthentication2Delegate, new object[] {
                        username,
                        password,
                        parameters}, this.onEndRequestTwoStepAuthentication2Delegate, this.onRequestTwoStepAuthentication2CompletedDelegate, userState);
        }
        
        public RalleZa.Types.MFA.MFAAuthorization ProcessTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters parameters) {
            return base.Channel.ProcessTwoStepAuthorization(username, password, parameters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetComputerStatistics(System.IAsyncResult result) {
            base.Channel.EndSetComputerStatistics(result);
        }
        
        private System.IAsyncResult OnBeginSetComputerStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ComputerStatistics statistics = ((RalleZa.Types.ComputerStatistics)(inValues[3]));
            return this.BeginSetComputerStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }
        
        private object[] OnEndSetComputerStatistics(System.IAsyncResult result) {
            this.EndSetComputerStatistics(result);
            return null;
        }
        
        private void OnSetComputerStatisticsCompleted(object state) {
            if ((this.SetComputerStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetComputerStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetComputerStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics) {
            this.SetComputerStatisticsAsync(username, password, computerIdentifier, statistics, null);
        }
        
        public void SetComputerStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics, object userState) {
            if ((this.onBeginSetComputerStatisticsDelegate == null)) {
                this.onBeginSetComputerStatisticsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetComputerStatistics);
            }
            if ((this.onEndSetComputerStatisticsDelegate == null)) {
                this.onEndSetComputerStatisticsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetComputerStatistics);
            }
            if ((this.onSetComputerStatisticsCompletedDelegate == null)) {
                this.onSetComputerStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetComputerStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginSetComputerStatisticsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statistics}, this.onEndSetComputerStatisticsDelegate, this.onSetComputerStatisticsCompletedDelegate, userState);
        }
        
        public void SetComputerReportStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics) {
            base.Channel.SetComputerReportStatistics(username, password, computerIdentifier, statistics);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetComputerReportStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetComputerReportStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetComputerReportStatistics(System.IAsyncResult result) {
            base.Channel.EndSetComputerReportStatistics(result);
        }
        
        private System.IAsyncResult OnBeginSetComputerReportStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.ReportStatistics statistics = ((RalleZa.Types.ReportStatistics)(inValues[3]));
            return this.BeginSetComputerReportStatistics(username, password, computerIdentifier, statistics, callback, asyncState);
        }
        
        private object[] OnEndSetComputerReportStatistics(System.IAsyncResult result) {
            this.EndSetComputerReportStatistics(result);
            return null;
        }
        
        private void OnSetComputerReportStatisticsCompleted(object state) {
            if ((this.SetComputerReportStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetComputerReportStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetComputerReportStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics) {
            this.SetComputerReportStatisticsAsync(username, password, computerIdentifier, statistics, null);
        }
        
        public void SetComputerReportStatisticsAsync(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics, object userState) {
            if ((this.onBeginSetComputerReportStatisticsDelegate == null)) {
                this.onBeginSetComputerReportStatisticsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetComputerReportStatistics);
            }
            if ((this.onEndSetComputerReportStatisticsDelegate == null)) {
                this.onEndSetComputerReportStatisticsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetComputerReportStatistics);
            }
            if ((this.onSetComputerReportStatisticsCompletedDelegate == null)) {
                this.onSetComputerReportStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetComputerReportStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginSetComputerReportStatisticsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        statistics}, this.onEndSetComputerReportStatisticsDelegate, this.onSetComputerReportStatisticsCompletedDelegate, userState);
        }
        
        public void SetUserChats(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats) {
            base.Channel.SetUserChats(username, password, computerIdentifier, userChats);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUserChats(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUserChats(username, password, computerIdentifier, userChats, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUserChats(System.IAsyncResult result) {
            base.Channel.EndSetUserChats(result);
        }
        
        private System.IAsyncResult OnBeginSetUserChats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.UserChats userChats = ((RalleZa.Types.UserChats)(inValues[3]));
            return this.BeginSetUserChats(username, password, computerIdentifier, userChats, callback, asyncState);
        }
        
        private object[] OnEndSetUserChats(System.IAsyncResult result) {
            this.EndSetUserChats(result);
            return null;
        }
        
        private void OnSetUserChatsCompleted(object state) {
            if ((this.SetUserChatsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetUserChatsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetUserChatsAsync(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats) {
            this.SetUserChatsAsync(username, password, computerIdentifier, userChats, null);
        }
        
        public void SetUserChatsAsync(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats, object userState) {
            if ((this.onBeginSetUserChatsDelegate == null)) {
                this.onBeginSetUserChatsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetUserChats);
            }
            if ((this.onEndSetUserChatsDelegate == null)) {
                this.onEndSetUserChatsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetUserChats);
            }
            if ((this.onSetUserChatsCompletedDelegate == null)) {
                this.onSetUserChatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUserChatsCompleted);
            }
            base.InvokeAsync(this.onBeginSetUserChatsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        userChats}, this.onEndSetUserChatsDelegate, this.onSetUserChatsCompletedDelegate, userState);
        }
        
        public void SetUserChatDetails(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails) {
            base.Channel.SetUserChatDetails(username, password, computerIdentifier, userChatDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetUserChatDetails(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetUserChatDetails(username, password, computerIdentifier, userChatDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetUserChatDetails(System.IAsyncResult result) {
            base.Channel.EndSetUserChatDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetUserChatDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.UserChatDetails userChatDetails = ((RalleZa.Types.UserChatDetails)(inValues[3]));
            return this.BeginSetUserChatDetails(username, password, computerIdentifier, userChatDetails, callback, asyncState);
        }
        
        private object[] OnEndSetUserChatDetails(System.IAsyncResult result) {
            this.EndSetUserChatDetails(result);
            return null;
        }
        
        private void OnSetUserChatDetailsCompleted(object state) {
            if ((this.SetUserChatDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetUserChatDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetUserChatDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails) {
            this.SetUserChatDetailsAsync(username, password, computerIdentifier, userChatDetails, null);
        }
        
        public void SetUserChatDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails, object userState) {
            if ((this.onBeginSetUserChatDetailsDelegate == null)) {
                this.onBeginSetUserChatDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetUserChatDetails);
            }
            if ((this.onEndSetUserChatDetailsDelegate == null)) {
                this.onEndSetUserChatDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetUserChatDetails);
            }
            if ((this.onSetUserChatDetailsCompletedDelegate == null)) {
                this.onSetUserChatDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetUserChatDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetUserChatDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        userChatDetails}, this.onEndSetUserChatDetailsDelegate, this.onSetUserChatDetailsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.ReportCollectionSettings GetReportCollectionSettings(string username, string password) {
            return base.Channel.GetReportCollectionSettings(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReportCollectionSettings(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReportCollectionSettings(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.ReportCollectionSettings EndGetReportCollectionSettings(System.IAsyncResult result) {
            return base.Channel.EndGetReportCollectionSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetReportCollectionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetReportCollectionSettings(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetReportCollectionSettings(System.IAsyncResult result) {
            RalleZa.Types.ReportCollectionSettings retVal = this.EndGetReportCollectionSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReportCollectionSettingsCompleted(object state) {
            if ((this.GetReportCollectionSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetReportCollectionSettingsCompleted(this, new GetReportCollectionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReportCollectionSettingsAsync(string username, string password) {
            this.GetReportCollectionSettingsAsync(username, password, null);
        }
        
        public void GetReportCollectionSettingsAsync(string username, string password, object userState) {
            if ((this.onBeginGetReportCollectionSettingsDelegate == null)) {
                this.onBeginGetReportCollectionSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetReportCollectionSettings);
            }
            if ((this.onEndGetReportCollectionSettingsDelegate == null)) {
                this.onEndGetReportCollectionSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetReportCollectionSettings);
            }
            if ((this.onGetReportCollectionSettingsCompletedDelegate == null)) {
                this.onGetReportCollectionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportCollectionSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetReportCollectionSettingsDelegate, new object[] {
                        username,
                        password}, this.onEndGetReportCollectionSettingsDelegate, this.onGetReportCollectionSettingsCompletedDelegate, userState);
        }
        
        public bool SetReportCollectionSettings(string username, string password, RalleZa.Types.ReportCollectionSettings settings) {
            return base.Channel.SetReportCollectionSettings(username, password, settings);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetReportCollectionSettings(string username, string password, RalleZa.Types.ReportCollectionSettings settings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetReportCollectionSettings(username, password, settings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetReportCollectionSettings(System.IAsyncResult result) {
            return base.Channel.EndSetReportCollectionSettings(result);
        }
        
        private System.IAsyncResult OnBeginSetReportCollectionSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            RalleZa.Types.ReportCollectionSettings settings = ((RalleZa.Types.ReportCollectionSettings)(inValues[2]));
            return this.BeginSetReportCollectionSettings(username, password, settings, callback, asyncState);
        }
        
        private object[] OnEndSetReportCollectionSettings(System.IAsyncResult result) {
            bool retVal = this.EndSetReportCollectionSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetReportCollectionSettingsCompleted(object state) {
            if ((this.SetReportCollectionSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetReportCollectionSettingsCompleted(this, new SetReportCollectionSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetReportCollectionSettingsAsync(string username, string password, RalleZa.Types.ReportCollectionSettings settings) {
            this.SetReportCollectionSettingsAsync(username, password, settings, null);
        }
        
        public void SetReportCollectionSettingsAsync(string username, string password, RalleZa.Types.ReportCollectionSettings settings, object userState) {
            if ((this.onBeginSetReportCollectionSettingsDelegate == null)) {
                this.onBeginSetReportCollectionSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetReportCollectionSettings);
            }
            if ((this.onEndSetReportCollectionSettingsDelegate == null)) {
                this.onEndSetReportCollectionSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetReportCollectionSettings);
            }
            if ((this.onSetReportCollectionSettingsCompletedDelegate == null)) {
                this.onSetReportCollectionSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetReportCollectionSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginSetReportCollectionSettingsDelegate, new object[] {
                        username,
                        password,
                        settings}, this.onEndSetReportCollectionSettingsDelegate, this.onSetReportCollectionSettingsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.GroupPoliciesInfo GetGroupPolicies(string username, string password) {
            return base.Channel.GetGroupPolicies(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGroupPolicies(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGroupPolicies(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.GroupPoliciesInfo EndGetGroupPolicies(System.IAsyncResult result) {
            return base.Channel.EndGetGroupPolicies(result);
        }
        
        private System.IAsyncResult OnBeginGetGroupPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetGroupPolicies(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetGroupPolicies(System.IAsyncResult result) {
            RalleZa.Types.GroupPoliciesInfo retVal = this.EndGetGroupPolicies(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetGroupPoliciesCompleted(object state) {
            if ((this.GetGroupPoliciesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetGroupPoliciesCompleted(this, new GetGroupPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetGroupPoliciesAsync(string username, string password) {
            this.GetGroupPoliciesAsync(username, password, null);
        }
        
        public RalleZa.Types.Addons.AddonAgentStatus GetAddon(string username, string password, string systemIdentifier, int addonId) {
            return base.Channel.GetAddon(username, password, systemIdentifier, addonId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAddon(string username, string password, string systemIdentifier, int addonId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddon(username, password, systemIdentifier, addonId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentStatus EndGetAddon(System.IAsyncResult result) {
            return base.Channel.EndGetAddon(result);
        }
        
        private System.IAsyncResult OnBeginGetAddon(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            int addonId = ((int)(inValues[3]));
            return this.BeginGetAddon(username, password, systemIdentifier, addonId, callback, asyncState);
        }
        
        private object[] OnEndGetAddon(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentStatus retVal = this.EndGetAddon(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAddonCompleted(object state) {
            if ((this.GetAddonCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAddonCompleted(this, new GetAddonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAddonAsync(string username, string password, string systemIdentifier, int addonId) {
            this.GetAddonAsync(username, password, systemIdentifier, addonId, null);
        }
        
        public void GetAddonAsync(string username, string password, string systemIdentifier, int addonId, object userState) {
            if ((this.onBeginGetAddonDelegate == null)) {
                this.onBeginGetAddonDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAddon);
            }
            if ((this.onEndGetAddonDelegate == null)) {
                this.onEndGetAddonDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAddon);
            }
            if ((this.onGetAddonCompletedDelegate == null)) {
                this.onGetAddonCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddonCompleted);
            }
            base.InvokeAsync(this.onBeginGetAddonDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        addonId}, this.onEndGetAddonDelegate, this.onGetAddonCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId) {
            return base.Channel.GetAddonSettings(username, password, systemIdentifier, addonTypeId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddonSettings(username, password, systemIdentifier, addonTypeId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentSettingsDetails EndGetAddonSettings(System.IAsyncResult result) {
            return base.Channel.EndGetAddonSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetAddonSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            int addonTypeId = ((int)(inValues[3]));
            return this.BeginGetAddonSettings(username, password, systemIdentifier, addonTypeId, callback, asyncState);
        }
        
        private object[] OnEndGetAddonSettings(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentSettingsDetails retVal = this.EndGetAddonSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAddonSettingsCompleted(object state) {
            if ((this.GetAddonSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAddonSettingsCompleted(this, new GetAddonSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAddonSettingsAsync(string username, string password, string systemIdentifier, int addonTypeId) {
            this.GetAddonSettingsAsync(username, password, systemIdentifier, addonTypeId, null);
        }
        
        public void GetAddonSettingsAsync(string username, string password, string systemIdentifier, int addonTypeId, object userState) {
            if ((this.onBeginGetAddonSettingsDelegate == null)) {
                this.onBeginGetAddonSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAddonSettings);
            }
            if ((this.onEndGetAddonSettingsDelegate == null)) {
                this.onEndGetAddonSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAddonSettings);
            }
            if ((this.onGetAddonSettingsCompletedDelegate == null)) {
                this.onGetAddonSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddonSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAddonSettingsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        addonTypeId}, this.onEndGetAddonSettingsDelegate, this.onGetAddonSettingsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.AddonAgentStatus SetAddonStatus(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status) {
            return base.Channel.SetAddonStatus(username, password, systemIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAddonStatus(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAddonStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentStatus EndSetAddonStatus(System.IAsyncResult result) {
            return base.Channel.EndSetAddonStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetAddonStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.AddonAgentStatus status = ((RalleZa.Types.Addons.AddonAgentStatus)(inValues[3]));
            return this.BeginSetAddonStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetAddonStatus(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentStatus retVal = this.EndSetAddonStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetAddonStatusCompleted(object state) {
            if ((this.SetAddonStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAddonStatusCompleted(this, new SetAddonStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAddonStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status) {
            this.SetAddonStatusAsync(username, password, systemIdentifier, status, null);
        }
        
        public void SetAddonStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status, object userState) {
            if ((this.onBeginSetAddonStatusDelegate == null)) {
                this.onBeginSetAddonStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAddonStatus);
            }
            if ((this.onEndSetAddonStatusDelegate == null)) {
                this.onEndSetAddonStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAddonStatus);
            }
            if ((this.onSetAddonStatusCompletedDelegate == null)) {
                this.onSetAddonStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAddonStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetAddonStatusDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        status}, this.onEndSetAddonStatusDelegate, this.onSetAddonStatusCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.AddonAgentStatuses SetAddonStatuses(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses) {
            return base.Channel.SetAddonStatuses(username, password, systemIdentifier, statuses);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAddonStatuses(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAddonStatuses(username, password, systemIdentifier, statuses, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentStatuses EndSetAddonStatuses(System.IAsyncResult result) {
            return base.Channel.EndSetAddonStatuses(result);
        }
        
        private System.IAsyncResult OnBeginSetAddonStatuses(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.AddonAgentStatuses statuses = ((RalleZa.Types.Addons.AddonAgentStatuses)(inValues[3]));
            return this.BeginSetAddonStatuses(username, password, systemIdentifier, statuses, callback, asyncState);
        }
        
        private object[] OnEndSetAddonStatuses(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentStatuses retVal = this.EndSetAddonStatuses(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetAddonStatusesCompleted(object state) {
            if ((this.SetAddonStatusesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAddonStatusesCompleted(this, new SetAddonStatusesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAddonStatusesAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses) {
            this.SetAddonStatusesAsync(username, password, systemIdentifier, statuses, null);
        }
        
        public void SetAddonStatusesAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses, object userState) {
            if ((this.onBeginSetAddonStatusesDelegate == null)) {
                this.onBeginSetAddonStatusesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAddonStatuses);
            }
            if ((this.onEndSetAddonStatusesDelegate == null)) {
                this.onEndSetAddonStatusesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAddonStatuses);
            }
            if ((this.onSetAddonStatusesCompletedDelegate == null)) {
                this.onSetAddonStatusesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAddonStatusesCompleted);
            }
            base.InvokeAsync(this.onBeginSetAddonStatusesDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        statuses}, this.onEndSetAddonStatusesDelegate, this.onSetAddonStatusesCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.AddonAgentStatus SetAddonStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status) {
            return base.Channel.SetAddonStatusDetails(username, password, systemIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetAddonStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAddonStatusDetails(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentStatus EndSetAddonStatusDetails(System.IAsyncResult result) {
            return base.Channel.EndSetAddonStatusDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetAddonStatusDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Addons.AddonAgentStatusDetails status = ((RalleZa.Types.Addons.AddonAgentStatusDetails)(inValues[3]));
            return this.BeginSetAddonStatusDetails(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetAddonStatusDetails(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentStatus retVal = this.EndSetAddonStatusDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetAddonStatusDetailsCompleted(object state) {
            if ((this.SetAddonStatusDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAddonStatusDetailsCompleted(this, new SetAddonStatusDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetAddonStatusDetailsAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status) {
            this.SetAddonStatusDetailsAsync(username, password, systemIdentifier, status, null);
        }
        
        public void SetAddonStatusDetailsAsync(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status, object userState) {
            if ((this.onBeginSetAddonStatusDetailsDelegate == null)) {
                this.onBeginSetAddonStatusDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetAddonStatusDetails);
            }
            if ((this.onEndSetAddonStatusDetailsDelegate == null)) {
                this.onEndSetAddonStatusDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetAddonStatusDetails);
            }
            if ((this.onSetAddonStatusDetailsCompletedDelegate == null)) {
                this.onSetAddonStatusDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAddonStatusDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetAddonStatusDetailsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        status}, this.onEndSetAddonStatusDetailsDelegate, this.onSetAddonStatusDetailsCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.AddonAgentLicense GetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId) {
            return base.Channel.GetAddonLicense(username, password, systemIdentifier, addonTypeId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddonLicense(username, password, systemIdentifier, addonTypeId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentLicense EndGetAddonLicense(System.IAsyncResult result) {
            return base.Channel.EndGetAddonLicense(result);
        }
        
        private System.IAsyncResult OnBeginGetAddonLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            int addonTypeId = ((int)(inValues[3]));
            return this.BeginGetAddonLicense(username, password, systemIdentifier, addonTypeId, callback, asyncState);
        }
        
        private object[] OnEndGetAddonLicense(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentLicense retVal = this.EndGetAddonLicense(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAddonLicenseCompleted(object state) {
            if ((this.GetAddonLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAddonLicenseCompleted(this, new GetAddonLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAddonLicenseAsync(string username, string password, string systemIdentifier, int addonTypeId) {
            this.GetAddonLicenseAsync(username, password, systemIdentifier, addonTypeId, null);
        }
        
        public void GetAddonLicenseAsync(string username, string password, string systemIdentifier, int addonTypeId, object userState) {
            if ((this.onBeginGetAddonLicenseDelegate == null)) {
                this.onBeginGetAddonLicenseDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAddonLicense);
            }
            if ((this.onEndGetAddonLicenseDelegate == null)) {
                this.onEndGetAddonLicenseDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAddonLicense);
            }
            if ((this.onGetAddonLicenseCompletedDelegate == null)) {
                this.onGetAddonLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddonLicenseCompleted);
            }
            base.InvokeAsync(this.onBeginGetAddonLicenseDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        addonTypeId}, this.onEndGetAddonLicenseDelegate, this.onGetAddonLicenseCompletedDelegate, userState);
        }
        
        public RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId) {
            return base.Channel.GetAddonGeneralSettings(username, password, systemIdentifier, addonTypeId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAddonGeneralSettings(username, password, systemIdentifier, addonTypeId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalleZa.Types.Addons.AddonAgentSettingsDetails EndGetAddonGeneralSettings(System.IAsyncResult result) {
            return base.Channel.EndGetAddonGeneralSettings(result);
        }
        
        private System.IAsyncResult OnBeginGetAddonGeneralSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            int addonTypeId = ((int)(inValues[3]));
            return this.BeginGetAddonGeneralSettings(username, password, systemIdentifier, addonTypeId, callback, asyncState);
        }
        
        private object[] OnEndGetAddonGeneralSettings(System.IAsyncResult result) {
            RalleZa.Types.Addons.AddonAgentSettingsDetails retVal = this.EndGetAddonGeneralSettings(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAddonGeneralSettingsCompleted(object state) {
            if ((this.GetAddonGeneralSettingsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAddonGeneralSettingsCompleted(this, new GetAddonGeneralSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAddonGeneralSettingsAsync(string username, string password, string systemIdentifier, int addonTypeId) {
            this.GetAddonGeneralSettingsAsync(username, password, systemIdentifier, addonTypeId, null);
        }
        
        public void GetAddonGeneralSettingsAsync(string username, string password, string systemIdentifier, int addonTypeId, object userState) {
            if ((this.onBeginGetAddonGeneralSettingsDelegate == null)) {
                this.onBeginGetAddonGeneralSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginGetAddonGeneralSettings);
            }
            if ((this.onEndGetAddonGeneralSettingsDelegate == null)) {
                this.onEndGetAddonGeneralSettingsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndGetAddonGeneralSettings);
            }
            if ((this.onGetAddonGeneralSettingsCompletedDelegate == null)) {
                this.onGetAddonGeneralSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAddonGeneralSettingsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAddonGeneralSettingsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        addonTypeId}, this.onEndGetAddonGeneralSettingsDelegate, this.onGetAddonGeneralSettingsCompletedDelegate, userState);
        }
        
        public void SetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails) {
            base.Channel.SetDiscoveryProbeStatusDetails(username, password, systemIdentifier, statusDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDiscoveryProbeStatusDetails(username, password, systemIdentifier, statusDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetDiscoveryProbeStatusDetails(System.IAsyncResult result) {
            base.Channel.EndSetDiscoveryProbeStatusDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetDiscoveryProbeStatusDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails = ((RalleZa.Types.Discovery.DiscoveryProbeStatusDetails)(inValues[3]));
            return this.BeginSetDiscoveryProbeStatusDetails(username, password, systemIdentifier, statusDetails, callback, asyncState);
        }
        
        private object[] OnEndSetDiscoveryProbeStatusDetails(System.IAsyncResult result) {
            this.EndSetDiscoveryProbeStatusDetails(result);
            return null;
        }
        
        private void OnSetDiscoveryProbeStatusDetailsCompleted(object state) {
            if ((this.SetDiscoveryProbeStatusDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDiscoveryProbeStatusDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDiscoveryProbeStatusDetailsAsync(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails) {
            this.SetDiscoveryProbeStatusDetailsAsync(username, password, systemIdentifier, statusDetails, null);
        }
        
        public void SetDiscoveryProbeStatusDetailsAsync(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails, object userState) {
            if ((this.onBeginSetDiscoveryProbeStatusDetailsDelegate == null)) {
                this.onBeginSetDiscoveryProbeStatusDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetDiscoveryProbeStatusDetails);
            }
            if ((this.onEndSetDiscoveryProbeStatusDetailsDelegate == null)) {
                this.onEndSetDiscoveryProbeStatusDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetDiscoveryProbeStatusDetails);
            }
            if ((this.onSetDiscoveryProbeStatusDetailsCompletedDelegate == null)) {
                this.onSetDiscoveryProbeStatusDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDiscoveryProbeStatusDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetDiscoveryProbeStatusDetailsDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        statusDetails}, this.onEndSetDiscoveryProbeStatusDetailsDelegate, this.onSetDiscoveryProbeStatusDetailsCompletedDelegate, userState);
        }
        
        public void SetDiscoveryProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status) {
            base.Channel.SetDiscoveryProbeStatus(username, password, systemIdentifier, status);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDiscoveryProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDiscoveryProbeStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetDiscoveryProbeStatus(System.IAsyncResult result) {
            base.Channel.EndSetDiscoveryProbeStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetDiscoveryProbeStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string systemIdentifier = ((string)(inValues[2]));
            RalleZa.Types.Discovery.DiscoveryProbeStatus status = ((RalleZa.Types.Discovery.DiscoveryProbeStatus)(inValues[3]));
            return this.BeginSetDiscoveryProbeStatus(username, password, systemIdentifier, status, callback, asyncState);
        }
        
        private object[] OnEndSetDiscoveryProbeStatus(System.IAsyncResult result) {
            this.EndSetDiscoveryProbeStatus(result);
            return null;
        }
        
        private void OnSetDiscoveryProbeStatusCompleted(object state) {
            if ((this.SetDiscoveryProbeStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetDiscoveryProbeStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetDiscoveryProbeStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status) {
            this.SetDiscoveryProbeStatusAsync(username, password, systemIdentifier, status, null);
        }
        
        public void SetDiscoveryProbeStatusAsync(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status, object userState) {
            if ((this.onBeginSetDiscoveryProbeStatusDelegate == null)) {
                this.onBeginSetDiscoveryProbeStatusDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetDiscoveryProbeStatus);
            }
            if ((this.onEndSetDiscoveryProbeStatusDelegate == null)) {
                this.onEndSetDiscoveryProbeStatusDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetDiscoveryProbeStatus);
            }
            if ((this.onSetDiscoveryProbeStatusCompletedDelegate == null)) {
                this.onSetDiscoveryProbeStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDiscoveryProbeStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetDiscoveryProbeStatusDelegate, new object[] {
                        username,
                        password,
                        systemIdentifier,
                        status}, this.onEndSetDiscoveryProbeStatusDelegate, this.onSetDiscoveryProbeStatusCompletedDelegate, userState);
        }
        
        public void SetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances) {
            base.Channel.SetPerformanceCounterInstances(username, password, computerIdentifier, categoryName, instances);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPerformanceCounterInstances(username, password, computerIdentifier, categoryName, instances, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPerformanceCounterInstances(System.IAsyncResult result) {
            base.Channel.EndSetPerformanceCounterInstances(result);
        }
        
        private System.IAsyncResult OnBeginSetPerformanceCounterInstances(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string categoryName = ((string)(inValues[3]));
            RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances = ((RalleZa.Types.PerformanceCounters.PerformanceCounterInstances)(inValues[4]));
            return this.BeginSetPerformanceCounterInstances(username, password, computerIdentifier, categoryName, instances, callback, asyncState);
        }
        
        private object[] OnEndSetPerformanceCounterInstances(System.IAsyncResult result) {
            this.EndSetPerformanceCounterInstances(result);
            return null;
        }
        
        private void OnSetPerformanceCounterInstancesCompleted(object state) {
            if ((this.SetPerformanceCounterInstancesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPerformanceCounterInstancesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPerformanceCounterInstancesAsync(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances) {
            this.SetPerformanceCounterInstancesAsync(username, password, computerIdentifier, categoryName, instances, null);
        }
        
        public void SetPerformanceCounterInstancesAsync(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances, object userState) {
            if ((this.onBeginSetPerformanceCounterInstancesDelegate == null)) {
                this.onBeginSetPerformanceCounterInstancesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPerformanceCounterInstances);
            }
            if ((this.onEndSetPerformanceCounterInstancesDelegate == null)) {
                this.onEndSetPerformanceCounterInstancesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPerformanceCounterInstances);
            }
            if ((this.onSetPerformanceCounterInstancesCompletedDelegate == null)) {
                this.onSetPerformanceCounterInstancesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPerformanceCounterInstancesCompleted);
            }
            base.InvokeAsync(this.onBeginSetPerformanceCounterInstancesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        categoryName,
                        instances}, this.onEndSetPerformanceCounterInstancesDelegate, this.onSetPerformanceCounterInstancesCompletedDelegate, userState);
        }
        
        public void SetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters) {
            base.Channel.SetPerformanceCounters(username, password, computerIdentifier, categoryName, instanceName, counters);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPerformanceCounters(username, password, computerIdentifier, categoryName, instanceName, counters, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPerformanceCounters(System.IAsyncResult result) {
            base.Channel.EndSetPerformanceCounters(result);
        }
        
        private System.IAsyncResult OnBeginSetPerformanceCounters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            string categoryName = ((string)(inValues[3]));
            string instanceName = ((string)(inValues[4]));
            RalleZa.Types.PerformanceCounters.PerformanceCounters counters = ((RalleZa.Types.PerformanceCounters.PerformanceCounters)(inValues[5]));
            return this.BeginSetPerformanceCounters(username, password, computerIdentifier, categoryName, instanceName, counters, callback, asyncState);
        }
        
        private object[] OnEndSetPerformanceCounters(System.IAsyncResult result) {
            this.EndSetPerformanceCounters(result);
            return null;
        }
        
        private void OnSetPerformanceCountersCompleted(object state) {
            if ((this.SetPerformanceCountersCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPerformanceCountersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPerformanceCountersAsync(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters) {
            this.SetPerformanceCountersAsync(username, password, computerIdentifier, categoryName, instanceName, counters, null);
        }
        
        public void SetPerformanceCountersAsync(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters, object userState) {
            if ((this.onBeginSetPerformanceCountersDelegate == null)) {
                this.onBeginSetPerformanceCountersDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPerformanceCounters);
            }
            if ((this.onEndSetPerformanceCountersDelegate == null)) {
                this.onEndSetPerformanceCountersDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPerformanceCounters);
            }
            if ((this.onSetPerformanceCountersCompletedDelegate == null)) {
                this.onSetPerformanceCountersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPerformanceCountersCompleted);
            }
            base.InvokeAsync(this.onBeginSetPerformanceCountersDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        categoryName,
                        instanceName,
                        counters}, this.onEndSetPerformanceCountersDelegate, this.onSetPerformanceCountersCompletedDelegate, userState);
        }
        
        public void SetPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories) {
            base.Channel.SetPerformanceCounterCategories(username, password, computerIdentifier, categories);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPerformanceCounterCategories(username, password, computerIdentifier, categories, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPerformanceCounterCategories(System.IAsyncResult result) {
            base.Channel.EndSetPerformanceCounterCategories(result);
        }
        
        private System.IAsyncResult OnBeginSetPerformanceCounterCategories(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.CounterCategories categories = ((RalleZa.Types.CounterCategories)(inValues[3]));
            return this.BeginSetPerformanceCounterCategories(username, password, computerIdentifier, categories, callback, asyncState);
        }
        
        private object[] OnEndSetPerformanceCounterCategories(System.IAsyncResult result) {
            this.EndSetPerformanceCounterCategories(result);
            return null;
        }
        
        private void OnSetPerformanceCounterCategoriesCompleted(object state) {
            if ((this.SetPerformanceCounterCategoriesCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPerformanceCounterCategoriesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPerformanceCounterCategoriesAsync(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories) {
            this.SetPerformanceCounterCategoriesAsync(username, password, computerIdentifier, categories, null);
        }
        
        public void SetPerformanceCounterCategoriesAsync(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories, object userState) {
            if ((this.onBeginSetPerformanceCounterCategoriesDelegate == null)) {
                this.onBeginSetPerformanceCounterCategoriesDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPerformanceCounterCategories);
            }
            if ((this.onEndSetPerformanceCounterCategoriesDelegate == null)) {
                this.onEndSetPerformanceCounterCategoriesDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPerformanceCounterCategories);
            }
            if ((this.onSetPerformanceCounterCategoriesCompletedDelegate == null)) {
                this.onSetPerformanceCounterCategoriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPerformanceCounterCategoriesCompleted);
            }
            base.InvokeAsync(this.onBeginSetPerformanceCounterCategoriesDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        categories}, this.onEndSetPerformanceCounterCategoriesDelegate, this.onSetPerformanceCounterCategoriesCompletedDelegate, userState);
        }
        
        public void SetPerformanceCounterCategory(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category) {
            base.Channel.SetPerformanceCounterCategory(username, password, computerIdentifier, category);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPerformanceCounterCategory(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPerformanceCounterCategory(username, password, computerIdentifier, category, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPerformanceCounterCategory(System.IAsyncResult result) {
            base.Channel.EndSetPerformanceCounterCategory(result);
        }
        
        private System.IAsyncResult OnBeginSetPerformanceCounterCategory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.CounterCategory category = ((RalleZa.Types.CounterCategory)(inValues[3]));
            return this.BeginSetPerformanceCounterCategory(username, password, computerIdentifier, category, callback, asyncState);
        }
        
        private object[] OnEndSetPerformanceCounterCategory(System.IAsyncResult result) {
            this.EndSetPerformanceCounterCategory(result);
            return null;
        }
        
        private void OnSetPerformanceCounterCategoryCompleted(object state) {
            if ((this.SetPerformanceCounterCategoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPerformanceCounterCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPerformanceCounterCategoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category) {
            this.SetPerformanceCounterCategoryAsync(username, password, computerIdentifier, category, null);
        }
        
        public void SetPerformanceCounterCategoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category, object userState) {
            if ((this.onBeginSetPerformanceCounterCategoryDelegate == null)) {
                this.onBeginSetPerformanceCounterCategoryDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPerformanceCounterCategory);
            }
            if ((this.onEndSetPerformanceCounterCategoryDelegate == null)) {
                this.onEndSetPerformanceCounterCategoryDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPerformanceCounterCategory);
            }
            if ((this.onSetPerformanceCounterCategoryCompletedDelegate == null)) {
                this.onSetPerformanceCounterCategoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPerformanceCounterCategoryCompleted);
            }
            base.InvokeAsync(this.onBeginSetPerformanceCounterCategoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        category}, this.onEndSetPerformanceCounterCategoryDelegate, this.onSetPerformanceCounterCategoryCompletedDelegate, userState);
        }
        
        public void SetPerformanceCounterHistory(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history) {
            base.Channel.SetPerformanceCounterHistory(username, password, computerIdentifier, history);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetPerformanceCounterHistory(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPerformanceCounterHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetPerformanceCounterHistory(System.IAsyncResult result) {
            base.Channel.EndSetPerformanceCounterHistory(result);
        }
        
        private System.IAsyncResult OnBeginSetPerformanceCounterHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.CounterHistory history = ((RalleZa.Types.CounterHistory)(inValues[3]));
            return this.BeginSetPerformanceCounterHistory(username, password, computerIdentifier, history, callback, asyncState);
        }
        
        private object[] OnEndSetPerformanceCounterHistory(System.IAsyncResult result) {
            this.EndSetPerformanceCounterHistory(result);
            return null;
        }
        
        private void OnSetPerformanceCounterHistoryCompleted(object state) {
            if ((this.SetPerformanceCounterHistoryCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPerformanceCounterHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetPerformanceCounterHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history) {
            this.SetPerformanceCounterHistoryAsync(username, password, computerIdentifier, history, null);
        }
        
        public void SetPerformanceCounterHistoryAsync(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history, object userState) {
            if ((this.onBeginSetPerformanceCounterHistoryDelegate == null)) {
                this.onBeginSetPerformanceCounterHistoryDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetPerformanceCounterHistory);
            }
            if ((this.onEndSetPerformanceCounterHistoryDelegate == null)) {
                this.onEndSetPerformanceCounterHistoryDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetPerformanceCounterHistory);
            }
            if ((this.onSetPerformanceCounterHistoryCompletedDelegate == null)) {
                this.onSetPerformanceCounterHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPerformanceCounterHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginSetPerformanceCounterHistoryDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        history}, this.onEndSetPerformanceCounterHistoryDelegate, this.onSetPerformanceCounterHistoryCompletedDelegate, userState);
        }
        
        public void SetInstalledApplications(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications) {
            base.Channel.SetInstalledApplications(username, password, computerIdentifier, installedApplications);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetInstalledApplications(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetInstalledApplications(username, password, computerIdentifier, installedApplications, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetInstalledApplications(System.IAsyncResult result) {
            base.Channel.EndSetInstalledApplications(result);
        }
        
        private System.IAsyncResult OnBeginSetInstalledApplications(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.InstalledApplications installedApplications = ((RalleZa.Types.InstalledApplications)(inValues[3]));
            return this.BeginSetInstalledApplications(username, password, computerIdentifier, installedApplications, callback, asyncState);
        }
        
        private object[] OnEndSetInstalledApplications(System.IAsyncResult result) {
            this.EndSetInstalledApplications(result);
            return null;
        }
        
        private void OnSetInstalledApplicationsCompleted(object state) {
            if ((this.SetInstalledApplicationsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetInstalledApplicationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetInstalledApplicationsAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications) {
            this.SetInstalledApplicationsAsync(username, password, computerIdentifier, installedApplications, null);
        }
        
        public void SetInstalledApplicationsAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications, object userState) {
            if ((this.onBeginSetInstalledApplicationsDelegate == null)) {
                this.onBeginSetInstalledApplicationsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetInstalledApplications);
            }
            if ((this.onEndSetInstalledApplicationsDelegate == null)) {
                this.onEndSetInstalledApplicationsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetInstalledApplications);
            }
            if ((this.onSetInstalledApplicationsCompletedDelegate == null)) {
                this.onSetInstalledApplicationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetInstalledApplicationsCompleted);
            }
            base.InvokeAsync(this.onBeginSetInstalledApplicationsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        installedApplications}, this.onEndSetInstalledApplicationsDelegate, this.onSetInstalledApplicationsCompletedDelegate, userState);
        }
        
        public void SetInstalledApplicationDetails(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails) {
            base.Channel.SetInstalledApplicationDetails(username, password, computerIdentifier, installedApplicationDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetInstalledApplicationDetails(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetInstalledApplicationDetails(username, password, computerIdentifier, installedApplicationDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetInstalledApplicationDetails(System.IAsyncResult result) {
            base.Channel.EndSetInstalledApplicationDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetInstalledApplicationDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.InstalledApplicationDetails installedApplicationDetails = ((RalleZa.Types.InstalledApplicationDetails)(inValues[3]));
            return this.BeginSetInstalledApplicationDetails(username, password, computerIdentifier, installedApplicationDetails, callback, asyncState);
        }
        
        private object[] OnEndSetInstalledApplicationDetails(System.IAsyncResult result) {
            this.EndSetInstalledApplicationDetails(result);
            return null;
        }
        
        private void OnSetInstalledApplicationDetailsCompleted(object state) {
            if ((this.SetInstalledApplicationDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetInstalledApplicationDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetInstalledApplicationDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails) {
            this.SetInstalledApplicationDetailsAsync(username, password, computerIdentifier, installedApplicationDetails, null);
        }
        
        public void SetInstalledApplicationDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails, object userState) {
            if ((this.onBeginSetInstalledApplicationDetailsDelegate == null)) {
                this.onBeginSetInstalledApplicationDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetInstalledApplicationDetails);
            }
            if ((this.onEndSetInstalledApplicationDetailsDelegate == null)) {
                this.onEndSetInstalledApplicationDetailsDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetInstalledApplicationDetails);
            }
            if ((this.onSetInstalledApplicationDetailsCompletedDelegate == null)) {
                this.onSetInstalledApplicationDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetInstalledApplicationDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginSetInstalledApplicationDetailsDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        installedApplicationDetails}, this.onEndSetInstalledApplicationDetailsDelegate, this.onSetInstalledApplicationDetailsCompletedDelegate, userState);
        }
        
        public void SetVirtualServer(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer) {
            base.Channel.SetVirtualServer(username, password, computerIdentifier, virtualServer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVirtualServer(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVirtualServer(username, password, computerIdentifier, virtualServer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVirtualServer(System.IAsyncResult result) {
            base.Channel.EndSetVirtualServer(result);
        }
        
        private System.IAsyncResult OnBeginSetVirtualServer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VirtualServer virtualServer = ((RalleZa.Types.VirtualServer)(inValues[3]));
            return this.BeginSetVirtualServer(username, password, computerIdentifier, virtualServer, callback, asyncState);
        }
        
        private object[] OnEndSetVirtualServer(System.IAsyncResult result) {
            this.EndSetVirtualServer(result);
            return null;
        }
        
        private void OnSetVirtualServerCompleted(object state) {
            if ((this.SetVirtualServerCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVirtualServerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetVirtualServerAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer) {
            this.SetVirtualServerAsync(username, password, computerIdentifier, virtualServer, null);
        }
        
        public void SetVirtualServerAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer, object userState) {
            if ((this.onBeginSetVirtualServerDelegate == null)) {
                this.onBeginSetVirtualServerDelegate = new System.ServiceModel.ClientBase<IServer>.BeginOperationDelegate(this.OnBeginSetVirtualServer);
            }
            if ((this.onEndSetVirtualServerDelegate == null)) {
                this.onEndSetVirtualServerDelegate = new System.ServiceModel.ClientBase<IServer>.EndOperationDelegate(this.OnEndSetVirtualServer);
            }
            if ((this.onSetVirtualServerCompletedDelegate == null)) {
                this.onSetVirtualServerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVirtualServerCompleted);
            }
            base.InvokeAsync(this.onBeginSetVirtualServerDelegate, new object[] {
                        username,
                        password,
                        computerIdentifier,
                        virtualServer}, this.onEndSetVirtualServerDelegate, this.onSetVirtualServerCompletedDelegate, userState);
        }
        
        public void SetVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails) {
            base.Channel.SetVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetVirtualMachineDetails(System.IAsyncResult result) {
            base.Channel.EndSetVirtualMachineDetails(result);
        }
        
        private System.IAsyncResult OnBeginSetVirtualMachineDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string computerIdentifier = ((string)(inValues[2]));
            RalleZa.Types.VirtualMachineDetails virtualMachineDetails = ((RalleZa.Types.VirtualMachineDetails)(inValues[3]));
            return this.BeginSetVirtualMachineDetails(username, password, computerIdentifier, virtualMachineDetails, callback, asyncState);
        }
        
        private object[] OnEndSetVirtualMachineDetails(System.IAsyncResult result) {
            this.EndSetVirtualMachineDetails(result);
            return null;
        }
        
        private void OnSetVirtualMachineDetailsCompleted(object state) {
            if ((this.SetVirtualMachineDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServer>.InvokeAsyncCompletedEventArgs)(state));
                this.SetVirtualMachineDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetVirtualMachineDetailsAsync(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails) {
            this.SetVirtualMachineDetailsAsync(username, password, computerIdentifier, virtualMachineDetails, null);
        }
    }
}
