namespace RalleZa.Service.Manager.ServerService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServerService.IServer")]
    public interface IServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetNetworksByProbe", ReplyAction="http://tempuri.org/IServer/GetNetworksByProbeResponse")]
        GetNetworksByProbeVm GetNetworksByProbe(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkDeviceDetails", ReplyAction="http://tempuri.org/IServer/SetNetworkDeviceDetailsResponse")]
        void SetNetworkDeviceDetails(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterSystem", ReplyAction="http://tempuri.org/IServer/RegisterSystemResponse")]
        RalleZa.Types.Requests RegisterSystem(string username, string password, RalleZa.Types.SystemRegistration registration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatus", ReplyAction="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusResponse")]
        void SetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusDetails", ReplyAction="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetailsForAgent))]
        void SetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTerminalStatus", ReplyAction="http://tempuri.org/IServer/SetTerminalStatusResponse")]
        void SetTerminalStatus(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSystemFields", ReplyAction="http://tempuri.org/IServer/SetSystemFieldsResponse")]
        void SetSystemFields(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportUnexpectedEvent", ReplyAction="http://tempuri.org/IServer/ReportUnexpectedEventResponse")]
        bool ReportUnexpectedEvent(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/BitdefenderGetDownloadLink", ReplyAction="http://tempuri.org/IServer/BitdefenderGetDownloadLinkResponse")]
        string BitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportRemoteControlEvent", ReplyAction="http://tempuri.org/IServer/ReportRemoteControlEventResponse")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetDevicesByProbeVm))]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetNetworksByProbeVm))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ApiResponse))]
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
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CreateInternalRequest", ReplyAction="http://tempuri.org/IServer/CreateInternalRequestResponse")]
        RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult CreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAgentInternalRequestStatus", ReplyAction="http://tempuri.org/IServer/GetAgentInternalRequestStatusResponse")]
        RalleZa.Types.Authorization.AgentRegistrationModel GetAgentInternalRequestStatus(string uniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetSoftwareFeeds", ReplyAction="http://tempuri.org/IServer/GetSoftwareFeedsResponse")]
        RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] GetSoftwareFeeds(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPrinters", ReplyAction="http://tempuri.org/IServer/SetPrintersResponse")]
        void SetPrinters(string username, string password, string computerIdentifier, RalleZa.Types.Printers printers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPrinterDetails", ReplyAction="http://tempuri.org/IServer/SetPrinterDetailsResponse")]
        void SetPrinterDetails(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPluginPageDetails", ReplyAction="http://tempuri.org/IServer/SetPluginPageDetailsResponse")]
        void SetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ChangeAccountPassword", ReplyAction="http://tempuri.org/IServer/ChangeAccountPasswordResponse")]
        bool ChangeAccountPassword(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/AcknowledgeCommandRequest", ReplyAction="http://tempuri.org/IServer/AcknowledgeCommandRequestResponse")]
        bool AcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ResetAccountPassword", ReplyAction="http://tempuri.org/IServer/ResetAccountPasswordResponse")]
        bool ResetAccountPassword(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendUsernameReminder", ReplyAction="http://tempuri.org/IServer/SendUsernameReminderResponse")]
        bool SendUsernameReminder(string email, string validationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RequestTwoStepAuthentication", ReplyAction="http://tempuri.org/IServer/RequestTwoStepAuthenticationResponse")]
        string RequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ValidateTwoStepAuthentication", ReplyAction="http://tempuri.org/IServer/ValidateTwoStepAuthenticationResponse")]
        bool ValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RequestTwoStepAuthentication2", ReplyAction="http://tempuri.org/IServer/RequestTwoStepAuthentication2Response")]
        RalleZa.Types.MFA.MFARequest RequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ProcessTwoStepAuthorization", ReplyAction="http://tempuri.org/IServer/ProcessTwoStepAuthorizationResponse")]
        RalleZa.Types.MFA.MFAAuthorization ProcessTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CheckTwoStepAuthorization", ReplyAction="http://tempuri.org/IServer/CheckTwoStepAuthorizationResponse")]
        RalleZa.Types.MFA.MFAAuthorization CheckTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAAuthorizationCheckParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerInfoResponse")]
        void SetSqlServerInfo(string username, string password, string computerIdentifier, RalleZa.Types.DbServer serverInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerDatabases", ReplyAction="http://tempuri.org/IServer/SetSqlServerDatabasesResponse")]
        void SetSqlServerDatabases(string username, string password, string computerIdentifier, RalleZa.Types.DbDatabases databases);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerDatabaseTables", ReplyAction="http://tempuri.org/IServer/SetSqlServerDatabaseTablesResponse")]
        void SetSqlServerDatabaseTables(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerLog", ReplyAction="http://tempuri.org/IServer/SetSqlServerLogResponse")]
        void SetSqlServerLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerQueryResult", ReplyAction="http://tempuri.org/IServer/SetSqlServerQueryResultResponse")]
        void SetSqlServerQueryResult(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentInfoResponse")]
        void SetSqlServerAgentInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentJobInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentJobInfoResponse")]
        void SetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentLog", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentLogResponse")]
        void SetSqlServerAgentLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentJobHistoryInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentJobHistoryInfoResponse")]
        void SetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerQueryBookmarks", ReplyAction="http://tempuri.org/IServer/SetSqlServerQueryBookmarksResponse")]
        void SetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetComputerStatistics", ReplyAction="http://tempuri.org/IServer/SetComputerStatisticsResponse")]
        void SetComputerStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetComputerReportStatistics", ReplyAction="http://tempuri.org/IServer/SetComputerReportStatisticsResponse")]
        void SetComputerReportStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUserChats", ReplyAction="http://tempuri.org/IServer/SetUserChatsResponse")]
        void SetUserChats(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUserChatDetails", ReplyAction="http://tempuri.org/IServer/SetUserChatDetailsResponse")]
        void SetUserChatDetails(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetReportCollectionSettings", ReplyAction="http://tempuri.org/IServer/GetReportCollectionSettingsResponse")]
        RalleZa.Types.ReportCollectionSettings GetReportCollectionSettings(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetReportCollectionSettings", ReplyAction="http://tempuri.org/IServer/SetReportCollectionSettingsResponse")]
        bool SetReportCollectionSettings(string username, string password, RalleZa.Types.ReportCollectionSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicies", ReplyAction="http://tempuri.org/IServer/GetGroupPoliciesResponse")]
        RalleZa.Types.GroupPoliciesInfo GetGroupPolicies(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyXml", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyXmlResponse")]
        string GetGroupPolicyXml(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyBytes", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesResponse")]
        byte[] GetGroupPolicyBytes(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetGroupPolicyXml", ReplyAction="http://tempuri.org/IServer/SetGroupPolicyXmlResponse")]
        bool SetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetGroupPolicyBytes", ReplyAction="http://tempuri.org/IServer/SetGroupPolicyBytesResponse")]
        bool SetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/DeleteGroupPolicy", ReplyAction="http://tempuri.org/IServer/DeleteGroupPolicyResponse")]
        bool DeleteGroupPolicy(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyValue", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyValueResponse")]
        RalleZa.Types.GroupPolicyValue GetGroupPolicyValue(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyValueForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyValueForComputerResponse")]
        RalleZa.Types.GroupPolicyValue GetGroupPolicyValueForComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyBytesByIdentifier", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesByIdentifierResponse")]
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyBytesByGroupName", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesByGroupNameResponse")]
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingResponses", ReplyAction="http://tempuri.org/IServer/SetPingResponsesResponse")]
        void SetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingResponseHistory", ReplyAction="http://tempuri.org/IServer/SetPingResponseHistoryResponse")]
        void SetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSSLCertificates", ReplyAction="http://tempuri.org/IServer/SetSSLCertificatesResponse")]
        void SetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerHosts", ReplyAction="http://tempuri.org/IServer/SetXenServerHostsResponse")]
        void SetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerVMs", ReplyAction="http://tempuri.org/IServer/SetXenServerVMsResponse")]
        void SetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerHostDetails", ReplyAction="http://tempuri.org/IServer/SetXenServerHostDetailsResponse")]
        void SetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerVMDetails", ReplyAction="http://tempuri.org/IServer/SetXenServerVMDetailsResponse")]
        void SetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerVMSnapshots", ReplyAction="http://tempuri.org/IServer/SetXenServerVMSnapshotsResponse")]
        void SetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUrls", ReplyAction="http://tempuri.org/IServer/SetUrlsResponse")]
        void SetUrls(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUrlResponseHistory", ReplyAction="http://tempuri.org/IServer/SetUrlResponseHistoryResponse")]
        void SetUrlResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetRDAgents", ReplyAction="http://tempuri.org/IServer/SetRDAgentsResponse")]
        void SetRDAgents(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetRDScores", ReplyAction="http://tempuri.org/IServer/SetRDScoresResponse")]
        void SetRDScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonRegions", ReplyAction="http://tempuri.org/IServer/SetAmazonRegionsResponse")]
        void SetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonOverview", ReplyAction="http://tempuri.org/IServer/SetAmazonOverviewResponse")]
        void SetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonVirtualMachinesInstances", ReplyAction="http://tempuri.org/IServer/SetAmazonVirtualMachinesInstancesResponse")]
        void SetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/IServer/SetAmazonVirtualMachineInstanceDetailsResponse")]
        void SetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonAlarms", ReplyAction="http://tempuri.org/IServer/SetAmazonAlarmsResponse")]
        void SetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonAlarmDetails", ReplyAction="http://tempuri.org/IServer/SetAmazonAlarmDetailsResponse")]
        void SetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureSubscriptions", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionsResponse")]
        void SetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureSubscriptionOverview", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionOverviewResponse")]
        void SetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureSubscriptionDetails", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionDetailsResponse")]
        void SetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureVirtualMachinesInstances", ReplyAction="http://tempuri.org/IServer/SetAzureVirtualMachinesInstancesResponse")]
        void SetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/IServer/SetAzureVirtualMachineInstanceDetailsResponse")]
        void SetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSNMPAgents", ReplyAction="http://tempuri.org/IServer/SetSNMPAgentsResponse")]
        void SetSNMPAgents(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSNMPAgentVariables", ReplyAction="http://tempuri.org/IServer/SetSNMPAgentVariablesResponse")]
        void SetSNMPAgentVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSNMPNotificationVariables", ReplyAction="http://tempuri.org/IServer/SetSNMPNotificationVariablesResponse")]
        void SetSNMPNotificationVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSecurity", ReplyAction="http://tempuri.org/IServer/SetSecurityResponse")]
        void SetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWindowsBackupOverview", ReplyAction="http://tempuri.org/IServer/SetWindowsBackupOverviewResponse")]
        void SetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWindowsBackupJobs", ReplyAction="http://tempuri.org/IServer/SetWindowsBackupJobsResponse")]
        void SetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAssets", ReplyAction="http://tempuri.org/IServer/SetAssetsResponse")]
        void SetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMOverview", ReplyAction="http://tempuri.org/IServer/SetSCOMOverviewResponse")]
        void SetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMAlerts", ReplyAction="http://tempuri.org/IServer/SetSCOMAlertsResponse")]
        void SetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMSearchResults", ReplyAction="http://tempuri.org/IServer/SetSCOMSearchResultsResponse")]
        void SetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectDetailsResponse")]
        void SetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMFavorites", ReplyAction="http://tempuri.org/IServer/SetSCOMFavoritesResponse")]
        void SetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTasks", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTasksResponse")]
        void SetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskDetailsResponse")]
        void SetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResults", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultsResponse")]
        void SetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultDetailsResponse")]
        void SetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMLatestMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMLatestMonitoredObjectTaskResultDetailsResponse")]
        void SetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAOverview", ReplyAction="http://tempuri.org/IServer/SetERAOverviewResponse")]
        void SetERAOverview(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERALicenseInfo", ReplyAction="http://tempuri.org/IServer/SetERALicenseInfoResponse")]
        void SetERALicenseInfo(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClients", ReplyAction="http://tempuri.org/IServer/SetERAClientsResponse")]
        void SetERAClients(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClientDetails", ReplyAction="http://tempuri.org/IServer/SetERAClientDetailsResponse")]
        void SetERAClientDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClientScans", ReplyAction="http://tempuri.org/IServer/SetERAClientScansResponse")]
        void SetERAClientScans(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClientScanDetails", ReplyAction="http://tempuri.org/IServer/SetERAClientScanDetailsResponse")]
        void SetERAClientScanDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftOverview", ReplyAction="http://tempuri.org/IServer/SetStorageCraftOverviewResponse")]
        void SetStorageCraftOverview(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftBackupJobs", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupJobsResponse")]
        void SetStorageCraftBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftBackupJobDetails", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupJobDetailsResponse")]
        void SetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftBackupHistory", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupHistoryResponse")]
        void SetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftLicense", ReplyAction="http://tempuri.org/IServer/SetStorageCraftLicenseResponse")]
        void SetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/Sync", ReplyAction="http://tempuri.org/IServer/SyncResponse")]
        RalleZa.Types.SyncResponse Sync(RalleZa.Types.SyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSOverview", ReplyAction="http://tempuri.org/IServer/SetWSUSOverviewResponse")]
        void SetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationInfo", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationInfoResponse")]
        void SetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItems", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemsResponse")]
        void SetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemDetailsResponse")]
        void SetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSComputers", ReplyAction="http://tempuri.org/IServer/SetWSUSComputersResponse")]
        void SetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSearchComputersResult", ReplyAction="http://tempuri.org/IServer/SetWSUSSearchComputersResultResponse")]
        void SetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSComputerDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSComputerDetailsResponse")]
        void SetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSUpdates", ReplyAction="http://tempuri.org/IServer/SetWSUSUpdatesResponse")]
        void SetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSearchUpdatesResult", ReplyAction="http://tempuri.org/IServer/SetWSUSSearchUpdatesResultResponse")]
        void SetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSUpdateDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSUpdateDetailsResponse")]
        void SetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSComputerGroups", ReplyAction="http://tempuri.org/IServer/SetWSUSComputerGroupsResponse")]
        void SetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAutomationTaskData", ReplyAction="http://tempuri.org/IServer/GetAutomationTaskDataResponse")]
        RalleZa.Types.AutomationTaskData GetAutomationTaskData(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationTaskProgress", ReplyAction="http://tempuri.org/IServer/SetAutomationTaskProgressResponse")]
        RalleZa.Types.AutomationSetTaskProgressResponse SetAutomationTaskProgress(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationRunningTasks", ReplyAction="http://tempuri.org/IServer/SetAutomationRunningTasksResponse")]
        void SetAutomationRunningTasks(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationAdHocExecutions", ReplyAction="http://tempuri.org/IServer/SetAutomationAdHocExecutionsResponse")]
        void SetAutomationAdHocExecutions(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAutomationAdHocScriptData", ReplyAction="http://tempuri.org/IServer/GetAutomationAdHocScriptDataResponse")]
        RalleZa.Types.AutomationAdHocScriptData GetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationAdHocExecutionResult", ReplyAction="http://tempuri.org/IServer/SetAutomationAdHocExecutionResultResponse")]
        void SetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddons", ReplyAction="http://tempuri.org/IServer/GetAddonsResponse")]
        RalleZa.Types.Addons.AgentAddons GetAddons(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddon", ReplyAction="http://tempuri.org/IServer/GetAddonResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus GetAddon(string username, string password, string systemIdentifier, int addonId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddonSettings", ReplyAction="http://tempuri.org/IServer/GetAddonSettingsResponse")]
        RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAddonStatus", ReplyAction="http://tempuri.org/IServer/SetAddonStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus SetAddonStatus(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAddonStatuses", ReplyAction="http://tempuri.org/IServer/SetAddonStatusesResponse")]
        RalleZa.Types.Addons.AddonAgentStatuses SetAddonStatuses(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAddonStatusDetails", ReplyAction="http://tempuri.org/IServer/SetAddonStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus SetAddonStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddonLicense", ReplyAction="http://tempuri.org/IServer/GetAddonLicenseResponse")]
        RalleZa.Types.Addons.AddonAgentLicense GetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddonGeneralSettings", ReplyAction="http://tempuri.org/IServer/GetAddonGeneralSettingsResponse")]
        RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetDiscoveryProbeStatusDetails", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeStatusDetailsResponse")]
        void SetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetDiscoveryProbeStatus", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails))]
        void SetDiscoveryProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetDiscoveryProbeSettings", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeSettingsResponse")]
        void SetDiscoveryProbeSettings(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetSupportInfoAndLogoUpdates", ReplyAction="http://tempuri.org/IServer/GetSupportInfoAndLogoUpdatesResponse")]
        RalleZa.Types.SupportInfoDetailsAndLogoSettings GetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRebrandingSettings", ReplyAction="http://tempuri.org/IServer/GetRebrandingSettingsResponse")]
        RalleZa.Types.RebrandingSettings GetRebrandingSettings(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetOrganizationalTree", ReplyAction="http://tempuri.org/IServer/GetOrganizationalTreeResponse")]
        RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAgentGroup", ReplyAction="http://tempuri.org/IServer/GetAgentGroupResponse")]
        RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCentralManagementVersion", ReplyAction="http://tempuri.org/IServer/GetCentralManagementVersionResponse")]
        int GetCentralManagementVersion(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/UnregisterSystem", ReplyAction="http://tempuri.org/IServer/UnregisterSystemResponse")]
        bool UnregisterSystem(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerSupportedFeatures", ReplyAction="http://tempuri.org/IServer/GetServerSupportedFeaturesResponse")]
        string GetServerSupportedFeatures(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ChangeAgentGroupId", ReplyAction="http://tempuri.org/IServer/ChangeAgentGroupIdResponse")]
        void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTrackableCommandOutcome", ReplyAction="http://tempuri.org/IServer/SetTrackableCommandOutcomeResponse")]
        void SetTrackableCommandOutcome(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetEnrolledNetworkDevices", ReplyAction="http://tempuri.org/IServer/GetEnrolledNetworkDevicesResponse")]
        GetDevicesByProbeVm GetEnrolledNetworkDevices(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/IsValidAccount", ReplyAction="http://tempuri.org/IServer/IsValidAccountResponse")]
        bool IsValidAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ValidateAccountWithErrorMessage", ReplyAction="http://tempuri.org/IServer/ValidateAccountWithErrorMessageResponse")]
        string ValidateAccountWithErrorMessage(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAccountInfo", ReplyAction="http://tempuri.org/IServer/GetAccountInfoResponse")]
        RalleZa.Types.AccountInfo GetAccountInfo(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/UpdateAccountInfo", ReplyAction="http://tempuri.org/IServer/UpdateAccountInfoResponse")]
        bool UpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterOnline", ReplyAction="http://tempuri.org/IServer/RegisterOnlineResponse")]
        RalleZa.Types.Request[] RegisterOnline(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterComputer", ReplyAction="http://tempuri.org/IServer/RegisterComputerResponse")]
        RalleZa.Types.Request[] RegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterWindowsComputer", ReplyAction="http://tempuri.org/IServer/RegisterWindowsComputerResponse")]
        RalleZa.Types.Request[] RegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterLinuxComputer", ReplyAction="http://tempuri.org/IServer/RegisterLinuxComputerResponse")]
        RalleZa.Types.Request[] RegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterMacComputer", ReplyAction="http://tempuri.org/IServer/RegisterMacComputerResponse")]
        RalleZa.Types.Request[] RegisterMacComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterNetworkInterfaces", ReplyAction="http://tempuri.org/IServer/RegisterNetworkInterfacesResponse")]
        void RegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAllServices", ReplyAction="http://tempuri.org/IServer/SetAllServicesResponse")]
        void SetAllServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetServices", ReplyAction="http://tempuri.org/IServer/SetServicesResponse")]
        void SetServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetProcesses", ReplyAction="http://tempuri.org/IServer/SetProcessesResponse")]
        void SetProcesses(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetComputerDetails", ReplyAction="http://tempuri.org/IServer/SetComputerDetailsResponse")]
        void SetComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetHardwareInfo", ReplyAction="http://tempuri.org/IServer/SetHardwareInfoResponse")]
        void SetHardwareInfo(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetHardwareHistory", ReplyAction="http://tempuri.org/IServer/SetHardwareHistoryResponse")]
        void SetHardwareHistory(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetHardDrives", ReplyAction="http://tempuri.org/IServer/SetHardDrivesResponse")]
        void SetHardDrives(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRegisteredMobileDevices", ReplyAction="http://tempuri.org/IServer/GetRegisteredMobileDevicesResponse")]
        RalleZa.Types.MobileDevice[] GetRegisteredMobileDevices(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/BlockUnblockMobileDevice", ReplyAction="http://tempuri.org/IServer/BlockUnblockMobileDeviceResponse")]
        bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/DeleteMobileDevice", ReplyAction="http://tempuri.org/IServer/DeleteMobileDeviceResponse")]
        bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/IServer/GetMobileDeviceAccessPolicyResponse")]
        RalleZa.Types.MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/IServer/SetMobileDeviceAccessPolicyResponse")]
        bool SetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRegisteredComputersAccountOnly", ReplyAction="http://tempuri.org/IServer/GetRegisteredComputersAccountOnlyResponse")]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputersAccountOnly(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRegisteredComputers", ReplyAction="http://tempuri.org/IServer/GetRegisteredComputersResponse")]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CompletelyRemoveRegisteredComputer", ReplyAction="http://tempuri.org/IServer/CompletelyRemoveRegisteredComputerResponse")]
        bool CompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RemoveRegisteredComputer", ReplyAction="http://tempuri.org/IServer/RemoveRegisteredComputerResponse")]
        bool RemoveRegisteredComputer(string username, string password, string computerIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ChangeEmailAddress", ReplyAction="http://tempuri.org/IServer/ChangeEmailAddressResponse")]
        bool ChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/UsernameIsAvailable", ReplyAction="http://tempuri.org/IServer/UsernameIsAvailableResponse")]
        bool UsernameIsAvailable(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/EmailAddressIsAvailable", ReplyAction="http://tempuri.org/IServer/EmailAddressIsAvailableResponse")]
        bool EmailAddressIsAvailable(string emailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GenerateEmailActivationCode", ReplyAction="http://tempuri.org/IServer/GenerateEmailActivationCodeResponse")]
        string GenerateEmailActivationCode(string emailAddress, string fullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CreateAccount", ReplyAction="http://tempuri.org/IServer/CreateAccountResponse")]
        bool CreateAccount(RalleZa.Types.AccountDetails accountDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendNotificationToDevice", ReplyAction="http://tempuri.org/IServer/SendNotificationToDeviceResponse")]
        void SendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendNotificationToAllDevices", ReplyAction="http://tempuri.org/IServer/SendNotificationToAllDevicesResponse")]
        void SendNotificationToAllDevices(string username, string password, string message, int badgeCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendNotification", ReplyAction="http://tempuri.org/IServer/SendNotificationResponse")]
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
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/AddNotification", ReplyAction="http://tempuri.org/IServer/AddNotificationResponse")]
        bool AddNotification(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/AddNotificationWithTitle", ReplyAction="http://tempuri.org/IServer/AddNotificationWithTitleResponse")]
        bool AddNotificationWithTitle(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCurrentNotifications", ReplyAction="http://tempuri.org/IServer/GetCurrentNotificationsResponse")]
        RalleZa.Types.Notification[] GetCurrentNotifications(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCurrentNotificationsForComputer", ReplyAction="http://tempuri.org/IServer/GetCurrentNotificationsForComputerResponse")]
        RalleZa.Types.Notification[] GetCurrentNotificationsForComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTasks", ReplyAction="http://tempuri.org/IServer/SetTasksResponse")]
        void SetTasks(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetLoggedInUsers", ReplyAction="http://tempuri.org/IServer/SetLoggedInUsersResponse")]
        void SetLoggedInUsers(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkStatuses", ReplyAction="http://tempuri.org/IServer/SetNetworkStatusesResponse")]
        void SetNetworkStatuses(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTerminalState", ReplyAction="http://tempuri.org/IServer/SetTerminalStateResponse")]
        void SetTerminalState(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPowerShellState", ReplyAction="http://tempuri.org/IServer/SetPowerShellStateResponse")]
        void SetPowerShellState(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogSources", ReplyAction="http://tempuri.org/IServer/SetEventLogSourcesResponse")]
        void SetEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogItems", ReplyAction="http://tempuri.org/IServer/SetEventLogItemsResponse")]
        void SetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogItemsByType", ReplyAction="http://tempuri.org/IServer/SetEventLogItemsByTypeResponse")]
        void SetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogItemDetails", ReplyAction="http://tempuri.org/IServer/SetEventLogItemDetailsResponse")]
        void SetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CheckForUpdate2", ReplyAction="http://tempuri.org/IServer/CheckForUpdate2Response")]
        RalleZa.Types.ServiceUpdateInfo CheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CheckForUpdate", ReplyAction="http://tempuri.org/IServer/CheckForUpdateResponse")]
        RalleZa.Types.ServiceUpdateInfo CheckForUpdate(int computerType, string currentVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetCPUHistory", ReplyAction="http://tempuri.org/IServer/SetCPUHistoryResponse")]
        void SetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetMemoryHistory", ReplyAction="http://tempuri.org/IServer/SetMemoryHistoryResponse")]
        void SetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkHistory", ReplyAction="http://tempuri.org/IServer/SetNetworkHistoryResponse")]
        void SetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingHistory", ReplyAction="http://tempuri.org/IServer/SetPingHistoryResponse")]
        void SetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAssociatedAccounts", ReplyAction="http://tempuri.org/IServer/GetAssociatedAccountsResponse")]
        RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAssociatedAccounts", ReplyAction="http://tempuri.org/IServer/SetAssociatedAccountsResponse")]
        bool SetAssociatedAccounts(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendPasswordResetCode", ReplyAction="http://tempuri.org/IServer/SendPasswordResetCodeResponse")]
        bool SendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ResetPassword", ReplyAction="http://tempuri.org/IServer/ResetPasswordResponse")]
        bool ResetPassword(string username, string resetCode, string computerIdentifier, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/HasFeatures", ReplyAction="http://tempuri.org/IServer/HasFeaturesResponse")]
        RalleZa.Types.FeatureType[] HasFeatures(RalleZa.Types.FeatureType[] features);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAgentCommunicationData", ReplyAction="http://tempuri.org/IServer/GetAgentCommunicationDataResponse")]
        RalleZa.Types.AgentCommunicationData GetAgentCommunicationData(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerInfo", ReplyAction="http://tempuri.org/IServer/GetServerInfoResponse")]
        RalleZa.Types.ServerInfo GetServerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerModulesInfo", ReplyAction="http://tempuri.org/IServer/GetServerModulesInfoResponse")]
        RalleZa.Types.ServerModulesInfo GetServerModulesInfo(RalleZa.Types.AgentOSType osType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerModuleInfo", ReplyAction="http://tempuri.org/IServer/GetServerModuleInfoResponse")]
        RalleZa.Types.ServerModuleInfo GetServerModuleInfo(int serverModuleType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerInfoForAccount", ReplyAction="http://tempuri.org/IServer/GetServerInfoForAccountResponse")]
        RalleZa.Types.ServerInfo GetServerInfoForAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPortStatuses", ReplyAction="http://tempuri.org/IServer/SetPortStatusesResponse")]
        void SetPortStatuses(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIISDetails", ReplyAction="http://tempuri.org/IServer/SetIISDetailsResponse")]
        void SetIISDetails(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIISWebSites", ReplyAction="http://tempuri.org/IServer/SetIISWebSitesResponse")]
        void SetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIISApplicationPools", ReplyAction="http://tempuri.org/IServer/SetIISApplicationPoolsResponse")]
        void SetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportError", ReplyAction="http://tempuri.org/IServer/ReportErrorResponse")]
        void ReportError(RalleZa.Types.ErrorType error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportErrors", ReplyAction="http://tempuri.org/IServer/ReportErrorsResponse")]
        void ReportErrors(string username, string password, RalleZa.Types.ErrorType error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetIPRestrictions", ReplyAction="http://tempuri.org/IServer/GetIPRestrictionsResponse")]
        RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIPRestrictions", ReplyAction="http://tempuri.org/IServer/SetIPRestrictionsResponse")]
        bool SetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADDetails", ReplyAction="http://tempuri.org/IServer/SetADDetailsResponse")]
        void SetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADUserSearchResult", ReplyAction="http://tempuri.org/IServer/SetADUserSearchResultResponse")]
        void SetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADLockedUsers", ReplyAction="http://tempuri.org/IServer/SetADLockedUsersResponse")]
        void SetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADUser", ReplyAction="http://tempuri.org/IServer/SetADUserResponse")]
        void SetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADGroupSearchResult", ReplyAction="http://tempuri.org/IServer/SetADGroupSearchResultResponse")]
        void SetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADGroup", ReplyAction="http://tempuri.org/IServer/SetADGroupResponse")]
        void SetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADUserGroups", ReplyAction="http://tempuri.org/IServer/SetADUserGroupsResponse")]
        void SetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/SetPCConfigurationXmlResponse")]
        void SetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPCConfigurationXmlWithParameters", ReplyAction="http://tempuri.org/IServer/SetPCConfigurationXmlWithParametersResponse")]
        void SetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/GetPCConfigurationXmlResponse")]
        string GetPCConfigurationXml(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReloadPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/ReloadPCConfigurationXmlResponse")]
        void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetPCConfigurationXmlToReload", ReplyAction="http://tempuri.org/IServer/GetPCConfigurationXmlToReloadResponse")]
        string GetPCConfigurationXmlToReload(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFolderContent", ReplyAction="http://tempuri.org/IServer/SetFolderContentResponse")]
        void SetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFileContent", ReplyAction="http://tempuri.org/IServer/SetFileContentResponse")]
        void SetFileContent(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFileTail", ReplyAction="http://tempuri.org/IServer/SetFileTailResponse")]
        void SetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWUUpdatesStatus", ReplyAction="http://tempuri.org/IServer/SetWUUpdatesStatusResponse")]
        void SetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeServers", ReplyAction="http://tempuri.org/IServer/SetExchangeServersResponse")]
        void SetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxes", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxesResponse")]
        void SetExchangeMailboxes(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailbox", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxResponse")]
        void SetExchangeMailbox(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxStatistics", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxStatisticsResponse")]
        void SetExchangeMailboxStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxMAPIConnectivity", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxMAPIConnectivityResponse")]
        void SetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeActiveQueues", ReplyAction="http://tempuri.org/IServer/SetExchangeActiveQueuesResponse")]
        void SetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeDatabases", ReplyAction="http://tempuri.org/IServer/SetExchangeDatabasesResponse")]
        void SetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeDatabase", ReplyAction="http://tempuri.org/IServer/SetExchangeDatabaseResponse")]
        void SetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeQueue", ReplyAction="http://tempuri.org/IServer/SetExchangeQueueResponse")]
        void SetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeServerHealth", ReplyAction="http://tempuri.org/IServer/SetExchangeServerHealthResponse")]
        void SetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxProtocols", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxProtocolsResponse")]
        void SetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeReplicationHealthTestResults", ReplyAction="http://tempuri.org/IServer/SetExchangeReplicationHealthTestResultsResponse")]
        void SetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeServerTransportLimits", ReplyAction="http://tempuri.org/IServer/SetExchangeServerTransportLimitsResponse")]
        void SetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeReceiveConnectors", ReplyAction="http://tempuri.org/IServer/SetExchangeReceiveConnectorsResponse")]
        void SetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeReceiveConnector", ReplyAction="http://tempuri.org/IServer/SetExchangeReceiveConnectorResponse")]
        void SetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeSendConnectors", ReplyAction="http://tempuri.org/IServer/SetExchangeSendConnectorsResponse")]
        void SetExchangeSendConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeSendConnector", ReplyAction="http://tempuri.org/IServer/SetExchangeSendConnectorResponse")]
        void SetExchangeSendConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnector connector);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAllPerformanceCounterCategories", ReplyAction="http://tempuri.org/IServer/SetAllPerformanceCounterCategoriesResponse")]
        void SetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.PerformanceCounters.PerformanceCounterCategories categories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterInstances", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterInstancesResponse")]
        void SetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounters", ReplyAction="http://tempuri.org/IServer/SetPerformanceCountersResponse")]
        void SetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterCategories", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterCategoriesResponse")]
        void SetPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterCategory", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterCategoryResponse")]
        void SetPerformanceCounterCategory(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterHistory", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterHistoryResponse")]
        void SetPerformanceCounterHistory(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetInstalledApplications", ReplyAction="http://tempuri.org/IServer/SetInstalledApplicationsResponse")]
        void SetInstalledApplications(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetInstalledApplicationDetails", ReplyAction="http://tempuri.org/IServer/SetInstalledApplicationDetailsResponse")]
        void SetInstalledApplicationDetails(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVirtualServer", ReplyAction="http://tempuri.org/IServer/SetVirtualServerResponse")]
        void SetVirtualServer(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVirtualMachineDetails", ReplyAction="http://tempuri.org/IServer/SetVirtualMachineDetailsResponse")]
        void SetVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVirtualMachineReplicationStatuses", ReplyAction="http://tempuri.org/IServer/SetVirtualMachineReplicationStatusesResponse")]
        void SetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareTopology", ReplyAction="http://tempuri.org/IServer/SetVMwareTopologyResponse")]
        void SetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareDatacenterDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareDatacenterDetailsResponse")]
        void SetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareClusterDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareClusterDetailsResponse")]
        void SetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareHostDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareHostDetailsResponse")]
        void SetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareVirtualMachineDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineDetailsResponse")]
        void SetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareSearchResult", ReplyAction="http://tempuri.org/IServer/SetVMwareSearchResultResponse")]
        void SetVMwareSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.VMwareSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshots", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotsResponse")]
        void SetVMwareVirtualMachineSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshots snapshots);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotDetailsResponse")]
        void SetVMwareVirtualMachineSnapshotDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshot snapshot);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareEvents", ReplyAction="http://tempuri.org/IServer/SetVMwareEventsResponse")]
        void SetVMwareEvents(string username, string password, string computerIdentifier, RalleZa.Types.VMwareEvents events);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareAlarms", ReplyAction="http://tempuri.org/IServer/SetVMwareAlarmsResponse")]
        void SetVMwareAlarms(string username, string password, string computerIdentifier, RalleZa.Types.VMwareAlarms alarms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetScreens", ReplyAction="http://tempuri.org/IServer/SetScreensResponse")]
        void SetScreens(string username, string password, string computerIdentifier, RalleZa.Types.Screens screens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetScreenDetails", ReplyAction="http://tempuri.org/IServer/SetScreenDetailsResponse")]
        void SetScreenDetails(string username, string password, string computerIdentifier, RalleZa.Types.ScreenDetails screenDetails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWebcamDetails", ReplyAction="http://tempuri.org/IServer/SetWebcamDetailsResponse")]
        void SetWebcamDetails(string username, string password, string computerIdentifier, RalleZa.Types.WebcamDetails webcamDetails);
    }
}
