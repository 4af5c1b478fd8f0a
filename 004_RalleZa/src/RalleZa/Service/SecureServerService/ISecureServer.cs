namespace RalleZa.Service.SecureServerService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SecureServerService.ISecureServer")]
    public interface ISecureServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAgentGroup", ReplyAction="http://tempuri.org/ISecureServer/GetAgentGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetCentralManagementVersion", ReplyAction="http://tempuri.org/ISecureServer/GetCentralManagementVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        int GetCentralManagementVersion(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/UnregisterSystem", ReplyAction="http://tempuri.org/ISecureServer/UnregisterSystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool UnregisterSystem(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetServerSupportedFeatures", ReplyAction="http://tempuri.org/ISecureServer/GetServerSupportedFeaturesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string GetServerSupportedFeatures(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ChangeAgentGroupId", ReplyAction="http://tempuri.org/ISecureServer/ChangeAgentGroupIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetTrackableCommandOutcome", ReplyAction="http://tempuri.org/ISecureServer/SetTrackableCommandOutcomeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetTrackableCommandOutcome(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetEnrolledNetworkDevices", ReplyAction="http://tempuri.org/ISecureServer/GetEnrolledNetworkDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Service.ServerService.GetDevicesByProbeVm GetEnrolledNetworkDevices(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetNetworksByProbe", ReplyAction="http://tempuri.org/ISecureServer/GetNetworksByProbeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Service.ServerService.GetNetworksByProbeVm GetNetworksByProbe(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetNetworkDeviceDetails", ReplyAction="http://tempuri.org/ISecureServer/SetNetworkDeviceDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetNetworkDeviceDetails(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetNetworkMonitoringProbeStatus", ReplyAction="http://tempuri.org/ISecureServer/SetNetworkMonitoringProbeStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetNetworkMonitoringProbeStatusDetails", ReplyAction="http://tempuri.org/ISecureServer/SetNetworkMonitoringProbeStatusDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetailsForAgent))]
        void SetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetTerminalStatus", ReplyAction="http://tempuri.org/ISecureServer/SetTerminalStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetTerminalStatus(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportUnexpectedEvent", ReplyAction="http://tempuri.org/ISecureServer/ReportUnexpectedEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool ReportUnexpectedEvent(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/BitdefenderGetDownloadLink", ReplyAction="http://tempuri.org/ISecureServer/BitdefenderGetDownloadLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string BitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSystemFields", ReplyAction="http://tempuri.org/ISecureServer/SetSystemFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSystemFields(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportRemoteControlEvent", ReplyAction="http://tempuri.org/ISecureServer/ReportRemoteControlEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounters.PerformanceCounterCategories))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounters.PerformanceCounterInstances))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounters.PerformanceCounterInstanceInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounters.PerformanceCounterInstanceInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounters.PerformanceCounters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Diagnostics.EventLogEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Terminal.TerminalStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Terminal.TerminalDataChunk[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Terminal.TerminalDataChunk))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.ReportEventType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.AuthenticationInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.AuthenticationMethod))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.RDScore[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.RDScore))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Authorization.AgentRegistrationModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InternalRequests.InternalRequestOperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InternalRequests.InternalRequestStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Unexpected.Event))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemFields.SystemFieldsResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemFields.SystemField[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemFields.SystemField))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemFields.SystemFieldType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Integrations.ITGlue.Data.PasswordInfoBase[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Integrations.ITGlue.Data.PasswordInfoBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Service.ServerService.GetDevicesByProbeVm))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AgentAddons))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatus[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonBase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentSettingsDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatuses))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentLicense))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFARequestParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFARequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFAProviderTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFAAuthorization))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFAAuthorizationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MFA.MFAAuthorizationCheckParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.ServiceProcess.ServiceControllerStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkNodeDeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.State))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemRegistration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.OrganizationStructure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Requests))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Request[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Request))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Command))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ApplicationError))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkNodeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NotificationPriority))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkNodeOnlineStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AgentGroupRegistrationInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Printers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Printer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Printer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PrinterStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PrinterDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PrinterJob[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PrinterJob))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PrinterJobStatus[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PrinterJobStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginPage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginListItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginListItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginItemStyle))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PluginItemType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NewPasswordDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbServer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerLog[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerLog))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbDatabases))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbDatabase[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbLogFile[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbLogFile))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbUser))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbTables))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbTable[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbTable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbTableColumn[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.DbTableColumn))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerLogsData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerLogData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerLogData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlQueryResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJob[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJob))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJob.SQLJobRunStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobStep[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobStep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobStep.SQLJobStepType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentLogsData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentLogData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentLogData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LogErrorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobsHistoryData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobHistoryData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlServerAgentJobHistoryData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlQueryBookmarks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlQueryBookmark[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SqlQueryBookmark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerStatistics))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerStatisticsDetails[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerStatisticsDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerStatisticsType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ReportStatistics))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ReportStatistic[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ReportStatistic))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserChats))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserChat[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserChat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserAgentStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserChatDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserChatMessage[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserChatMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ReportCollectionSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.GroupPoliciesInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.GroupPolicyInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.GroupPolicyInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.GroupPolicyValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingResponseResults))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingResponseResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingResponseResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingResponseResultType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingResponseResultHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SSLCertificates))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SSLCertificate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SSLCertificate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SSLCertificateStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerHosts))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerHost[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerHost))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVMs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVM[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVMPowerState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerHostDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVMDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVMSnapshots))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVMSnapshot[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.XenServerVMSnapshot))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebUrls))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebUrl[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebUrl))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebUrlStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebUrlResponseHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RDAgents))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AsmxOpt<bool>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RDAgent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RDAgent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonRegions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonRegion[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonRegion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonVirtualMachineInstances))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonVirtualMachineInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonVirtualMachineInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonVirtualMachineInstanceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonVirtualMachineInstanceDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonAlarms))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonAlarm[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonAlarm))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonAlarmStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AmazonAlarmDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureSubscriptions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureSubscription[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureSubscription))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureSubscriptionOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureSubscriptionDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureVirtualMachineInstances))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureVirtualMachineInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureVirtualMachineInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureVirtualMachineInstanceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AzureVirtualMachineInstanceDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgents))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgentState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgentVariables))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgentVariable[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgentVariable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAgentVariableState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Security))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SecurityItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SecurityItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WinBackupOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WinBackupJobs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WinBackupJob[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WinBackupJob))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Assets))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AssetItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AssetItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMAlerts))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMAlert[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMAlert))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMAlertSeverity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMSearchResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObject[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMSearchFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMFavorites))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTasks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTask[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTask))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTaskDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTaskResults))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTaskResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTaskResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTaskStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SCOMMonitoredObjectTaskResultDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERALicenseInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERALicenseDetails[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERALicenseDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClients))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClient[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClient))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientScans))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientScan[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientScan))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientScanDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientScanLogLine[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ERAClientScanLogLine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupJobs))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupJobFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupJob[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupJob))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupJobState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupJobDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupHistoryItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftBackupHistoryItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.StorageCraftLicense))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SyncRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SyncResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSOverview))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationHistoryItems))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationHistoryItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationHistoryItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSynchronizationHistoryItemDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdateStatusFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputerStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSearchComputersResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputerDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdates))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdateStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdateListParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdateApprovalState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdatePreset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSSearchUpdatesResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdateDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputerGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputerGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSUpdateApprovalAction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WSUSComputerGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationTaskSerialNumber))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationTaskData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationTaskLite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptData[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScript))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptPlatformType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptItemState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptItemType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptVariableDefinition[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptVariableDefinition))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ScriptVariableDataType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ScriptVariableType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationTaskProgress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptVariableOutput[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationScriptVariableOutput))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationSetTaskProgressResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationRunningTasks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationTaskSerialNumber[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationAdHocExecutions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationAdHocExecution[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationAdHocExecution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationAdHocScriptExecutionState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationAdHocScriptData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AutomationAdHocExecutionResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SupportInfoDetailsAndLogoSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LogoSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SupportInfoDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RebrandingSettingsParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RebrandingSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TrayIconConfig))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TrayIconEntry[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TrayIconEntry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TrayIconEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IconSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.OrganizationTree[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.OrganizationTree))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.OrganizationLite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AgentGroupLite[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AgentGroupLite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TrackableCommandOutcome))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AccountInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VATNumber))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AccountDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InviteStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledServices))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledService[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledService))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RunningProcesses))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RunningProcess[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RunningProcess))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareDeviceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareValue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareValue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardwareHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardDrives))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardDrive[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HardDrive))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MobileDevice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MobileDevice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MobileDeviceAccessPolicy))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerAccessPolicy[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerAccessPolicy))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AccessType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ComputerInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Notification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NotificationMessage[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NotificationMessage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MessageType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NotificationTemplate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NotificationParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TriggerParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HighCPUNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ProcessNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebsiteNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LowMemoryNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LowHDDSpaceNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ApplicationNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServiceStoppedNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounterNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAlertNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Notification[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Tasks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Task[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LoggedInUsers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LoggedInUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LoggedInUser))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkStatuses))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkStatus[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TerminalState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PowerShellState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogSources))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogSource[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogSource))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogItemDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServiceCurrentInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AgentArchitectureType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AgentOSType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServiceUpdateInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.CPUHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.MemoryHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AssociatedAccount[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AssociatedAccount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FeatureType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FeatureType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.AgentCommunicationData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServerInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServerModulesInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServerModuleInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServerModuleInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortStatuses))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortStatus[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortProtocolType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortStatusType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISWebSites))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISWebSite[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISWebSite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Status))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISApplicationPools))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISApplicationPool[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IISApplicationPool))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ErrorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IPRestriction[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.IPRestriction))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADDomain[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADDomain))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADUserSearchResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADUser[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADUser))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADLockedUsers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADGroupSearchResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADGroup[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADGroupScope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADGroupType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ADUserGroups))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PCConfigurationXmlParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FolderContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FolderItem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FileType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FolderItemType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FolderItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FileContent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.FileTail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WUStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WUUpdate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WUUpdate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WUUpdateSeverity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WUSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WUState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServerVersion))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServer[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServerRole[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServerRole))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeMailboxesSearchResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeMailbox[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeMailbox))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeMailboxStatistics))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeMailboxMAPIConnectivity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.TestStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeQueues))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeQueue[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeQueue))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeQueueStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeDatabases))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeDatabase[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServerHealth))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServiceHealth[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServiceHealth))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeMailboxProtocols))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReplicationTestResults))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReplicationTestResult[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReplicationTestResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReplicationTestResultState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeServerTransportLimits))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReceiveConnectors))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReceiveConnector[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeReceiveConnector))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeSendConnectors))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeSendConnector[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ExchangeSendConnector))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.CounterCategories))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.CounterCategory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Counter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Counter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.CounterHistory))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledApplications))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledApplication[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledApplication))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.InstalledApplicationDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualServer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachine[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineHealthState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationHealth))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationStatuses))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationRelationshipType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VirtualMachineReplicationMode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareTopology))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareDatacenter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareDatacenter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareServerInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareDatacenterDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareCluster[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareCluster))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareHost[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareHost))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareHostState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareClusterDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareHostDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachine[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineGuestState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineToolsState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareSearchResult))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineSnapshots))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineSnapshot[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareVirtualMachineSnapshot))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareEvents))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareEvent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareEvent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareItemType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareAlarms))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareAlarm[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareAlarm))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareAlarmState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.VMwareAlarmFilterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Screens))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Screen[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Screen))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ScreenDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebcamDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeSettings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveredSystem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveredSystem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryMethod))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveredOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.Data.StartSession))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.Data.EndSession))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.Data.FilesTransfer))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.Data.FileInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.Data.FileInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.RD.Event.Data.FileInfo.TransferDirection))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Deployment.DeploymentProgress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Service.ServerService.GetNetworksByProbeVm))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Service.ServerService.ApiResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetailsForAgent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetailsForAgent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDeviceConfigurationForAgent[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDeviceConfigurationForAgent))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDeviceConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkProbe))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.OrganizationStructure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.TopologyMapNodeModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.SimpleNetworkNodeModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NodeFeaturesModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NodeNotificationsModel))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NodeNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.TopologyMapNodeModel[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(long[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(float[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(int[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(decimal[]))]
        void ReportRemoteControlEvent(string username, string password, string systemIdentifier, RalleZa.Types.RD.Event.ReportEventRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/CreateInternalRequest", ReplyAction="http://tempuri.org/ISecureServer/CreateInternalRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult CreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAgentInternalRequestStatus", ReplyAction="http://tempuri.org/ISecureServer/GetAgentInternalRequestStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Authorization.AgentRegistrationModel GetAgentInternalRequestStatus(string uniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetSoftwareFeeds", ReplyAction="http://tempuri.org/ISecureServer/GetSoftwareFeedsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] GetSoftwareFeeds(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetInstallObveniaBackupAgentTaskStatus", ReplyAction="http://tempuri.org/ISecureServer/SetInstallObveniaBackupAgentTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetInstallObveniaBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetInstallObveniaEndpointBackupAgentTaskStatus", ReplyAction="http://tempuri.org/ISecureServer/SetInstallObveniaEndpointBackupAgentTaskStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetInstallObveniaEndpointBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportDiscoveredBcdrDevices", ReplyAction="http://tempuri.org/ISecureServer/ReportDiscoveredBcdrDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportDiscoveredBcdrDevices(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportDiscoveredObveniaEdrAgents", ReplyAction="http://tempuri.org/ISecureServer/ReportDiscoveredObveniaEdrAgentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportDiscoveredObveniaEdrAgents(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendComputerConfigurations", ReplyAction="http://tempuri.org/ISecureServer/SendComputerConfigurationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SendComputerConfigurations(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetRelayAddresses", ReplyAction="http://tempuri.org/ISecureServer/GetRelayAddressesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string GetRelayAddresses(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetFileTransferScores", ReplyAction="http://tempuri.org/ISecureServer/SetFileTransferScoresResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetFileTransferScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportFileTransferEvent", ReplyAction="http://tempuri.org/ISecureServer/ReportFileTransferEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportFileTransferEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportFileActionPrecheckStatus", ReplyAction="http://tempuri.org/ISecureServer/ReportFileActionPrecheckStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportFileActionPrecheckStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportFileActionEvent", ReplyAction="http://tempuri.org/ISecureServer/ReportFileActionEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SaveWindowsUpdates", ReplyAction="http://tempuri.org/ISecureServer/SaveWindowsUpdatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ProcessWindowsUpdates", ReplyAction="http://tempuri.org/ISecureServer/ProcessWindowsUpdatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ProcessWindowsUpdatesV2", ReplyAction="http://tempuri.org/ISecureServer/ProcessWindowsUpdatesV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportRegistryReadResult", ReplyAction="http://tempuri.org/ISecureServer/ReportRegistryReadResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportRegistryActionResult", ReplyAction="http://tempuri.org/ISecureServer/ReportRegistryActionResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportRegistrySearchResult", ReplyAction="http://tempuri.org/ISecureServer/ReportRegistrySearchResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportRegistryImportResult", ReplyAction="http://tempuri.org/ISecureServer/ReportRegistryImportResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportRegistryExportResult", ReplyAction="http://tempuri.org/ISecureServer/ReportRegistryExportResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendAgentData", ReplyAction="http://tempuri.org/ISecureServer/SendAgentDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetVirtualizationData", ReplyAction="http://tempuri.org/ISecureServer/GetVirtualizationDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.DataPacketDto GetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareVirtualMachineDetails", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareVirtualMachineDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareSearchResult", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareSearchResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.VMwareSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareVirtualMachineSnapshots", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareVirtualMachineSnapshotsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareVirtualMachineSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshots snapshots);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareVirtualMachineSnapshotDetails", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareVirtualMachineSnapshotDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareVirtualMachineSnapshotDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshot snapshot);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareEvents", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareEvents(string username, string password, string computerIdentifier, RalleZa.Types.VMwareEvents events);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareAlarms", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareAlarmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareAlarms(string username, string password, string computerIdentifier, RalleZa.Types.VMwareAlarms alarms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetScreens", ReplyAction="http://tempuri.org/ISecureServer/SetScreensResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetScreens(string username, string password, string computerIdentifier, RalleZa.Types.Screens screens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetScreenDetails", ReplyAction="http://tempuri.org/ISecureServer/SetScreenDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetScreenDetails(string username, string password, string computerIdentifier, RalleZa.Types.ScreenDetails screenDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWebcamDetails", ReplyAction="http://tempuri.org/ISecureServer/SetWebcamDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWebcamDetails(string username, string password, string computerIdentifier, RalleZa.Types.WebcamDetails webcamDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPrinters", ReplyAction="http://tempuri.org/ISecureServer/SetPrintersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPrinters(string username, string password, string computerIdentifier, RalleZa.Types.Printers printers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPrinterDetails", ReplyAction="http://tempuri.org/ISecureServer/SetPrinterDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPrinterDetails(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPluginPageDetails", ReplyAction="http://tempuri.org/ISecureServer/SetPluginPageDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ChangeAccountPassword", ReplyAction="http://tempuri.org/ISecureServer/ChangeAccountPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool ChangeAccountPassword(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/AcknowledgeCommandRequest", ReplyAction="http://tempuri.org/ISecureServer/AcknowledgeCommandRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool AcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ResetAccountPassword", ReplyAction="http://tempuri.org/ISecureServer/ResetAccountPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool ResetAccountPassword(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendUsernameReminder", ReplyAction="http://tempuri.org/ISecureServer/SendUsernameReminderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SendUsernameReminder(string email, string validationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/RequestTwoStepAuthentication", ReplyAction="http://tempuri.org/ISecureServer/RequestTwoStepAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string RequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ValidateTwoStepAuthentication", ReplyAction="http://tempuri.org/ISecureServer/ValidateTwoStepAuthenticationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool ValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/RequestTwoStepAuthentication2", ReplyAction="http://tempuri.org/ISecureServer/RequestTwoStepAuthentication2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.MFA.MFARequest RequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ProcessTwoStepAuthorization", ReplyAction="http://tempuri.org/ISecureServer/ProcessTwoStepAuthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.MFA.MFAAuthorization ProcessTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/CheckTwoStepAuthorization", ReplyAction="http://tempuri.org/ISecureServer/CheckTwoStepAuthorizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.MFA.MFAAuthorization CheckTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAAuthorizationCheckParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerInfo", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerInfo(string username, string password, string computerIdentifier, RalleZa.Types.DbServer serverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerDatabases", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerDatabasesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerDatabases(string username, string password, string computerIdentifier, RalleZa.Types.DbDatabases databases);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerDatabaseTables", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerDatabaseTablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerDatabaseTables(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerLog", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerQueryResult", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerQueryResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerQueryResult(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerAgentInfo", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerAgentInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerAgentInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerAgentJobInfo", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerAgentJobInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerAgentLog", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerAgentLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerAgentLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerAgentJobHistoryInfo", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerAgentJobHistoryInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSqlServerQueryBookmarks", ReplyAction="http://tempuri.org/ISecureServer/SetSqlServerQueryBookmarksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetComputerStatistics", ReplyAction="http://tempuri.org/ISecureServer/SetComputerStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetComputerStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetComputerReportStatistics", ReplyAction="http://tempuri.org/ISecureServer/SetComputerReportStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetComputerReportStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetUserChats", ReplyAction="http://tempuri.org/ISecureServer/SetUserChatsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetUserChats(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetUserChatDetails", ReplyAction="http://tempuri.org/ISecureServer/SetUserChatDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetUserChatDetails(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetReportCollectionSettings", ReplyAction="http://tempuri.org/ISecureServer/GetReportCollectionSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ReportCollectionSettings GetReportCollectionSettings(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetReportCollectionSettings", ReplyAction="http://tempuri.org/ISecureServer/SetReportCollectionSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SetReportCollectionSettings(string username, string password, RalleZa.Types.ReportCollectionSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicies", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPoliciesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPoliciesInfo GetGroupPolicies(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyXml", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string GetGroupPolicyXml(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyBytes", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyBytesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        byte[] GetGroupPolicyBytes(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetGroupPolicyXml", ReplyAction="http://tempuri.org/ISecureServer/SetGroupPolicyXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetGroupPolicyBytes", ReplyAction="http://tempuri.org/ISecureServer/SetGroupPolicyBytesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/DeleteGroupPolicy", ReplyAction="http://tempuri.org/ISecureServer/DeleteGroupPolicyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool DeleteGroupPolicy(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyValue", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyValueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPolicyValue GetGroupPolicyValue(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyValueForComputer", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyValueForComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPolicyValue GetGroupPolicyValueForComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyProfilesForComputer", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyProfilesForComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyProfilesAdaptedForComputer", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyProfilesAdaptedForComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue GetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyBytesByIdentifier", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyBytesByIdentifierResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetGroupPolicyBytesByGroupName", ReplyAction="http://tempuri.org/ISecureServer/GetGroupPolicyBytesByGroupNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPingResponses", ReplyAction="http://tempuri.org/ISecureServer/SetPingResponsesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPingResponseHistory", ReplyAction="http://tempuri.org/ISecureServer/SetPingResponseHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSSLCertificates", ReplyAction="http://tempuri.org/ISecureServer/SetSSLCertificatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetXenServerHosts", ReplyAction="http://tempuri.org/ISecureServer/SetXenServerHostsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetXenServerVMs", ReplyAction="http://tempuri.org/ISecureServer/SetXenServerVMsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetXenServerHostDetails", ReplyAction="http://tempuri.org/ISecureServer/SetXenServerHostDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetXenServerVMDetails", ReplyAction="http://tempuri.org/ISecureServer/SetXenServerVMDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetXenServerVMSnapshots", ReplyAction="http://tempuri.org/ISecureServer/SetXenServerVMSnapshotsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetUrls", ReplyAction="http://tempuri.org/ISecureServer/SetUrlsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetUrls(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetUrlResponseHistory", ReplyAction="http://tempuri.org/ISecureServer/SetUrlResponseHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetUrlResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetRDAgents", ReplyAction="http://tempuri.org/ISecureServer/SetRDAgentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetRDAgents(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetRDScores", ReplyAction="http://tempuri.org/ISecureServer/SetRDScoresResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetRDScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAmazonRegions", ReplyAction="http://tempuri.org/ISecureServer/SetAmazonRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAmazonOverview", ReplyAction="http://tempuri.org/ISecureServer/SetAmazonOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAmazonVirtualMachinesInstances", ReplyAction="http://tempuri.org/ISecureServer/SetAmazonVirtualMachinesInstancesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAmazonVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/ISecureServer/SetAmazonVirtualMachineInstanceDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAmazonAlarms", ReplyAction="http://tempuri.org/ISecureServer/SetAmazonAlarmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAmazonAlarmDetails", ReplyAction="http://tempuri.org/ISecureServer/SetAmazonAlarmDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAzureSubscriptions", ReplyAction="http://tempuri.org/ISecureServer/SetAzureSubscriptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAzureSubscriptionOverview", ReplyAction="http://tempuri.org/ISecureServer/SetAzureSubscriptionOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAzureSubscriptionDetails", ReplyAction="http://tempuri.org/ISecureServer/SetAzureSubscriptionDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAzureVirtualMachinesInstances", ReplyAction="http://tempuri.org/ISecureServer/SetAzureVirtualMachinesInstancesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAzureVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/ISecureServer/SetAzureVirtualMachineInstanceDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSNMPAgents", ReplyAction="http://tempuri.org/ISecureServer/SetSNMPAgentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSNMPAgents(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSNMPAgentVariables", ReplyAction="http://tempuri.org/ISecureServer/SetSNMPAgentVariablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSNMPAgentVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSNMPNotificationVariables", ReplyAction="http://tempuri.org/ISecureServer/SetSNMPNotificationVariablesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSNMPNotificationVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSecurity", ReplyAction="http://tempuri.org/ISecureServer/SetSecurityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWindowsBackupOverview", ReplyAction="http://tempuri.org/ISecureServer/SetWindowsBackupOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWindowsBackupJobs", ReplyAction="http://tempuri.org/ISecureServer/SetWindowsBackupJobsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAssets", ReplyAction="http://tempuri.org/ISecureServer/SetAssetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMOverview", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMAlerts", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMAlertsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMSearchResults", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMSearchResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectDetails", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMFavorites", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMFavoritesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTasks", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTaskDetails", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTaskDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTaskResults", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTaskResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMMonitoredObjectTaskResultDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetSCOMLatestMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/ISecureServer/SetSCOMLatestMonitoredObjectTaskResultDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetERAOverview", ReplyAction="http://tempuri.org/ISecureServer/SetERAOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetERAOverview(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetERALicenseInfo", ReplyAction="http://tempuri.org/ISecureServer/SetERALicenseInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetERALicenseInfo(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetERAClients", ReplyAction="http://tempuri.org/ISecureServer/SetERAClientsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetERAClients(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetERAClientDetails", ReplyAction="http://tempuri.org/ISecureServer/SetERAClientDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetERAClientDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetERAClientScans", ReplyAction="http://tempuri.org/ISecureServer/SetERAClientScansResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetERAClientScans(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetERAClientScanDetails", ReplyAction="http://tempuri.org/ISecureServer/SetERAClientScanDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetERAClientScanDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetStorageCraftOverview", ReplyAction="http://tempuri.org/ISecureServer/SetStorageCraftOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetStorageCraftOverview(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetStorageCraftBackupJobs", ReplyAction="http://tempuri.org/ISecureServer/SetStorageCraftBackupJobsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetStorageCraftBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetStorageCraftBackupJobDetails", ReplyAction="http://tempuri.org/ISecureServer/SetStorageCraftBackupJobDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetStorageCraftBackupHistory", ReplyAction="http://tempuri.org/ISecureServer/SetStorageCraftBackupHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetStorageCraftLicense", ReplyAction="http://tempuri.org/ISecureServer/SetStorageCraftLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/RegisterSystem", ReplyAction="http://tempuri.org/ISecureServer/RegisterSystemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Requests RegisterSystem(string username, string password, RalleZa.Types.SystemRegistration registration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/Authenticate", ReplyAction="http://tempuri.org/ISecureServer/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AuthenticateResponse Authenticate(RalleZa.Types.AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSOverview", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSSynchronizationInfo", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSSynchronizationInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSSynchronizationHistoryItems", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSSynchronizationHistoryItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSSynchronizationHistoryItemDetails", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSSynchronizationHistoryItemDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSSynchronizationFinished", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSSynchronizationFinishedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSSynchronizationFinished(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationFinishedArguments arguments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSComputers", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSComputersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSSearchComputersResult", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSSearchComputersResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSComputerDetails", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSComputerDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSUpdates", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSUpdatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSSearchUpdatesResult", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSSearchUpdatesResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSUpdateDetails", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSUpdateDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWSUSComputerGroups", ReplyAction="http://tempuri.org/ISecureServer/SetWSUSComputerGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetCVEInfoForKbArticles", ReplyAction="http://tempuri.org/ISecureServer/GetCVEInfoForKbArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] GetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAddons", ReplyAction="http://tempuri.org/ISecureServer/GetAddonsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.AgentAddons GetAddons(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAddon", ReplyAction="http://tempuri.org/ISecureServer/GetAddonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus GetAddon(string username, string password, string systemIdentifier, int addonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAddonSettings", ReplyAction="http://tempuri.org/ISecureServer/GetAddonSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAddonStatus", ReplyAction="http://tempuri.org/ISecureServer/SetAddonStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus SetAddonStatus(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAddonStatuses", ReplyAction="http://tempuri.org/ISecureServer/SetAddonStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.AddonAgentStatuses SetAddonStatuses(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAddonStatusDetails", ReplyAction="http://tempuri.org/ISecureServer/SetAddonStatusDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus SetAddonStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAddonLicense", ReplyAction="http://tempuri.org/ISecureServer/GetAddonLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.AddonAgentLicense GetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAddonGeneralSettings", ReplyAction="http://tempuri.org/ISecureServer/GetAddonGeneralSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetDiscoveryProbeStatusDetails", ReplyAction="http://tempuri.org/ISecureServer/SetDiscoveryProbeStatusDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetDiscoveryProbeStatus", ReplyAction="http://tempuri.org/ISecureServer/SetDiscoveryProbeStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails))]
        void SetDiscoveryProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetDiscoveryProbeSettings", ReplyAction="http://tempuri.org/ISecureServer/SetDiscoveryProbeSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetDiscoveryProbeSettings(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetSupportInfoAndLogoUpdates", ReplyAction="http://tempuri.org/ISecureServer/GetSupportInfoAndLogoUpdatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.SupportInfoDetailsAndLogoSettings GetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetRebrandingSettings", ReplyAction="http://tempuri.org/ISecureServer/GetRebrandingSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.RebrandingSettings GetRebrandingSettings(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetOrganizationalTree", ReplyAction="http://tempuri.org/ISecureServer/GetOrganizationalTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAutomationTaskData", ReplyAction="http://tempuri.org/ISecureServer/GetAutomationTaskDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AutomationTaskData GetAutomationTaskData(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAutomationTaskProgress", ReplyAction="http://tempuri.org/ISecureServer/SetAutomationTaskProgressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AutomationSetTaskProgressResponse SetAutomationTaskProgress(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAutomationRunningTasks", ReplyAction="http://tempuri.org/ISecureServer/SetAutomationRunningTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAutomationRunningTasks(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAutomationAdHocExecutions", ReplyAction="http://tempuri.org/ISecureServer/SetAutomationAdHocExecutionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAutomationAdHocExecutions(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAutomationAdHocScriptData", ReplyAction="http://tempuri.org/ISecureServer/GetAutomationAdHocScriptDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AutomationAdHocScriptData GetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAutomationAdHocExecutionResult", ReplyAction="http://tempuri.org/ISecureServer/SetAutomationAdHocExecutionResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAutomationWorkflowActionStatus", ReplyAction="http://tempuri.org/ISecureServer/SetAutomationWorkflowActionStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetManagedStorageFileDownloadInfo", ReplyAction="http://tempuri.org/ISecureServer/GetManagedStorageFileDownloadInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetManagedStorageFileDownloadInfoV2", ReplyAction="http://tempuri.org/ISecureServer/GetManagedStorageFileDownloadInfoV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/IsValidAccount", ReplyAction="http://tempuri.org/ISecureServer/IsValidAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool IsValidAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ValidateAccountWithErrorMessage", ReplyAction="http://tempuri.org/ISecureServer/ValidateAccountWithErrorMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string ValidateAccountWithErrorMessage(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAccountInfo", ReplyAction="http://tempuri.org/ISecureServer/GetAccountInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AccountInfo GetAccountInfo(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/UpdateAccountInfo", ReplyAction="http://tempuri.org/ISecureServer/UpdateAccountInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool UpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/RegisterNetworkInterfaces", ReplyAction="http://tempuri.org/ISecureServer/RegisterNetworkInterfacesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void RegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/RegisterNetworkInterfacesV2", ReplyAction="http://tempuri.org/ISecureServer/RegisterNetworkInterfacesV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void RegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetServices", ReplyAction="http://tempuri.org/ISecureServer/SetServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAllServices", ReplyAction="http://tempuri.org/ISecureServer/SetAllServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAllServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetProcesses", ReplyAction="http://tempuri.org/ISecureServer/SetProcessesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetProcesses(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetComputerDetails", ReplyAction="http://tempuri.org/ISecureServer/SetComputerDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetHardwareInfo", ReplyAction="http://tempuri.org/ISecureServer/SetHardwareInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetHardwareInfo(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetHardwareHistory", ReplyAction="http://tempuri.org/ISecureServer/SetHardwareHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetHardwareHistory(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetHardDrives", ReplyAction="http://tempuri.org/ISecureServer/SetHardDrivesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetHardDrives(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives);
        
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
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetRegisteredComputersAccountOnly", ReplyAction="http://tempuri.org/ISecureServer/GetRegisteredComputersAccountOnlyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputersAccountOnly(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetRegisteredComputers", ReplyAction="http://tempuri.org/ISecureServer/GetRegisteredComputersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/CompletelyRemoveRegisteredComputer", ReplyAction="http://tempuri.org/ISecureServer/CompletelyRemoveRegisteredComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool CompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/RemoveRegisteredComputer", ReplyAction="http://tempuri.org/ISecureServer/RemoveRegisteredComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool RemoveRegisteredComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ChangeEmailAddress", ReplyAction="http://tempuri.org/ISecureServer/ChangeEmailAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool ChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/UsernameIsAvailable", ReplyAction="http://tempuri.org/ISecureServer/UsernameIsAvailableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool UsernameIsAvailable(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/EmailAddressIsAvailable", ReplyAction="http://tempuri.org/ISecureServer/EmailAddressIsAvailableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool EmailAddressIsAvailable(string emailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GenerateEmailActivationCode", ReplyAction="http://tempuri.org/ISecureServer/GenerateEmailActivationCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string GenerateEmailActivationCode(string emailAddress, string fullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/CreateAccount", ReplyAction="http://tempuri.org/ISecureServer/CreateAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool CreateAccount(RalleZa.Types.AccountDetails accountDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendNotificationToDevice", ReplyAction="http://tempuri.org/ISecureServer/SendNotificationToDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendNotificationToAllDevices", ReplyAction="http://tempuri.org/ISecureServer/SendNotificationToAllDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SendNotificationToAllDevices(string username, string password, string message, int badgeCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendNotification", ReplyAction="http://tempuri.org/ISecureServer/SendNotificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PingNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PortNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.UserNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SystemNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.HighCPUNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ProcessNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.WebsiteNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LowMemoryNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.LowHDDSpaceNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ApplicationNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.ServiceStoppedNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.EventLogNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.PerformanceCounterNotification))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.SNMPAlertNotification))]
        bool SendNotification(string username, string password, RalleZa.Types.Notification notification);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/AddNotification", ReplyAction="http://tempuri.org/ISecureServer/AddNotificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool AddNotification(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/AddNotificationWithTitle", ReplyAction="http://tempuri.org/ISecureServer/AddNotificationWithTitleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool AddNotificationWithTitle(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetCurrentNotifications", ReplyAction="http://tempuri.org/ISecureServer/GetCurrentNotificationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Notification[] GetCurrentNotifications(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetCurrentNotificationsForComputer", ReplyAction="http://tempuri.org/ISecureServer/GetCurrentNotificationsForComputerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.Notification[] GetCurrentNotificationsForComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetTasks", ReplyAction="http://tempuri.org/ISecureServer/SetTasksResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetTasks(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetLoggedInUsers", ReplyAction="http://tempuri.org/ISecureServer/SetLoggedInUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetLoggedInUsers(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetNetworkStatuses", ReplyAction="http://tempuri.org/ISecureServer/SetNetworkStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetNetworkStatuses(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetTerminalState", ReplyAction="http://tempuri.org/ISecureServer/SetTerminalStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetTerminalState(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPowerShellState", ReplyAction="http://tempuri.org/ISecureServer/SetPowerShellStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPowerShellState(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetEventLogSources", ReplyAction="http://tempuri.org/ISecureServer/SetEventLogSourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAllEventLogSources", ReplyAction="http://tempuri.org/ISecureServer/SetAllEventLogSourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAllEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetEventLogItems", ReplyAction="http://tempuri.org/ISecureServer/SetEventLogItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetEventLogItemsByType", ReplyAction="http://tempuri.org/ISecureServer/SetEventLogItemsByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetEventLogItemDetails", ReplyAction="http://tempuri.org/ISecureServer/SetEventLogItemDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/CheckForUpdate2", ReplyAction="http://tempuri.org/ISecureServer/CheckForUpdate2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ServiceUpdateInfo CheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/CheckForUpdate", ReplyAction="http://tempuri.org/ISecureServer/CheckForUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ServiceUpdateInfo CheckForUpdate(int computerType, string currentVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetCPUHistory", ReplyAction="http://tempuri.org/ISecureServer/SetCPUHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetMemoryHistory", ReplyAction="http://tempuri.org/ISecureServer/SetMemoryHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetNetworkHistory", ReplyAction="http://tempuri.org/ISecureServer/SetNetworkHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPingHistory", ReplyAction="http://tempuri.org/ISecureServer/SetPingHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPingHistories", ReplyAction="http://tempuri.org/ISecureServer/SetPingHistoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAssociatedAccounts", ReplyAction="http://tempuri.org/ISecureServer/GetAssociatedAccountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAssociatedAccounts", ReplyAction="http://tempuri.org/ISecureServer/SetAssociatedAccountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SetAssociatedAccounts(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendPasswordResetCode", ReplyAction="http://tempuri.org/ISecureServer/SendPasswordResetCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ResetPassword", ReplyAction="http://tempuri.org/ISecureServer/ResetPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool ResetPassword(string username, string resetCode, string computerIdentifier, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/HasFeatures", ReplyAction="http://tempuri.org/ISecureServer/HasFeaturesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.FeatureType[] HasFeatures(RalleZa.Types.FeatureType[] features);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetAgentCommunicationData", ReplyAction="http://tempuri.org/ISecureServer/GetAgentCommunicationDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.AgentCommunicationData GetAgentCommunicationData(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetServerInfo", ReplyAction="http://tempuri.org/ISecureServer/GetServerInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ServerInfo GetServerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetServerModulesInfo", ReplyAction="http://tempuri.org/ISecureServer/GetServerModulesInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ServerModulesInfo GetServerModulesInfo(RalleZa.Types.AgentOSType osType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetServerModuleInfo", ReplyAction="http://tempuri.org/ISecureServer/GetServerModuleInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ServerModuleInfo GetServerModuleInfo(int serverModuleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetServerInfoForAccount", ReplyAction="http://tempuri.org/ISecureServer/GetServerInfoForAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.ServerInfo GetServerInfoForAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPortStatuses", ReplyAction="http://tempuri.org/ISecureServer/SetPortStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPortStatuses(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetIISDetails", ReplyAction="http://tempuri.org/ISecureServer/SetIISDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetIISDetails(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetIISWebSites", ReplyAction="http://tempuri.org/ISecureServer/SetIISWebSitesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetIISApplicationPools", ReplyAction="http://tempuri.org/ISecureServer/SetIISApplicationPoolsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportError", ReplyAction="http://tempuri.org/ISecureServer/ReportErrorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportError(RalleZa.Types.ErrorType error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReportErrors", ReplyAction="http://tempuri.org/ISecureServer/ReportErrorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReportErrors(string username, string password, RalleZa.Types.ErrorType error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetIPRestrictions", ReplyAction="http://tempuri.org/ISecureServer/GetIPRestrictionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetIPRestrictions", ReplyAction="http://tempuri.org/ISecureServer/SetIPRestrictionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        bool SetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADDetails", ReplyAction="http://tempuri.org/ISecureServer/SetADDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADUserSearchResult", ReplyAction="http://tempuri.org/ISecureServer/SetADUserSearchResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADLockedUsers", ReplyAction="http://tempuri.org/ISecureServer/SetADLockedUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADUser", ReplyAction="http://tempuri.org/ISecureServer/SetADUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADGroupSearchResult", ReplyAction="http://tempuri.org/ISecureServer/SetADGroupSearchResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADGroup", ReplyAction="http://tempuri.org/ISecureServer/SetADGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetADUserGroups", ReplyAction="http://tempuri.org/ISecureServer/SetADUserGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPCConfigurationXml", ReplyAction="http://tempuri.org/ISecureServer/SetPCConfigurationXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPCConfigurationXmlWithParameters", ReplyAction="http://tempuri.org/ISecureServer/SetPCConfigurationXmlWithParametersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetPCConfigurationXml", ReplyAction="http://tempuri.org/ISecureServer/GetPCConfigurationXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string GetPCConfigurationXml(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/ReloadPCConfigurationXml", ReplyAction="http://tempuri.org/ISecureServer/ReloadPCConfigurationXmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/GetPCConfigurationXmlToReload", ReplyAction="http://tempuri.org/ISecureServer/GetPCConfigurationXmlToReloadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        string GetPCConfigurationXmlToReload(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetFolderContent", ReplyAction="http://tempuri.org/ISecureServer/SetFolderContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetFolderContentV2", ReplyAction="http://tempuri.org/ISecureServer/SetFolderContentV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetFolderContentV2(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetFileContent", ReplyAction="http://tempuri.org/ISecureServer/SetFileContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetFileContent(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SendDiagnosticLogsPackage", ReplyAction="http://tempuri.org/ISecureServer/SendDiagnosticLogsPackageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SendDiagnosticLogsPackage(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetFileTail", ReplyAction="http://tempuri.org/ISecureServer/SetFileTailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetWUUpdatesStatus", ReplyAction="http://tempuri.org/ISecureServer/SetWUUpdatesStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeServers", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeServersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeMailboxes", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeMailboxesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeMailboxes(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeMailbox", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeMailboxResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeMailbox(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeMailboxStatistics", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeMailboxStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeMailboxStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeMailboxMAPIConnectivity", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeMailboxMAPIConnectivityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeActiveQueues", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeActiveQueuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeDatabases", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeDatabasesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeDatabase", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeDatabaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeQueue", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeQueueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeServerHealth", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeServerHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeMailboxProtocols", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeMailboxProtocolsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeReplicationHealthTestResults", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeReplicationHealthTestResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeServerTransportLimits", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeServerTransportLimitsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeReceiveConnectors", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeReceiveConnectorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeReceiveConnector", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeReceiveConnectorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeSendConnectors", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeSendConnectorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeSendConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetExchangeSendConnector", ReplyAction="http://tempuri.org/ISecureServer/SetExchangeSendConnectorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetExchangeSendConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnector connector);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetAllPerformanceCounterCategories", ReplyAction="http://tempuri.org/ISecureServer/SetAllPerformanceCounterCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.PerformanceCounters.PerformanceCounterCategories categories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPerformanceCounterInstances", ReplyAction="http://tempuri.org/ISecureServer/SetPerformanceCounterInstancesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPerformanceCounters", ReplyAction="http://tempuri.org/ISecureServer/SetPerformanceCountersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPerformanceCounterCategories", ReplyAction="http://tempuri.org/ISecureServer/SetPerformanceCounterCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPerformanceCounterCategory", ReplyAction="http://tempuri.org/ISecureServer/SetPerformanceCounterCategoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPerformanceCounterCategory(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetPerformanceCounterHistory", ReplyAction="http://tempuri.org/ISecureServer/SetPerformanceCounterHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetPerformanceCounterHistory(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetInstalledApplications", ReplyAction="http://tempuri.org/ISecureServer/SetInstalledApplicationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetInstalledApplications(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetInstalledApplicationDetails", ReplyAction="http://tempuri.org/ISecureServer/SetInstalledApplicationDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetInstalledApplicationDetails(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVirtualServer", ReplyAction="http://tempuri.org/ISecureServer/SetVirtualServerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVirtualServer(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVirtualMachineDetails", ReplyAction="http://tempuri.org/ISecureServer/SetVirtualMachineDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVirtualMachineReplicationStatuses", ReplyAction="http://tempuri.org/ISecureServer/SetVirtualMachineReplicationStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareTopology", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareTopologyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareDatacenterDetails", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareDatacenterDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareClusterDetails", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareClusterDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureServer/SetVMwareHostDetails", ReplyAction="http://tempuri.org/ISecureServer/SetVMwareHostDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ELLEDEX.Framework.Utils.Security.ResyncMessageSecurityFault))]
        void SetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails);
    }
}
