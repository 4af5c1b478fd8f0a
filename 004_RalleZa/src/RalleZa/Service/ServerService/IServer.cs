namespace RalleZa.Service.ServerService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServerService.IServer")]
    public interface IServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetDiscoveryProbeSettings", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeSettingsResponse")]
        void SetDiscoveryProbeSettings(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetDiscoveryProbeSettings", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeSettingsResponse")]
        System.IAsyncResult BeginSetDiscoveryProbeSettings(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeSettings settings, System.AsyncCallback callback, object asyncState);
        
        void EndSetDiscoveryProbeSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetSupportInfoAndLogoUpdates", ReplyAction="http://tempuri.org/IServer/GetSupportInfoAndLogoUpdatesResponse")]
        RalleZa.Types.SupportInfoDetailsAndLogoSettings GetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetSupportInfoAndLogoUpdates", ReplyAction="http://tempuri.org/IServer/GetSupportInfoAndLogoUpdatesResponse")]
        System.IAsyncResult BeginGetSupportInfoAndLogoUpdates(string username, string password, string systemIdentifier, bool supportInfo, bool logoSettings, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.SupportInfoDetailsAndLogoSettings EndGetSupportInfoAndLogoUpdates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRebrandingSettings", ReplyAction="http://tempuri.org/IServer/GetRebrandingSettingsResponse")]
        RalleZa.Types.RebrandingSettings GetRebrandingSettings(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetRebrandingSettings", ReplyAction="http://tempuri.org/IServer/GetRebrandingSettingsResponse")]
        System.IAsyncResult BeginGetRebrandingSettings(string username, string password, string systemIdentifier, RalleZa.Types.RebrandingSettingsParameters parameters, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.RebrandingSettings EndGetRebrandingSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetOrganizationalTree", ReplyAction="http://tempuri.org/IServer/GetOrganizationalTreeResponse")]
        RalleZa.Types.OrganizationTree[] GetOrganizationalTree(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetOrganizationalTree", ReplyAction="http://tempuri.org/IServer/GetOrganizationalTreeResponse")]
        System.IAsyncResult BeginGetOrganizationalTree(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.OrganizationTree[] EndGetOrganizationalTree(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAgentGroup", ReplyAction="http://tempuri.org/IServer/GetAgentGroupResponse")]
        RalleZa.Types.AgentGroupRegistrationInfo GetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAgentGroup", ReplyAction="http://tempuri.org/IServer/GetAgentGroupResponse")]
        System.IAsyncResult BeginGetAgentGroup(string username, string password, string systemIdentifier, long agetGroupId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AgentGroupRegistrationInfo EndGetAgentGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCentralManagementVersion", ReplyAction="http://tempuri.org/IServer/GetCentralManagementVersionResponse")]
        int GetCentralManagementVersion(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetCentralManagementVersion", ReplyAction="http://tempuri.org/IServer/GetCentralManagementVersionResponse")]
        System.IAsyncResult BeginGetCentralManagementVersion(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        int EndGetCentralManagementVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/UnregisterSystem", ReplyAction="http://tempuri.org/IServer/UnregisterSystemResponse")]
        bool UnregisterSystem(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/UnregisterSystem", ReplyAction="http://tempuri.org/IServer/UnregisterSystemResponse")]
        System.IAsyncResult BeginUnregisterSystem(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndUnregisterSystem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerSupportedFeatures", ReplyAction="http://tempuri.org/IServer/GetServerSupportedFeaturesResponse")]
        string GetServerSupportedFeatures(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetServerSupportedFeatures", ReplyAction="http://tempuri.org/IServer/GetServerSupportedFeaturesResponse")]
        System.IAsyncResult BeginGetServerSupportedFeatures(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        string EndGetServerSupportedFeatures(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ChangeAgentGroupId", ReplyAction="http://tempuri.org/IServer/ChangeAgentGroupIdResponse")]
        void ChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ChangeAgentGroupId", ReplyAction="http://tempuri.org/IServer/ChangeAgentGroupIdResponse")]
        System.IAsyncResult BeginChangeAgentGroupId(string username, string password, string systemIdentifier, long newAgentGroupId, System.AsyncCallback callback, object asyncState);
        
        void EndChangeAgentGroupId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTrackableCommandOutcome", ReplyAction="http://tempuri.org/IServer/SetTrackableCommandOutcomeResponse")]
        void SetTrackableCommandOutcome(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetTrackableCommandOutcome", ReplyAction="http://tempuri.org/IServer/SetTrackableCommandOutcomeResponse")]
        System.IAsyncResult BeginSetTrackableCommandOutcome(string username, string password, string systemIdentifier, RalleZa.Types.TrackableCommandOutcome outcome, System.AsyncCallback callback, object asyncState);
        
        void EndSetTrackableCommandOutcome(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetEnrolledNetworkDevices", ReplyAction="http://tempuri.org/IServer/GetEnrolledNetworkDevicesResponse")]
        RalleZa.Service.ServerService.GetDevicesByProbeVm GetEnrolledNetworkDevices(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetEnrolledNetworkDevices", ReplyAction="http://tempuri.org/IServer/GetEnrolledNetworkDevicesResponse")]
        System.IAsyncResult BeginGetEnrolledNetworkDevices(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Service.ServerService.GetDevicesByProbeVm EndGetEnrolledNetworkDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetNetworksByProbe", ReplyAction="http://tempuri.org/IServer/GetNetworksByProbeResponse")]
        RalleZa.Service.ServerService.GetNetworksByProbeVm GetNetworksByProbe(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetNetworksByProbe", ReplyAction="http://tempuri.org/IServer/GetNetworksByProbeResponse")]
        System.IAsyncResult BeginGetNetworksByProbe(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Service.ServerService.GetNetworksByProbeVm EndGetNetworksByProbe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkDeviceDetails", ReplyAction="http://tempuri.org/IServer/SetNetworkDeviceDetailsResponse")]
        void SetNetworkDeviceDetails(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetNetworkDeviceDetails", ReplyAction="http://tempuri.org/IServer/SetNetworkDeviceDetailsResponse")]
        System.IAsyncResult BeginSetNetworkDeviceDetails(string username, string password, string deviceIdentifier, RalleZa.Types.NetworkMonitoring.NetworkDeviceDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetNetworkDeviceDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterSystem", ReplyAction="http://tempuri.org/IServer/RegisterSystemResponse")]
        RalleZa.Types.Requests RegisterSystem(string username, string password, RalleZa.Types.SystemRegistration registration);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterSystem", ReplyAction="http://tempuri.org/IServer/RegisterSystemResponse")]
        System.IAsyncResult BeginRegisterSystem(string username, string password, RalleZa.Types.SystemRegistration registration, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Requests EndRegisterSystem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatus", ReplyAction="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusResponse")]
        void SetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatus", ReplyAction="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusResponse")]
        System.IAsyncResult BeginSetNetworkMonitoringProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatus status, System.AsyncCallback callback, object asyncState);
        
        void EndSetNetworkMonitoringProbeStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusDetails", ReplyAction="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetailsForAgent))]
        void SetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusDetails", ReplyAction="http://tempuri.org/IServer/SetNetworkMonitoringProbeStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkDetailsForAgent))]
        System.IAsyncResult BeginSetNetworkMonitoringProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetNetworkMonitoringProbeStatusDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTerminalStatus", ReplyAction="http://tempuri.org/IServer/SetTerminalStatusResponse")]
        void SetTerminalStatus(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetTerminalStatus", ReplyAction="http://tempuri.org/IServer/SetTerminalStatusResponse")]
        System.IAsyncResult BeginSetTerminalStatus(string username, string password, string systemIdentifier, RalleZa.Types.Terminal.TerminalStatus status, System.AsyncCallback callback, object asyncState);
        
        void EndSetTerminalStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSystemFields", ReplyAction="http://tempuri.org/IServer/SetSystemFieldsResponse")]
        void SetSystemFields(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSystemFields", ReplyAction="http://tempuri.org/IServer/SetSystemFieldsResponse")]
        System.IAsyncResult BeginSetSystemFields(string username, string password, string systemIdentifier, RalleZa.Types.SystemFields.SystemFieldsResponse fields, System.AsyncCallback callback, object asyncState);
        
        void EndSetSystemFields(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportUnexpectedEvent", ReplyAction="http://tempuri.org/IServer/ReportUnexpectedEventResponse")]
        bool ReportUnexpectedEvent(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportUnexpectedEvent", ReplyAction="http://tempuri.org/IServer/ReportUnexpectedEventResponse")]
        System.IAsyncResult BeginReportUnexpectedEvent(string username, string password, string systemIdentifier, RalleZa.Types.Unexpected.Event unexpectedEvent, System.AsyncCallback callback, object asyncState);
        
        bool EndReportUnexpectedEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/BitdefenderGetDownloadLink", ReplyAction="http://tempuri.org/IServer/BitdefenderGetDownloadLinkResponse")]
        string BitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/BitdefenderGetDownloadLink", ReplyAction="http://tempuri.org/IServer/BitdefenderGetDownloadLinkResponse")]
        System.IAsyncResult BeginBitdefenderGetDownloadLink(string username, string password, string systemIdentifier, RalleZa.Types.Addons.Bitdefender.BitdefenderPackageRequest packageRequest, System.AsyncCallback callback, object asyncState);
        
        string EndBitdefenderGetDownloadLink(System.IAsyncResult result);
        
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
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportRemoteControlEvent", ReplyAction="http://tempuri.org/IServer/ReportRemoteControlEventResponse")]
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
        System.IAsyncResult BeginReportRemoteControlEvent(string username, string password, string systemIdentifier, RalleZa.Types.RD.Event.ReportEventRequest request, System.AsyncCallback callback, object asyncState);
        
        void EndReportRemoteControlEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CreateInternalRequest", ReplyAction="http://tempuri.org/IServer/CreateInternalRequestResponse")]
        RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult CreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/CreateInternalRequest", ReplyAction="http://tempuri.org/IServer/CreateInternalRequestResponse")]
        System.IAsyncResult BeginCreateInternalRequest(RalleZa.Types.InternalRequests.InternalRequestOperationType operationType, string userName, string payload, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.InternalRequests.CreateInternalRequestResponseResult EndCreateInternalRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAgentInternalRequestStatus", ReplyAction="http://tempuri.org/IServer/GetAgentInternalRequestStatusResponse")]
        RalleZa.Types.Authorization.AgentRegistrationModel GetAgentInternalRequestStatus(string uniqueId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAgentInternalRequestStatus", ReplyAction="http://tempuri.org/IServer/GetAgentInternalRequestStatusResponse")]
        System.IAsyncResult BeginGetAgentInternalRequestStatus(string uniqueId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Authorization.AgentRegistrationModel EndGetAgentInternalRequestStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetSoftwareFeeds", ReplyAction="http://tempuri.org/IServer/GetSoftwareFeedsResponse")]
        RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] GetSoftwareFeeds(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetSoftwareFeeds", ReplyAction="http://tempuri.org/IServer/GetSoftwareFeedsResponse")]
        System.IAsyncResult BeginGetSoftwareFeeds(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.OSPatch.OSPatchSoftwareFeed[] EndGetSoftwareFeeds(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetInstallObveniaBackupAgentTaskStatus", ReplyAction="http://tempuri.org/IServer/SetInstallObveniaBackupAgentTaskStatusResponse")]
        void SetInstallObveniaBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetInstallObveniaBackupAgentTaskStatus", ReplyAction="http://tempuri.org/IServer/SetInstallObveniaBackupAgentTaskStatusResponse")]
        System.IAsyncResult BeginSetInstallObveniaBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.AgentInstallTaskStatus status, System.AsyncCallback callback, object asyncState);
        
        void EndSetInstallObveniaBackupAgentTaskStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetInstallObveniaEndpointBackupAgentTaskStatus", ReplyAction="http://tempuri.org/IServer/SetInstallObveniaEndpointBackupAgentTaskStatusResponse")]
        void SetInstallObveniaEndpointBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetInstallObveniaEndpointBackupAgentTaskStatus", ReplyAction="http://tempuri.org/IServer/SetInstallObveniaEndpointBackupAgentTaskStatusResponse")]
        System.IAsyncResult BeginSetInstallObveniaEndpointBackupAgentTaskStatus(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.EndpointBackup.AgentInstallTaskStatus status, System.AsyncCallback callback, object asyncState);
        
        void EndSetInstallObveniaEndpointBackupAgentTaskStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportDiscoveredBcdrDevices", ReplyAction="http://tempuri.org/IServer/ReportDiscoveredBcdrDevicesResponse")]
        void ReportDiscoveredBcdrDevices(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportDiscoveredBcdrDevices", ReplyAction="http://tempuri.org/IServer/ReportDiscoveredBcdrDevicesResponse")]
        System.IAsyncResult BeginReportDiscoveredBcdrDevices(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.BCDR.DiscoveredBcdrDeviceInfo[] discoveredBcdrDevices, System.AsyncCallback callback, object asyncState);
        
        void EndReportDiscoveredBcdrDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportDiscoveredObveniaEdrAgents", ReplyAction="http://tempuri.org/IServer/ReportDiscoveredObveniaEdrAgentsResponse")]
        void ReportDiscoveredObveniaEdrAgents(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportDiscoveredObveniaEdrAgents", ReplyAction="http://tempuri.org/IServer/ReportDiscoveredObveniaEdrAgentsResponse")]
        System.IAsyncResult BeginReportDiscoveredObveniaEdrAgents(string username, string password, string computerIdentifier, RalleZa.Types.Integrations.Obvenia.Edr.ObveniaEdrAgentDataDto data, System.AsyncCallback callback, object asyncState);
        
        void EndReportDiscoveredObveniaEdrAgents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendComputerConfigurations", ReplyAction="http://tempuri.org/IServer/SendComputerConfigurationsResponse")]
        void SendComputerConfigurations(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendComputerConfigurations", ReplyAction="http://tempuri.org/IServer/SendComputerConfigurationsResponse")]
        System.IAsyncResult BeginSendComputerConfigurations(string username, string password, string computerIdentifier, RalleZa.Types.ComputerConfigurations.ComputerConfigurationModel computerConfigurationModel, System.AsyncCallback callback, object asyncState);
        
        void EndSendComputerConfigurations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRelayAddresses", ReplyAction="http://tempuri.org/IServer/GetRelayAddressesResponse")]
        string GetRelayAddresses(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetRelayAddresses", ReplyAction="http://tempuri.org/IServer/GetRelayAddressesResponse")]
        System.IAsyncResult BeginGetRelayAddresses(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        string EndGetRelayAddresses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFileTransferScores", ReplyAction="http://tempuri.org/IServer/SetFileTransferScoresResponse")]
        void SetFileTransferScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetFileTransferScores", ReplyAction="http://tempuri.org/IServer/SetFileTransferScoresResponse")]
        System.IAsyncResult BeginSetFileTransferScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, System.AsyncCallback callback, object asyncState);
        
        void EndSetFileTransferScores(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportFileTransferEvent", ReplyAction="http://tempuri.org/IServer/ReportFileTransferEventResponse")]
        void ReportFileTransferEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportFileTransferEvent", ReplyAction="http://tempuri.org/IServer/ReportFileTransferEventResponse")]
        System.IAsyncResult BeginReportFileTransferEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileTransfer.FileTransferEvent fileTransferEvent, System.AsyncCallback callback, object asyncState);
        
        void EndReportFileTransferEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportFileActionPrecheckStatus", ReplyAction="http://tempuri.org/IServer/ReportFileActionPrecheckStatusResponse")]
        void ReportFileActionPrecheckStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportFileActionPrecheckStatus", ReplyAction="http://tempuri.org/IServer/ReportFileActionPrecheckStatusResponse")]
        System.IAsyncResult BeginReportFileActionPrecheckStatus(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionPreCheckStatus fileActionPreCheckStatus, System.AsyncCallback callback, object asyncState);
        
        void EndReportFileActionPrecheckStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportFileActionEvent", ReplyAction="http://tempuri.org/IServer/ReportFileActionEventResponse")]
        void ReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportFileActionEvent", ReplyAction="http://tempuri.org/IServer/ReportFileActionEventResponse")]
        System.IAsyncResult BeginReportFileActionEvent(string username, string password, string computerIdentifier, string applicationIdentifier, string deviceIdentifier, RalleZa.Types.FileActions.FileActionEvent fileActionEvent, System.AsyncCallback callback, object asyncState);
        
        void EndReportFileActionEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SaveWindowsUpdates", ReplyAction="http://tempuri.org/IServer/SaveWindowsUpdatesResponse")]
        void SaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SaveWindowsUpdates", ReplyAction="http://tempuri.org/IServer/SaveWindowsUpdatesResponse")]
        System.IAsyncResult BeginSaveWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, System.AsyncCallback callback, object asyncState);
        
        void EndSaveWindowsUpdates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ProcessWindowsUpdates", ReplyAction="http://tempuri.org/IServer/ProcessWindowsUpdatesResponse")]
        RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ProcessWindowsUpdates", ReplyAction="http://tempuri.org/IServer/ProcessWindowsUpdatesResponse")]
        System.IAsyncResult BeginProcessWindowsUpdates(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] EndProcessWindowsUpdates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ProcessWindowsUpdatesV2", ReplyAction="http://tempuri.org/IServer/ProcessWindowsUpdatesV2Response")]
        RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] ProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ProcessWindowsUpdatesV2", ReplyAction="http://tempuri.org/IServer/ProcessWindowsUpdatesV2Response")]
        System.IAsyncResult BeginProcessWindowsUpdatesV2(string username, string password, string computerIdentifier, RalleZa.Types.Addons.OSPatch.WindowsUpdates.AvailableUpdate[] availableUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.InstalledUpdate[] installedUpdates, RalleZa.Types.Addons.OSPatch.WindowsUpdates.HistoryEntry[] historyEntries, RalleZa.Types.Addons.OSPatch.WindowsUpdates.WindowsUpdateFailureModel[] windowsUpdateFailures, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.OSPatch.WindowsUpdates.UpdateEvaluationResult[] EndProcessWindowsUpdatesV2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportRegistryReadResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryReadResultResponse")]
        void ReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportRegistryReadResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryReadResultResponse")]
        System.IAsyncResult BeginReportRegistryReadResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.RegistryReadResult result, System.AsyncCallback callback, object asyncState);
        
        void EndReportRegistryReadResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportRegistryActionResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryActionResultResponse")]
        void ReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportRegistryActionResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryActionResultResponse")]
        System.IAsyncResult BeginReportRegistryActionResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Actions.RegistryActionResult result, System.AsyncCallback callback, object asyncState);
        
        void EndReportRegistryActionResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportRegistrySearchResult", ReplyAction="http://tempuri.org/IServer/ReportRegistrySearchResultResponse")]
        void ReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportRegistrySearchResult", ReplyAction="http://tempuri.org/IServer/ReportRegistrySearchResultResponse")]
        System.IAsyncResult BeginReportRegistrySearchResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.Search.RegistrySearchResult result, System.AsyncCallback callback, object asyncState);
        
        void EndReportRegistrySearchResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportRegistryImportResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryImportResultResponse")]
        void ReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportRegistryImportResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryImportResultResponse")]
        System.IAsyncResult BeginReportRegistryImportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryImportResult result, System.AsyncCallback callback, object asyncState);
        
        void EndReportRegistryImportResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportRegistryExportResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryExportResultResponse")]
        void ReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportRegistryExportResult", ReplyAction="http://tempuri.org/IServer/ReportRegistryExportResultResponse")]
        System.IAsyncResult BeginReportRegistryExportResult(string username, string password, string computerIdentifier, string operationId, RalleZa.Types.SystemRegistry.ImportExport.RegistryExportResult result, System.AsyncCallback callback, object asyncState);
        
        void EndReportRegistryExportResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendAgentData", ReplyAction="http://tempuri.org/IServer/SendAgentDataResponse")]
        void SendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendAgentData", ReplyAction="http://tempuri.org/IServer/SendAgentDataResponse")]
        System.IAsyncResult BeginSendAgentData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, System.AsyncCallback callback, object asyncState);
        
        void EndSendAgentData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetVirtualizationData", ReplyAction="http://tempuri.org/IServer/GetVirtualizationDataResponse")]
        RalleZa.Types.DataPacketDto GetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetVirtualizationData", ReplyAction="http://tempuri.org/IServer/GetVirtualizationDataResponse")]
        System.IAsyncResult BeginGetVirtualizationData(string username, string password, string computerIdentifier, RalleZa.Types.DataPacketDto dataPacket, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.DataPacketDto EndGetVirtualizationData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVirtualMachineReplicationStatuses", ReplyAction="http://tempuri.org/IServer/SetVirtualMachineReplicationStatusesResponse")]
        void SetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVirtualMachineReplicationStatuses", ReplyAction="http://tempuri.org/IServer/SetVirtualMachineReplicationStatusesResponse")]
        System.IAsyncResult BeginSetVirtualMachineReplicationStatuses(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineReplicationStatuses statuses, System.AsyncCallback callback, object asyncState);
        
        void EndSetVirtualMachineReplicationStatuses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareTopology", ReplyAction="http://tempuri.org/IServer/SetVMwareTopologyResponse")]
        void SetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareTopology", ReplyAction="http://tempuri.org/IServer/SetVMwareTopologyResponse")]
        System.IAsyncResult BeginSetVMwareTopology(string username, string password, string computerIdentifier, RalleZa.Types.VMwareTopology topology, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareTopology(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareDatacenterDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareDatacenterDetailsResponse")]
        void SetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareDatacenterDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareDatacenterDetailsResponse")]
        System.IAsyncResult BeginSetVMwareDatacenterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareDatacenterDetails datacenterDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareDatacenterDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareClusterDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareClusterDetailsResponse")]
        void SetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareClusterDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareClusterDetailsResponse")]
        System.IAsyncResult BeginSetVMwareClusterDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareClusterDetails clusterDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareClusterDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareHostDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareHostDetailsResponse")]
        void SetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareHostDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareHostDetailsResponse")]
        System.IAsyncResult BeginSetVMwareHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareHostDetails hostDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareHostDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareVirtualMachineDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineDetailsResponse")]
        void SetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareVirtualMachineDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineDetailsResponse")]
        System.IAsyncResult BeginSetVMwareVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineDetails virtualMachineDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareVirtualMachineDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareSearchResult", ReplyAction="http://tempuri.org/IServer/SetVMwareSearchResultResponse")]
        void SetVMwareSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.VMwareSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareSearchResult", ReplyAction="http://tempuri.org/IServer/SetVMwareSearchResultResponse")]
        System.IAsyncResult BeginSetVMwareSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.VMwareSearchResult searchResult, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareSearchResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshots", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotsResponse")]
        void SetVMwareVirtualMachineSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshots snapshots);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshots", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotsResponse")]
        System.IAsyncResult BeginSetVMwareVirtualMachineSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshots snapshots, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareVirtualMachineSnapshots(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotDetailsResponse")]
        void SetVMwareVirtualMachineSnapshotDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshot snapshot);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotDetails", ReplyAction="http://tempuri.org/IServer/SetVMwareVirtualMachineSnapshotDetailsResponse")]
        System.IAsyncResult BeginSetVMwareVirtualMachineSnapshotDetails(string username, string password, string computerIdentifier, RalleZa.Types.VMwareVirtualMachineSnapshot snapshot, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareVirtualMachineSnapshotDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareEvents", ReplyAction="http://tempuri.org/IServer/SetVMwareEventsResponse")]
        void SetVMwareEvents(string username, string password, string computerIdentifier, RalleZa.Types.VMwareEvents events);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareEvents", ReplyAction="http://tempuri.org/IServer/SetVMwareEventsResponse")]
        System.IAsyncResult BeginSetVMwareEvents(string username, string password, string computerIdentifier, RalleZa.Types.VMwareEvents events, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVMwareAlarms", ReplyAction="http://tempuri.org/IServer/SetVMwareAlarmsResponse")]
        void SetVMwareAlarms(string username, string password, string computerIdentifier, RalleZa.Types.VMwareAlarms alarms);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVMwareAlarms", ReplyAction="http://tempuri.org/IServer/SetVMwareAlarmsResponse")]
        System.IAsyncResult BeginSetVMwareAlarms(string username, string password, string computerIdentifier, RalleZa.Types.VMwareAlarms alarms, System.AsyncCallback callback, object asyncState);
        
        void EndSetVMwareAlarms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetScreens", ReplyAction="http://tempuri.org/IServer/SetScreensResponse")]
        void SetScreens(string username, string password, string computerIdentifier, RalleZa.Types.Screens screens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetScreens", ReplyAction="http://tempuri.org/IServer/SetScreensResponse")]
        System.IAsyncResult BeginSetScreens(string username, string password, string computerIdentifier, RalleZa.Types.Screens screens, System.AsyncCallback callback, object asyncState);
        
        void EndSetScreens(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetScreenDetails", ReplyAction="http://tempuri.org/IServer/SetScreenDetailsResponse")]
        void SetScreenDetails(string username, string password, string computerIdentifier, RalleZa.Types.ScreenDetails screenDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetScreenDetails", ReplyAction="http://tempuri.org/IServer/SetScreenDetailsResponse")]
        System.IAsyncResult BeginSetScreenDetails(string username, string password, string computerIdentifier, RalleZa.Types.ScreenDetails screenDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetScreenDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWebcamDetails", ReplyAction="http://tempuri.org/IServer/SetWebcamDetailsResponse")]
        void SetWebcamDetails(string username, string password, string computerIdentifier, RalleZa.Types.WebcamDetails webcamDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWebcamDetails", ReplyAction="http://tempuri.org/IServer/SetWebcamDetailsResponse")]
        System.IAsyncResult BeginSetWebcamDetails(string username, string password, string computerIdentifier, RalleZa.Types.WebcamDetails webcamDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetWebcamDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPrinters", ReplyAction="http://tempuri.org/IServer/SetPrintersResponse")]
        void SetPrinters(string username, string password, string computerIdentifier, RalleZa.Types.Printers printers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPrinters", ReplyAction="http://tempuri.org/IServer/SetPrintersResponse")]
        System.IAsyncResult BeginSetPrinters(string username, string password, string computerIdentifier, RalleZa.Types.Printers printers, System.AsyncCallback callback, object asyncState);
        
        void EndSetPrinters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPrinterDetails", ReplyAction="http://tempuri.org/IServer/SetPrinterDetailsResponse")]
        void SetPrinterDetails(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPrinterDetails", ReplyAction="http://tempuri.org/IServer/SetPrinterDetailsResponse")]
        System.IAsyncResult BeginSetPrinterDetails(string username, string password, string computerIdentifier, RalleZa.Types.PrinterDetails printerDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetPrinterDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPluginPageDetails", ReplyAction="http://tempuri.org/IServer/SetPluginPageDetailsResponse")]
        void SetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPluginPageDetails", ReplyAction="http://tempuri.org/IServer/SetPluginPageDetailsResponse")]
        System.IAsyncResult BeginSetPluginPageDetails(string username, string password, string computerIdentifier, string pluginClassName, int pageId, RalleZa.Types.PluginPage pageDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetPluginPageDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ChangeAccountPassword", ReplyAction="http://tempuri.org/IServer/ChangeAccountPasswordResponse")]
        bool ChangeAccountPassword(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ChangeAccountPassword", ReplyAction="http://tempuri.org/IServer/ChangeAccountPasswordResponse")]
        System.IAsyncResult BeginChangeAccountPassword(string username, string password, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndChangeAccountPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/AcknowledgeCommandRequest", ReplyAction="http://tempuri.org/IServer/AcknowledgeCommandRequestResponse")]
        bool AcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/AcknowledgeCommandRequest", ReplyAction="http://tempuri.org/IServer/AcknowledgeCommandRequestResponse")]
        System.IAsyncResult BeginAcknowledgeCommandRequest(string username, string password, string computerIdentifier, int requestId, System.AsyncCallback callback, object asyncState);
        
        bool EndAcknowledgeCommandRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ResetAccountPassword", ReplyAction="http://tempuri.org/IServer/ResetAccountPasswordResponse")]
        bool ResetAccountPassword(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ResetAccountPassword", ReplyAction="http://tempuri.org/IServer/ResetAccountPasswordResponse")]
        System.IAsyncResult BeginResetAccountPassword(string username, string resetCode, RalleZa.Types.NewPasswordDetails newPasswordDetails, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndResetAccountPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendUsernameReminder", ReplyAction="http://tempuri.org/IServer/SendUsernameReminderResponse")]
        bool SendUsernameReminder(string email, string validationCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendUsernameReminder", ReplyAction="http://tempuri.org/IServer/SendUsernameReminderResponse")]
        System.IAsyncResult BeginSendUsernameReminder(string email, string validationCode, System.AsyncCallback callback, object asyncState);
        
        bool EndSendUsernameReminder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RequestTwoStepAuthentication", ReplyAction="http://tempuri.org/IServer/RequestTwoStepAuthenticationResponse")]
        string RequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RequestTwoStepAuthentication", ReplyAction="http://tempuri.org/IServer/RequestTwoStepAuthenticationResponse")]
        System.IAsyncResult BeginRequestTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string requestingApplication, string requestedFeature, string requestingComputerOrDevice, System.AsyncCallback callback, object asyncState);
        
        string EndRequestTwoStepAuthentication(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ValidateTwoStepAuthentication", ReplyAction="http://tempuri.org/IServer/ValidateTwoStepAuthenticationResponse")]
        bool ValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ValidateTwoStepAuthentication", ReplyAction="http://tempuri.org/IServer/ValidateTwoStepAuthenticationResponse")]
        System.IAsyncResult BeginValidateTwoStepAuthentication(string username, string password, string computerOrDeviceIdentifier, string authenticationToken, string authenticationCode, System.AsyncCallback callback, object asyncState);
        
        bool EndValidateTwoStepAuthentication(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RequestTwoStepAuthentication2", ReplyAction="http://tempuri.org/IServer/RequestTwoStepAuthentication2Response")]
        RalleZa.Types.MFA.MFARequest RequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RequestTwoStepAuthentication2", ReplyAction="http://tempuri.org/IServer/RequestTwoStepAuthentication2Response")]
        System.IAsyncResult BeginRequestTwoStepAuthentication2(string username, string password, RalleZa.Types.MFA.MFARequestParameters parameters, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.MFA.MFARequest EndRequestTwoStepAuthentication2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ProcessTwoStepAuthorization", ReplyAction="http://tempuri.org/IServer/ProcessTwoStepAuthorizationResponse")]
        RalleZa.Types.MFA.MFAAuthorization ProcessTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ProcessTwoStepAuthorization", ReplyAction="http://tempuri.org/IServer/ProcessTwoStepAuthorizationResponse")]
        System.IAsyncResult BeginProcessTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAProcessAuthorizationRequestParameters parameters, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.MFA.MFAAuthorization EndProcessTwoStepAuthorization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CheckTwoStepAuthorization", ReplyAction="http://tempuri.org/IServer/CheckTwoStepAuthorizationResponse")]
        RalleZa.Types.MFA.MFAAuthorization CheckTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAAuthorizationCheckParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/CheckTwoStepAuthorization", ReplyAction="http://tempuri.org/IServer/CheckTwoStepAuthorizationResponse")]
        System.IAsyncResult BeginCheckTwoStepAuthorization(string username, string password, RalleZa.Types.MFA.MFAAuthorizationCheckParameters parameters, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.MFA.MFAAuthorization EndCheckTwoStepAuthorization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerInfoResponse")]
        void SetSqlServerInfo(string username, string password, string computerIdentifier, RalleZa.Types.DbServer serverInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerInfoResponse")]
        System.IAsyncResult BeginSetSqlServerInfo(string username, string password, string computerIdentifier, RalleZa.Types.DbServer serverInfo, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerDatabases", ReplyAction="http://tempuri.org/IServer/SetSqlServerDatabasesResponse")]
        void SetSqlServerDatabases(string username, string password, string computerIdentifier, RalleZa.Types.DbDatabases databases);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerDatabases", ReplyAction="http://tempuri.org/IServer/SetSqlServerDatabasesResponse")]
        System.IAsyncResult BeginSetSqlServerDatabases(string username, string password, string computerIdentifier, RalleZa.Types.DbDatabases databases, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerDatabases(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerDatabaseTables", ReplyAction="http://tempuri.org/IServer/SetSqlServerDatabaseTablesResponse")]
        void SetSqlServerDatabaseTables(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerDatabaseTables", ReplyAction="http://tempuri.org/IServer/SetSqlServerDatabaseTablesResponse")]
        System.IAsyncResult BeginSetSqlServerDatabaseTables(string username, string password, string computerIdentifier, RalleZa.Types.DbTables databaseTables, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerDatabaseTables(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerLog", ReplyAction="http://tempuri.org/IServer/SetSqlServerLogResponse")]
        void SetSqlServerLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerLog", ReplyAction="http://tempuri.org/IServer/SetSqlServerLogResponse")]
        System.IAsyncResult BeginSetSqlServerLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerLogsData logsData, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerQueryResult", ReplyAction="http://tempuri.org/IServer/SetSqlServerQueryResultResponse")]
        void SetSqlServerQueryResult(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerQueryResult", ReplyAction="http://tempuri.org/IServer/SetSqlServerQueryResultResponse")]
        System.IAsyncResult BeginSetSqlServerQueryResult(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryResult queryResult, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerQueryResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentInfoResponse")]
        void SetSqlServerAgentInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerAgentInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentInfoResponse")]
        System.IAsyncResult BeginSetSqlServerAgentInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgent agentInfo, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerAgentInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentJobInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentJobInfoResponse")]
        void SetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerAgentJobInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentJobInfoResponse")]
        System.IAsyncResult BeginSetSqlServerAgentJobInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobInfo jobInfo, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerAgentJobInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentLog", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentLogResponse")]
        void SetSqlServerAgentLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerAgentLog", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentLogResponse")]
        System.IAsyncResult BeginSetSqlServerAgentLog(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentLogsData agentLogsData, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerAgentLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerAgentJobHistoryInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentJobHistoryInfoResponse")]
        void SetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerAgentJobHistoryInfo", ReplyAction="http://tempuri.org/IServer/SetSqlServerAgentJobHistoryInfoResponse")]
        System.IAsyncResult BeginSetSqlServerAgentJobHistoryInfo(string username, string password, string computerIdentifier, RalleZa.Types.SqlServerAgentJobsHistoryData jobsHistoryData, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerAgentJobHistoryInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSqlServerQueryBookmarks", ReplyAction="http://tempuri.org/IServer/SetSqlServerQueryBookmarksResponse")]
        void SetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSqlServerQueryBookmarks", ReplyAction="http://tempuri.org/IServer/SetSqlServerQueryBookmarksResponse")]
        System.IAsyncResult BeginSetSqlServerQueryBookmarks(string username, string password, string computerIdentifier, RalleZa.Types.SqlQueryBookmarks bookmarks, System.AsyncCallback callback, object asyncState);
        
        void EndSetSqlServerQueryBookmarks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetComputerStatistics", ReplyAction="http://tempuri.org/IServer/SetComputerStatisticsResponse")]
        void SetComputerStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetComputerStatistics", ReplyAction="http://tempuri.org/IServer/SetComputerStatisticsResponse")]
        System.IAsyncResult BeginSetComputerStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ComputerStatistics statistics, System.AsyncCallback callback, object asyncState);
        
        void EndSetComputerStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetComputerReportStatistics", ReplyAction="http://tempuri.org/IServer/SetComputerReportStatisticsResponse")]
        void SetComputerReportStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetComputerReportStatistics", ReplyAction="http://tempuri.org/IServer/SetComputerReportStatisticsResponse")]
        System.IAsyncResult BeginSetComputerReportStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ReportStatistics statistics, System.AsyncCallback callback, object asyncState);
        
        void EndSetComputerReportStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUserChats", ReplyAction="http://tempuri.org/IServer/SetUserChatsResponse")]
        void SetUserChats(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetUserChats", ReplyAction="http://tempuri.org/IServer/SetUserChatsResponse")]
        System.IAsyncResult BeginSetUserChats(string username, string password, string computerIdentifier, RalleZa.Types.UserChats userChats, System.AsyncCallback callback, object asyncState);
        
        void EndSetUserChats(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUserChatDetails", ReplyAction="http://tempuri.org/IServer/SetUserChatDetailsResponse")]
        void SetUserChatDetails(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetUserChatDetails", ReplyAction="http://tempuri.org/IServer/SetUserChatDetailsResponse")]
        System.IAsyncResult BeginSetUserChatDetails(string username, string password, string computerIdentifier, RalleZa.Types.UserChatDetails userChatDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetUserChatDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetReportCollectionSettings", ReplyAction="http://tempuri.org/IServer/GetReportCollectionSettingsResponse")]
        RalleZa.Types.ReportCollectionSettings GetReportCollectionSettings(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetReportCollectionSettings", ReplyAction="http://tempuri.org/IServer/GetReportCollectionSettingsResponse")]
        System.IAsyncResult BeginGetReportCollectionSettings(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ReportCollectionSettings EndGetReportCollectionSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetReportCollectionSettings", ReplyAction="http://tempuri.org/IServer/SetReportCollectionSettingsResponse")]
        bool SetReportCollectionSettings(string username, string password, RalleZa.Types.ReportCollectionSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetReportCollectionSettings", ReplyAction="http://tempuri.org/IServer/SetReportCollectionSettingsResponse")]
        System.IAsyncResult BeginSetReportCollectionSettings(string username, string password, RalleZa.Types.ReportCollectionSettings settings, System.AsyncCallback callback, object asyncState);
        
        bool EndSetReportCollectionSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicies", ReplyAction="http://tempuri.org/IServer/GetGroupPoliciesResponse")]
        RalleZa.Types.GroupPoliciesInfo GetGroupPolicies(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicies", ReplyAction="http://tempuri.org/IServer/GetGroupPoliciesResponse")]
        System.IAsyncResult BeginGetGroupPolicies(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPoliciesInfo EndGetGroupPolicies(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyXml", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyXmlResponse")]
        string GetGroupPolicyXml(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyXml", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyXmlResponse")]
        System.IAsyncResult BeginGetGroupPolicyXml(string username, string password, string name, System.AsyncCallback callback, object asyncState);
        
        string EndGetGroupPolicyXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyBytes", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesResponse")]
        byte[] GetGroupPolicyBytes(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyBytes", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesResponse")]
        System.IAsyncResult BeginGetGroupPolicyBytes(string username, string password, string name, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetGroupPolicyBytes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetGroupPolicyXml", ReplyAction="http://tempuri.org/IServer/SetGroupPolicyXmlResponse")]
        bool SetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetGroupPolicyXml", ReplyAction="http://tempuri.org/IServer/SetGroupPolicyXmlResponse")]
        System.IAsyncResult BeginSetGroupPolicyXml(string username, string password, string groupName, string groupPolicyXml, System.AsyncCallback callback, object asyncState);
        
        bool EndSetGroupPolicyXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetGroupPolicyBytes", ReplyAction="http://tempuri.org/IServer/SetGroupPolicyBytesResponse")]
        bool SetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetGroupPolicyBytes", ReplyAction="http://tempuri.org/IServer/SetGroupPolicyBytesResponse")]
        System.IAsyncResult BeginSetGroupPolicyBytes(string username, string password, string groupName, byte[] groupPolicyBytes, System.AsyncCallback callback, object asyncState);
        
        bool EndSetGroupPolicyBytes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/DeleteGroupPolicy", ReplyAction="http://tempuri.org/IServer/DeleteGroupPolicyResponse")]
        bool DeleteGroupPolicy(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/DeleteGroupPolicy", ReplyAction="http://tempuri.org/IServer/DeleteGroupPolicyResponse")]
        System.IAsyncResult BeginDeleteGroupPolicy(string username, string password, string name, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteGroupPolicy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyValue", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyValueResponse")]
        RalleZa.Types.GroupPolicyValue GetGroupPolicyValue(string username, string password, string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyValue", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyValueResponse")]
        System.IAsyncResult BeginGetGroupPolicyValue(string username, string password, string name, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPolicyValue EndGetGroupPolicyValue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyValueForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyValueForComputerResponse")]
        RalleZa.Types.GroupPolicyValue GetGroupPolicyValueForComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyValueForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyValueForComputerResponse")]
        System.IAsyncResult BeginGetGroupPolicyValueForComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPolicyValue EndGetGroupPolicyValueForComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyProfilesForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyProfilesForComputerResponse")]
        RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyProfilesForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyProfilesForComputerResponse")]
        System.IAsyncResult BeginGetGroupPolicyProfilesForComputer(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPolicies.GroupPolicyProfilesValue EndGetGroupPolicyProfilesForComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyProfilesAdaptedForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyProfilesAdaptedForComputerResponse")]
        RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue GetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyProfilesAdaptedForComputer", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyProfilesAdaptedForComputerResponse")]
        System.IAsyncResult BeginGetGroupPolicyProfilesAdaptedForComputer(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPolicies.GroupPolicyProfilesAdaptedValue EndGetGroupPolicyProfilesAdaptedForComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyBytesByIdentifier", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesByIdentifierResponse")]
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyBytesByIdentifier", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesByIdentifierResponse")]
        System.IAsyncResult BeginGetGroupPolicyBytesByIdentifier(string username, string password, string computerIdentifier, string serialNumber, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse EndGetGroupPolicyBytesByIdentifier(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetGroupPolicyBytesByGroupName", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesByGroupNameResponse")]
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse GetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetGroupPolicyBytesByGroupName", ReplyAction="http://tempuri.org/IServer/GetGroupPolicyBytesByGroupNameResponse")]
        System.IAsyncResult BeginGetGroupPolicyBytesByGroupName(string username, string password, string groupName, string serialNumber, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.GroupPolicies.GroupPolicyAgentResponse EndGetGroupPolicyBytesByGroupName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingResponses", ReplyAction="http://tempuri.org/IServer/SetPingResponsesResponse")]
        void SetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPingResponses", ReplyAction="http://tempuri.org/IServer/SetPingResponsesResponse")]
        System.IAsyncResult BeginSetPingResponses(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResults responses, System.AsyncCallback callback, object asyncState);
        
        void EndSetPingResponses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingResponseHistory", ReplyAction="http://tempuri.org/IServer/SetPingResponseHistoryResponse")]
        void SetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPingResponseHistory", ReplyAction="http://tempuri.org/IServer/SetPingResponseHistoryResponse")]
        System.IAsyncResult BeginSetPingResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingResponseResultHistory history, System.AsyncCallback callback, object asyncState);
        
        void EndSetPingResponseHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSSLCertificates", ReplyAction="http://tempuri.org/IServer/SetSSLCertificatesResponse")]
        void SetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSSLCertificates", ReplyAction="http://tempuri.org/IServer/SetSSLCertificatesResponse")]
        System.IAsyncResult BeginSetSSLCertificates(string username, string password, string computerIdentifier, RalleZa.Types.SSLCertificates certificates, System.AsyncCallback callback, object asyncState);
        
        void EndSetSSLCertificates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerHosts", ReplyAction="http://tempuri.org/IServer/SetXenServerHostsResponse")]
        void SetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetXenServerHosts", ReplyAction="http://tempuri.org/IServer/SetXenServerHostsResponse")]
        System.IAsyncResult BeginSetXenServerHosts(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHosts hosts, System.AsyncCallback callback, object asyncState);
        
        void EndSetXenServerHosts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerVMs", ReplyAction="http://tempuri.org/IServer/SetXenServerVMsResponse")]
        void SetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetXenServerVMs", ReplyAction="http://tempuri.org/IServer/SetXenServerVMsResponse")]
        System.IAsyncResult BeginSetXenServerVMs(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMs vms, System.AsyncCallback callback, object asyncState);
        
        void EndSetXenServerVMs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerHostDetails", ReplyAction="http://tempuri.org/IServer/SetXenServerHostDetailsResponse")]
        void SetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetXenServerHostDetails", ReplyAction="http://tempuri.org/IServer/SetXenServerHostDetailsResponse")]
        System.IAsyncResult BeginSetXenServerHostDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerHostDetails host, System.AsyncCallback callback, object asyncState);
        
        void EndSetXenServerHostDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerVMDetails", ReplyAction="http://tempuri.org/IServer/SetXenServerVMDetailsResponse")]
        void SetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetXenServerVMDetails", ReplyAction="http://tempuri.org/IServer/SetXenServerVMDetailsResponse")]
        System.IAsyncResult BeginSetXenServerVMDetails(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMDetails vm, System.AsyncCallback callback, object asyncState);
        
        void EndSetXenServerVMDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetXenServerVMSnapshots", ReplyAction="http://tempuri.org/IServer/SetXenServerVMSnapshotsResponse")]
        void SetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetXenServerVMSnapshots", ReplyAction="http://tempuri.org/IServer/SetXenServerVMSnapshotsResponse")]
        System.IAsyncResult BeginSetXenServerVMSnapshots(string username, string password, string computerIdentifier, RalleZa.Types.XenServerVMSnapshots snapshots, System.AsyncCallback callback, object asyncState);
        
        void EndSetXenServerVMSnapshots(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUrls", ReplyAction="http://tempuri.org/IServer/SetUrlsResponse")]
        void SetUrls(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetUrls", ReplyAction="http://tempuri.org/IServer/SetUrlsResponse")]
        System.IAsyncResult BeginSetUrls(string username, string password, string computerIdentifier, RalleZa.Types.WebUrls urls, System.AsyncCallback callback, object asyncState);
        
        void EndSetUrls(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetUrlResponseHistory", ReplyAction="http://tempuri.org/IServer/SetUrlResponseHistoryResponse")]
        void SetUrlResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetUrlResponseHistory", ReplyAction="http://tempuri.org/IServer/SetUrlResponseHistoryResponse")]
        System.IAsyncResult BeginSetUrlResponseHistory(string username, string password, string computerIdentifier, RalleZa.Types.WebUrlResponseHistory urlResponseHistory, System.AsyncCallback callback, object asyncState);
        
        void EndSetUrlResponseHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetRDAgents", ReplyAction="http://tempuri.org/IServer/SetRDAgentsResponse")]
        void SetRDAgents(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetRDAgents", ReplyAction="http://tempuri.org/IServer/SetRDAgentsResponse")]
        System.IAsyncResult BeginSetRDAgents(string username, string password, string computerIdentifier, RalleZa.Types.RDAgents agents, System.AsyncCallback callback, object asyncState);
        
        void EndSetRDAgents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetRDScores", ReplyAction="http://tempuri.org/IServer/SetRDScoresResponse")]
        void SetRDScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetRDScores", ReplyAction="http://tempuri.org/IServer/SetRDScoresResponse")]
        System.IAsyncResult BeginSetRDScores(string username, string password, string computerIdentifier, RalleZa.Types.RD.RDScore[] scores, System.AsyncCallback callback, object asyncState);
        
        void EndSetRDScores(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonRegions", ReplyAction="http://tempuri.org/IServer/SetAmazonRegionsResponse")]
        void SetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAmazonRegions", ReplyAction="http://tempuri.org/IServer/SetAmazonRegionsResponse")]
        System.IAsyncResult BeginSetAmazonRegions(string username, string password, string computerIdentifier, RalleZa.Types.AmazonRegions regions, System.AsyncCallback callback, object asyncState);
        
        void EndSetAmazonRegions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonOverview", ReplyAction="http://tempuri.org/IServer/SetAmazonOverviewResponse")]
        void SetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAmazonOverview", ReplyAction="http://tempuri.org/IServer/SetAmazonOverviewResponse")]
        System.IAsyncResult BeginSetAmazonOverview(string username, string password, string computerIdentifier, RalleZa.Types.AmazonOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetAmazonOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonVirtualMachinesInstances", ReplyAction="http://tempuri.org/IServer/SetAmazonVirtualMachinesInstancesResponse")]
        void SetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAmazonVirtualMachinesInstances", ReplyAction="http://tempuri.org/IServer/SetAmazonVirtualMachinesInstancesResponse")]
        System.IAsyncResult BeginSetAmazonVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstances virtualMachineInstances, System.AsyncCallback callback, object asyncState);
        
        void EndSetAmazonVirtualMachinesInstances(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/IServer/SetAmazonVirtualMachineInstanceDetailsResponse")]
        void SetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAmazonVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/IServer/SetAmazonVirtualMachineInstanceDetailsResponse")]
        System.IAsyncResult BeginSetAmazonVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonVirtualMachineInstanceDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetAmazonVirtualMachineInstanceDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonAlarms", ReplyAction="http://tempuri.org/IServer/SetAmazonAlarmsResponse")]
        void SetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAmazonAlarms", ReplyAction="http://tempuri.org/IServer/SetAmazonAlarmsResponse")]
        System.IAsyncResult BeginSetAmazonAlarms(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarms alarms, System.AsyncCallback callback, object asyncState);
        
        void EndSetAmazonAlarms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAmazonAlarmDetails", ReplyAction="http://tempuri.org/IServer/SetAmazonAlarmDetailsResponse")]
        void SetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAmazonAlarmDetails", ReplyAction="http://tempuri.org/IServer/SetAmazonAlarmDetailsResponse")]
        System.IAsyncResult BeginSetAmazonAlarmDetails(string username, string password, string computerIdentifier, RalleZa.Types.AmazonAlarmDetails alarmDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetAmazonAlarmDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureSubscriptions", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionsResponse")]
        void SetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAzureSubscriptions", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionsResponse")]
        System.IAsyncResult BeginSetAzureSubscriptions(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptions subscriptions, System.AsyncCallback callback, object asyncState);
        
        void EndSetAzureSubscriptions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureSubscriptionOverview", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionOverviewResponse")]
        void SetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAzureSubscriptionOverview", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionOverviewResponse")]
        System.IAsyncResult BeginSetAzureSubscriptionOverview(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetAzureSubscriptionOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureSubscriptionDetails", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionDetailsResponse")]
        void SetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAzureSubscriptionDetails", ReplyAction="http://tempuri.org/IServer/SetAzureSubscriptionDetailsResponse")]
        System.IAsyncResult BeginSetAzureSubscriptionDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureSubscriptionDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetAzureSubscriptionDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureVirtualMachinesInstances", ReplyAction="http://tempuri.org/IServer/SetAzureVirtualMachinesInstancesResponse")]
        void SetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAzureVirtualMachinesInstances", ReplyAction="http://tempuri.org/IServer/SetAzureVirtualMachinesInstancesResponse")]
        System.IAsyncResult BeginSetAzureVirtualMachinesInstances(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstances virtualMachineInstances, System.AsyncCallback callback, object asyncState);
        
        void EndSetAzureVirtualMachinesInstances(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAzureVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/IServer/SetAzureVirtualMachineInstanceDetailsResponse")]
        void SetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAzureVirtualMachineInstanceDetails", ReplyAction="http://tempuri.org/IServer/SetAzureVirtualMachineInstanceDetailsResponse")]
        System.IAsyncResult BeginSetAzureVirtualMachineInstanceDetails(string username, string password, string computerIdentifier, RalleZa.Types.AzureVirtualMachineInstanceDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetAzureVirtualMachineInstanceDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSNMPAgents", ReplyAction="http://tempuri.org/IServer/SetSNMPAgentsResponse")]
        void SetSNMPAgents(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSNMPAgents", ReplyAction="http://tempuri.org/IServer/SetSNMPAgentsResponse")]
        System.IAsyncResult BeginSetSNMPAgents(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgents agents, System.AsyncCallback callback, object asyncState);
        
        void EndSetSNMPAgents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSNMPAgentVariables", ReplyAction="http://tempuri.org/IServer/SetSNMPAgentVariablesResponse")]
        void SetSNMPAgentVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSNMPAgentVariables", ReplyAction="http://tempuri.org/IServer/SetSNMPAgentVariablesResponse")]
        System.IAsyncResult BeginSetSNMPAgentVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, System.AsyncCallback callback, object asyncState);
        
        void EndSetSNMPAgentVariables(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSNMPNotificationVariables", ReplyAction="http://tempuri.org/IServer/SetSNMPNotificationVariablesResponse")]
        void SetSNMPNotificationVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSNMPNotificationVariables", ReplyAction="http://tempuri.org/IServer/SetSNMPNotificationVariablesResponse")]
        System.IAsyncResult BeginSetSNMPNotificationVariables(string username, string password, string computerIdentifier, RalleZa.Types.SNMPAgentVariables agentVariables, System.AsyncCallback callback, object asyncState);
        
        void EndSetSNMPNotificationVariables(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSecurity", ReplyAction="http://tempuri.org/IServer/SetSecurityResponse")]
        void SetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSecurity", ReplyAction="http://tempuri.org/IServer/SetSecurityResponse")]
        System.IAsyncResult BeginSetSecurity(string username, string password, string computerIdentifier, RalleZa.Types.Security security, System.AsyncCallback callback, object asyncState);
        
        void EndSetSecurity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWindowsBackupOverview", ReplyAction="http://tempuri.org/IServer/SetWindowsBackupOverviewResponse")]
        void SetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWindowsBackupOverview", ReplyAction="http://tempuri.org/IServer/SetWindowsBackupOverviewResponse")]
        System.IAsyncResult BeginSetWindowsBackupOverview(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetWindowsBackupOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWindowsBackupJobs", ReplyAction="http://tempuri.org/IServer/SetWindowsBackupJobsResponse")]
        void SetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWindowsBackupJobs", ReplyAction="http://tempuri.org/IServer/SetWindowsBackupJobsResponse")]
        System.IAsyncResult BeginSetWindowsBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.WinBackupJobs jobs, System.AsyncCallback callback, object asyncState);
        
        void EndSetWindowsBackupJobs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAssets", ReplyAction="http://tempuri.org/IServer/SetAssetsResponse")]
        void SetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAssets", ReplyAction="http://tempuri.org/IServer/SetAssetsResponse")]
        System.IAsyncResult BeginSetAssets(string username, string password, string computerIdentifier, RalleZa.Types.Assets assets, System.AsyncCallback callback, object asyncState);
        
        void EndSetAssets(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMOverview", ReplyAction="http://tempuri.org/IServer/SetSCOMOverviewResponse")]
        void SetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMOverview", ReplyAction="http://tempuri.org/IServer/SetSCOMOverviewResponse")]
        System.IAsyncResult BeginSetSCOMOverview(string username, string password, string computerIdentifier, RalleZa.Types.SCOMOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMAlerts", ReplyAction="http://tempuri.org/IServer/SetSCOMAlertsResponse")]
        void SetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMAlerts", ReplyAction="http://tempuri.org/IServer/SetSCOMAlertsResponse")]
        System.IAsyncResult BeginSetSCOMAlerts(string username, string password, string computerIdentifier, RalleZa.Types.SCOMAlerts alerts, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMAlerts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMSearchResults", ReplyAction="http://tempuri.org/IServer/SetSCOMSearchResultsResponse")]
        void SetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMSearchResults", ReplyAction="http://tempuri.org/IServer/SetSCOMSearchResultsResponse")]
        System.IAsyncResult BeginSetSCOMSearchResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMSearchResult result, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMSearchResults(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectDetailsResponse")]
        void SetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectDetailsResponse")]
        System.IAsyncResult BeginSetSCOMMonitoredObjectDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMMonitoredObjectDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMFavorites", ReplyAction="http://tempuri.org/IServer/SetSCOMFavoritesResponse")]
        void SetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMFavorites", ReplyAction="http://tempuri.org/IServer/SetSCOMFavoritesResponse")]
        System.IAsyncResult BeginSetSCOMFavorites(string username, string password, string computerIdentifier, RalleZa.Types.SCOMFavorites favorites, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMFavorites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTasks", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTasksResponse")]
        void SetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTasks", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTasksResponse")]
        System.IAsyncResult BeginSetSCOMMonitoredObjectTasks(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTasks tasks, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMMonitoredObjectTasks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskDetailsResponse")]
        void SetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskDetailsResponse")]
        System.IAsyncResult BeginSetSCOMMonitoredObjectTaskDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMMonitoredObjectTaskDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResults", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultsResponse")]
        void SetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResults", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultsResponse")]
        System.IAsyncResult BeginSetSCOMMonitoredObjectTaskResults(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResults results, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMMonitoredObjectTaskResults(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultDetailsResponse")]
        void SetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMMonitoredObjectTaskResultDetailsResponse")]
        System.IAsyncResult BeginSetSCOMMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMMonitoredObjectTaskResultDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetSCOMLatestMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMLatestMonitoredObjectTaskResultDetailsResponse")]
        void SetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetSCOMLatestMonitoredObjectTaskResultDetails", ReplyAction="http://tempuri.org/IServer/SetSCOMLatestMonitoredObjectTaskResultDetailsResponse")]
        System.IAsyncResult BeginSetSCOMLatestMonitoredObjectTaskResultDetails(string username, string password, string computerIdentifier, RalleZa.Types.SCOMMonitoredObjectTaskResultDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetSCOMLatestMonitoredObjectTaskResultDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAOverview", ReplyAction="http://tempuri.org/IServer/SetERAOverviewResponse")]
        void SetERAOverview(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetERAOverview", ReplyAction="http://tempuri.org/IServer/SetERAOverviewResponse")]
        System.IAsyncResult BeginSetERAOverview(string username, string password, string computerIdentifier, RalleZa.Types.ERAOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetERAOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERALicenseInfo", ReplyAction="http://tempuri.org/IServer/SetERALicenseInfoResponse")]
        void SetERALicenseInfo(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetERALicenseInfo", ReplyAction="http://tempuri.org/IServer/SetERALicenseInfoResponse")]
        System.IAsyncResult BeginSetERALicenseInfo(string username, string password, string computerIdentifier, RalleZa.Types.ERALicenseInfo licenseInfo, System.AsyncCallback callback, object asyncState);
        
        void EndSetERALicenseInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClients", ReplyAction="http://tempuri.org/IServer/SetERAClientsResponse")]
        void SetERAClients(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetERAClients", ReplyAction="http://tempuri.org/IServer/SetERAClientsResponse")]
        System.IAsyncResult BeginSetERAClients(string username, string password, string computerIdentifier, RalleZa.Types.ERAClients clients, System.AsyncCallback callback, object asyncState);
        
        void EndSetERAClients(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClientDetails", ReplyAction="http://tempuri.org/IServer/SetERAClientDetailsResponse")]
        void SetERAClientDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetERAClientDetails", ReplyAction="http://tempuri.org/IServer/SetERAClientDetailsResponse")]
        System.IAsyncResult BeginSetERAClientDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetERAClientDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClientScans", ReplyAction="http://tempuri.org/IServer/SetERAClientScansResponse")]
        void SetERAClientScans(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetERAClientScans", ReplyAction="http://tempuri.org/IServer/SetERAClientScansResponse")]
        System.IAsyncResult BeginSetERAClientScans(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScans scans, System.AsyncCallback callback, object asyncState);
        
        void EndSetERAClientScans(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetERAClientScanDetails", ReplyAction="http://tempuri.org/IServer/SetERAClientScanDetailsResponse")]
        void SetERAClientScanDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetERAClientScanDetails", ReplyAction="http://tempuri.org/IServer/SetERAClientScanDetailsResponse")]
        System.IAsyncResult BeginSetERAClientScanDetails(string username, string password, string computerIdentifier, RalleZa.Types.ERAClientScanDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetERAClientScanDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftOverview", ReplyAction="http://tempuri.org/IServer/SetStorageCraftOverviewResponse")]
        void SetStorageCraftOverview(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetStorageCraftOverview", ReplyAction="http://tempuri.org/IServer/SetStorageCraftOverviewResponse")]
        System.IAsyncResult BeginSetStorageCraftOverview(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetStorageCraftOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftBackupJobs", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupJobsResponse")]
        void SetStorageCraftBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetStorageCraftBackupJobs", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupJobsResponse")]
        System.IAsyncResult BeginSetStorageCraftBackupJobs(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobs jobs, System.AsyncCallback callback, object asyncState);
        
        void EndSetStorageCraftBackupJobs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftBackupJobDetails", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupJobDetailsResponse")]
        void SetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetStorageCraftBackupJobDetails", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupJobDetailsResponse")]
        System.IAsyncResult BeginSetStorageCraftBackupJobDetails(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupJobDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetStorageCraftBackupJobDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftBackupHistory", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupHistoryResponse")]
        void SetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetStorageCraftBackupHistory", ReplyAction="http://tempuri.org/IServer/SetStorageCraftBackupHistoryResponse")]
        System.IAsyncResult BeginSetStorageCraftBackupHistory(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftBackupHistory history, System.AsyncCallback callback, object asyncState);
        
        void EndSetStorageCraftBackupHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetStorageCraftLicense", ReplyAction="http://tempuri.org/IServer/SetStorageCraftLicenseResponse")]
        void SetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetStorageCraftLicense", ReplyAction="http://tempuri.org/IServer/SetStorageCraftLicenseResponse")]
        System.IAsyncResult BeginSetStorageCraftLicense(string username, string password, string computerIdentifier, RalleZa.Types.StorageCraftLicense license, System.AsyncCallback callback, object asyncState);
        
        void EndSetStorageCraftLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/Sync", ReplyAction="http://tempuri.org/IServer/SyncResponse")]
        RalleZa.Types.SyncResponse Sync(RalleZa.Types.SyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/Sync", ReplyAction="http://tempuri.org/IServer/SyncResponse")]
        System.IAsyncResult BeginSync(RalleZa.Types.SyncRequest request, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.SyncResponse EndSync(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSOverview", ReplyAction="http://tempuri.org/IServer/SetWSUSOverviewResponse")]
        void SetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSOverview", ReplyAction="http://tempuri.org/IServer/SetWSUSOverviewResponse")]
        System.IAsyncResult BeginSetWSUSOverview(string username, string password, string computerIdentifier, RalleZa.Types.WSUSOverview overview, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSOverview(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationInfo", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationInfoResponse")]
        void SetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSSynchronizationInfo", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationInfoResponse")]
        System.IAsyncResult BeginSetWSUSSynchronizationInfo(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationInfo synchronizationInfo, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSSynchronizationInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItems", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemsResponse")]
        void SetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItems", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemsResponse")]
        System.IAsyncResult BeginSetWSUSSynchronizationHistoryItems(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItems historyItems, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSSynchronizationHistoryItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemDetailsResponse")]
        void SetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationHistoryItemDetailsResponse")]
        System.IAsyncResult BeginSetWSUSSynchronizationHistoryItemDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationHistoryItemDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSSynchronizationHistoryItemDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSynchronizationFinished", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationFinishedResponse")]
        void SetWSUSSynchronizationFinished(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationFinishedArguments arguments);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSSynchronizationFinished", ReplyAction="http://tempuri.org/IServer/SetWSUSSynchronizationFinishedResponse")]
        System.IAsyncResult BeginSetWSUSSynchronizationFinished(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSynchronizationFinishedArguments arguments, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSSynchronizationFinished(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSComputers", ReplyAction="http://tempuri.org/IServer/SetWSUSComputersResponse")]
        void SetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSComputers", ReplyAction="http://tempuri.org/IServer/SetWSUSComputersResponse")]
        System.IAsyncResult BeginSetWSUSComputers(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputers computers, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSComputers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSearchComputersResult", ReplyAction="http://tempuri.org/IServer/SetWSUSSearchComputersResultResponse")]
        void SetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSSearchComputersResult", ReplyAction="http://tempuri.org/IServer/SetWSUSSearchComputersResultResponse")]
        System.IAsyncResult BeginSetWSUSSearchComputersResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchComputersResult result, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSSearchComputersResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSComputerDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSComputerDetailsResponse")]
        void SetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSComputerDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSComputerDetailsResponse")]
        System.IAsyncResult BeginSetWSUSComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSComputerDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSUpdates", ReplyAction="http://tempuri.org/IServer/SetWSUSUpdatesResponse")]
        void SetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSUpdates", ReplyAction="http://tempuri.org/IServer/SetWSUSUpdatesResponse")]
        System.IAsyncResult BeginSetWSUSUpdates(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdates updates, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSUpdates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSSearchUpdatesResult", ReplyAction="http://tempuri.org/IServer/SetWSUSSearchUpdatesResultResponse")]
        void SetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSSearchUpdatesResult", ReplyAction="http://tempuri.org/IServer/SetWSUSSearchUpdatesResultResponse")]
        System.IAsyncResult BeginSetWSUSSearchUpdatesResult(string username, string password, string computerIdentifier, RalleZa.Types.WSUSSearchUpdatesResult result, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSSearchUpdatesResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSUpdateDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSUpdateDetailsResponse")]
        void SetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSUpdateDetails", ReplyAction="http://tempuri.org/IServer/SetWSUSUpdateDetailsResponse")]
        System.IAsyncResult BeginSetWSUSUpdateDetails(string username, string password, string computerIdentifier, RalleZa.Types.WSUSUpdateDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSUpdateDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWSUSComputerGroups", ReplyAction="http://tempuri.org/IServer/SetWSUSComputerGroupsResponse")]
        void SetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWSUSComputerGroups", ReplyAction="http://tempuri.org/IServer/SetWSUSComputerGroupsResponse")]
        System.IAsyncResult BeginSetWSUSComputerGroups(string username, string password, string computerIdentifier, RalleZa.Types.WSUSComputerGroups groups, System.AsyncCallback callback, object asyncState);
        
        void EndSetWSUSComputerGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCVEInfoForKbArticles", ReplyAction="http://tempuri.org/IServer/GetCVEInfoForKbArticlesResponse")]
        RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] GetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetCVEInfoForKbArticles", ReplyAction="http://tempuri.org/IServer/GetCVEInfoForKbArticlesResponse")]
        System.IAsyncResult BeginGetCVEInfoForKbArticles(string username, string password, string computerIdentifier, int[] kbArticles, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.OSPatch.KbArticleCVEInfo[] EndGetCVEInfoForKbArticles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddons", ReplyAction="http://tempuri.org/IServer/GetAddonsResponse")]
        RalleZa.Types.Addons.AgentAddons GetAddons(string username, string password, string systemIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAddons", ReplyAction="http://tempuri.org/IServer/GetAddonsResponse")]
        System.IAsyncResult BeginGetAddons(string username, string password, string systemIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AgentAddons EndGetAddons(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddon", ReplyAction="http://tempuri.org/IServer/GetAddonResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus GetAddon(string username, string password, string systemIdentifier, int addonId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAddon", ReplyAction="http://tempuri.org/IServer/GetAddonResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        System.IAsyncResult BeginGetAddon(string username, string password, string systemIdentifier, int addonId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentStatus EndGetAddon(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddonSettings", ReplyAction="http://tempuri.org/IServer/GetAddonSettingsResponse")]
        RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAddonSettings", ReplyAction="http://tempuri.org/IServer/GetAddonSettingsResponse")]
        System.IAsyncResult BeginGetAddonSettings(string username, string password, string systemIdentifier, int addonTypeId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentSettingsDetails EndGetAddonSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAddonStatus", ReplyAction="http://tempuri.org/IServer/SetAddonStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus SetAddonStatus(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAddonStatus", ReplyAction="http://tempuri.org/IServer/SetAddonStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        System.IAsyncResult BeginSetAddonStatus(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatus status, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentStatus EndSetAddonStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAddonStatuses", ReplyAction="http://tempuri.org/IServer/SetAddonStatusesResponse")]
        RalleZa.Types.Addons.AddonAgentStatuses SetAddonStatuses(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAddonStatuses", ReplyAction="http://tempuri.org/IServer/SetAddonStatusesResponse")]
        System.IAsyncResult BeginSetAddonStatuses(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatuses statuses, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentStatuses EndSetAddonStatuses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAddonStatusDetails", ReplyAction="http://tempuri.org/IServer/SetAddonStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        RalleZa.Types.Addons.AddonAgentStatus SetAddonStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAddonStatusDetails", ReplyAction="http://tempuri.org/IServer/SetAddonStatusDetailsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Addons.AddonAgentStatusDetails))]
        System.IAsyncResult BeginSetAddonStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Addons.AddonAgentStatusDetails status, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentStatus EndSetAddonStatusDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddonLicense", ReplyAction="http://tempuri.org/IServer/GetAddonLicenseResponse")]
        RalleZa.Types.Addons.AddonAgentLicense GetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAddonLicense", ReplyAction="http://tempuri.org/IServer/GetAddonLicenseResponse")]
        System.IAsyncResult BeginGetAddonLicense(string username, string password, string systemIdentifier, int addonTypeId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentLicense EndGetAddonLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAddonGeneralSettings", ReplyAction="http://tempuri.org/IServer/GetAddonGeneralSettingsResponse")]
        RalleZa.Types.Addons.AddonAgentSettingsDetails GetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAddonGeneralSettings", ReplyAction="http://tempuri.org/IServer/GetAddonGeneralSettingsResponse")]
        System.IAsyncResult BeginGetAddonGeneralSettings(string username, string password, string systemIdentifier, int addonTypeId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Addons.AddonAgentSettingsDetails EndGetAddonGeneralSettings(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetDiscoveryProbeStatusDetails", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeStatusDetailsResponse")]
        void SetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetDiscoveryProbeStatusDetails", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeStatusDetailsResponse")]
        System.IAsyncResult BeginSetDiscoveryProbeStatusDetails(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatusDetails statusDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetDiscoveryProbeStatusDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetDiscoveryProbeStatus", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails))]
        void SetDiscoveryProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetDiscoveryProbeStatus", ReplyAction="http://tempuri.org/IServer/SetDiscoveryProbeStatusResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.Discovery.DiscoveryProbeStatusDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RalleZa.Types.NetworkMonitoring.NetworkMonitoringProbeStatusDetails))]
        System.IAsyncResult BeginSetDiscoveryProbeStatus(string username, string password, string systemIdentifier, RalleZa.Types.Discovery.DiscoveryProbeStatus status, System.AsyncCallback callback, object asyncState);
        
        void EndSetDiscoveryProbeStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAutomationTaskData", ReplyAction="http://tempuri.org/IServer/GetAutomationTaskDataResponse")]
        RalleZa.Types.AutomationTaskData GetAutomationTaskData(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAutomationTaskData", ReplyAction="http://tempuri.org/IServer/GetAutomationTaskDataResponse")]
        System.IAsyncResult BeginGetAutomationTaskData(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskSerialNumber taskSerial, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AutomationTaskData EndGetAutomationTaskData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationTaskProgress", ReplyAction="http://tempuri.org/IServer/SetAutomationTaskProgressResponse")]
        RalleZa.Types.AutomationSetTaskProgressResponse SetAutomationTaskProgress(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAutomationTaskProgress", ReplyAction="http://tempuri.org/IServer/SetAutomationTaskProgressResponse")]
        System.IAsyncResult BeginSetAutomationTaskProgress(string username, string password, string systemIdentifier, RalleZa.Types.AutomationTaskProgress progress, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AutomationSetTaskProgressResponse EndSetAutomationTaskProgress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationRunningTasks", ReplyAction="http://tempuri.org/IServer/SetAutomationRunningTasksResponse")]
        void SetAutomationRunningTasks(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAutomationRunningTasks", ReplyAction="http://tempuri.org/IServer/SetAutomationRunningTasksResponse")]
        System.IAsyncResult BeginSetAutomationRunningTasks(string username, string password, string systemIdentifier, RalleZa.Types.AutomationRunningTasks runningTasks, System.AsyncCallback callback, object asyncState);
        
        void EndSetAutomationRunningTasks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationAdHocExecutions", ReplyAction="http://tempuri.org/IServer/SetAutomationAdHocExecutionsResponse")]
        void SetAutomationAdHocExecutions(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAutomationAdHocExecutions", ReplyAction="http://tempuri.org/IServer/SetAutomationAdHocExecutionsResponse")]
        System.IAsyncResult BeginSetAutomationAdHocExecutions(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutions value, System.AsyncCallback callback, object asyncState);
        
        void EndSetAutomationAdHocExecutions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAutomationAdHocScriptData", ReplyAction="http://tempuri.org/IServer/GetAutomationAdHocScriptDataResponse")]
        RalleZa.Types.AutomationAdHocScriptData GetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAutomationAdHocScriptData", ReplyAction="http://tempuri.org/IServer/GetAutomationAdHocScriptDataResponse")]
        System.IAsyncResult BeginGetAutomationAdHocScriptData(string username, string password, string systemIdentifier, string scriptUUID, int accountId, string executionId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AutomationAdHocScriptData EndGetAutomationAdHocScriptData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationAdHocExecutionResult", ReplyAction="http://tempuri.org/IServer/SetAutomationAdHocExecutionResultResponse")]
        void SetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAutomationAdHocExecutionResult", ReplyAction="http://tempuri.org/IServer/SetAutomationAdHocExecutionResultResponse")]
        System.IAsyncResult BeginSetAutomationAdHocExecutionResult(string username, string password, string systemIdentifier, RalleZa.Types.AutomationAdHocExecutionResult value, int accountId, System.AsyncCallback callback, object asyncState);
        
        void EndSetAutomationAdHocExecutionResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAutomationWorkflowActionStatus", ReplyAction="http://tempuri.org/IServer/SetAutomationWorkflowActionStatusResponse")]
        RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAutomationWorkflowActionStatus", ReplyAction="http://tempuri.org/IServer/SetAutomationWorkflowActionStatusResponse")]
        System.IAsyncResult BeginSetAutomationWorkflowActionStatus(string username, string password, string systemIdentifier, RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters actionStatus, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse EndSetAutomationWorkflowActionStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfo", ReplyAction="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfoResponse")]
        RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfo", ReplyAction="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfoResponse")]
        System.IAsyncResult BeginGetManagedStorageFileDownloadInfo(string username, string password, string computerIdentifier, int fileId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo EndGetManagedStorageFileDownloadInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfoV2", ReplyAction="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfoV2Response")]
        RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo GetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfoV2", ReplyAction="http://tempuri.org/IServer/GetManagedStorageFileDownloadInfoV2Response")]
        System.IAsyncResult BeginGetManagedStorageFileDownloadInfoV2(string username, string password, string computerIdentifier, long fileId, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Automation.ManagedStorage.ManagedStorageFileDownloadInfo EndGetManagedStorageFileDownloadInfoV2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/IsValidAccount", ReplyAction="http://tempuri.org/IServer/IsValidAccountResponse")]
        bool IsValidAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/IsValidAccount", ReplyAction="http://tempuri.org/IServer/IsValidAccountResponse")]
        System.IAsyncResult BeginIsValidAccount(string username, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndIsValidAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ValidateAccountWithErrorMessage", ReplyAction="http://tempuri.org/IServer/ValidateAccountWithErrorMessageResponse")]
        string ValidateAccountWithErrorMessage(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ValidateAccountWithErrorMessage", ReplyAction="http://tempuri.org/IServer/ValidateAccountWithErrorMessageResponse")]
        System.IAsyncResult BeginValidateAccountWithErrorMessage(string username, string password, System.AsyncCallback callback, object asyncState);
        
        string EndValidateAccountWithErrorMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAccountInfo", ReplyAction="http://tempuri.org/IServer/GetAccountInfoResponse")]
        RalleZa.Types.AccountInfo GetAccountInfo(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAccountInfo", ReplyAction="http://tempuri.org/IServer/GetAccountInfoResponse")]
        System.IAsyncResult BeginGetAccountInfo(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AccountInfo EndGetAccountInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/UpdateAccountInfo", ReplyAction="http://tempuri.org/IServer/UpdateAccountInfoResponse")]
        bool UpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/UpdateAccountInfo", ReplyAction="http://tempuri.org/IServer/UpdateAccountInfoResponse")]
        System.IAsyncResult BeginUpdateAccountInfo(RalleZa.Types.AccountDetails accountDetails, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateAccountInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterOnline", ReplyAction="http://tempuri.org/IServer/RegisterOnlineResponse")]
        RalleZa.Types.Request[] RegisterOnline(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterOnline", ReplyAction="http://tempuri.org/IServer/RegisterOnlineResponse")]
        System.IAsyncResult BeginRegisterOnline(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Request[] EndRegisterOnline(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterComputer", ReplyAction="http://tempuri.org/IServer/RegisterComputerResponse")]
        RalleZa.Types.Request[] RegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterComputer", ReplyAction="http://tempuri.org/IServer/RegisterComputerResponse")]
        System.IAsyncResult BeginRegisterComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Request[] EndRegisterComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterWindowsComputer", ReplyAction="http://tempuri.org/IServer/RegisterWindowsComputerResponse")]
        RalleZa.Types.Request[] RegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterWindowsComputer", ReplyAction="http://tempuri.org/IServer/RegisterWindowsComputerResponse")]
        System.IAsyncResult BeginRegisterWindowsComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Request[] EndRegisterWindowsComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterLinuxComputer", ReplyAction="http://tempuri.org/IServer/RegisterLinuxComputerResponse")]
        RalleZa.Types.Request[] RegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterLinuxComputer", ReplyAction="http://tempuri.org/IServer/RegisterLinuxComputerResponse")]
        System.IAsyncResult BeginRegisterLinuxComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Request[] EndRegisterLinuxComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterMacComputer", ReplyAction="http://tempuri.org/IServer/RegisterMacComputerResponse")]
        RalleZa.Types.Request[] RegisterMacComputer(string username, string password, RalleZa.Types.ComputerInformation computer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterMacComputer", ReplyAction="http://tempuri.org/IServer/RegisterMacComputerResponse")]
        System.IAsyncResult BeginRegisterMacComputer(string username, string password, RalleZa.Types.ComputerInformation computer, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Request[] EndRegisterMacComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterNetworkInterfaces", ReplyAction="http://tempuri.org/IServer/RegisterNetworkInterfacesResponse")]
        void RegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterNetworkInterfaces", ReplyAction="http://tempuri.org/IServer/RegisterNetworkInterfacesResponse")]
        System.IAsyncResult BeginRegisterNetworkInterfaces(string username, string password, string computerIdentifier, string[] macAddresses, System.AsyncCallback callback, object asyncState);
        
        void EndRegisterNetworkInterfaces(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RegisterNetworkInterfacesV2", ReplyAction="http://tempuri.org/IServer/RegisterNetworkInterfacesV2Response")]
        void RegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RegisterNetworkInterfacesV2", ReplyAction="http://tempuri.org/IServer/RegisterNetworkInterfacesV2Response")]
        System.IAsyncResult BeginRegisterNetworkInterfacesV2(string username, string password, string computerIdentifier, RalleZa.Types.NetworkInterfacesData networkInterfacesData, System.AsyncCallback callback, object asyncState);
        
        void EndRegisterNetworkInterfacesV2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAllServices", ReplyAction="http://tempuri.org/IServer/SetAllServicesResponse")]
        void SetAllServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAllServices", ReplyAction="http://tempuri.org/IServer/SetAllServicesResponse")]
        System.IAsyncResult BeginSetAllServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services, System.AsyncCallback callback, object asyncState);
        
        void EndSetAllServices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetServices", ReplyAction="http://tempuri.org/IServer/SetServicesResponse")]
        void SetServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetServices", ReplyAction="http://tempuri.org/IServer/SetServicesResponse")]
        System.IAsyncResult BeginSetServices(string username, string password, string computerIdentifier, RalleZa.Types.InstalledServices services, System.AsyncCallback callback, object asyncState);
        
        void EndSetServices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetProcesses", ReplyAction="http://tempuri.org/IServer/SetProcessesResponse")]
        void SetProcesses(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetProcesses", ReplyAction="http://tempuri.org/IServer/SetProcessesResponse")]
        System.IAsyncResult BeginSetProcesses(string username, string password, string computerIdentifier, RalleZa.Types.RunningProcesses processes, System.AsyncCallback callback, object asyncState);
        
        void EndSetProcesses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetComputerDetails", ReplyAction="http://tempuri.org/IServer/SetComputerDetailsResponse")]
        void SetComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetComputerDetails", ReplyAction="http://tempuri.org/IServer/SetComputerDetailsResponse")]
        System.IAsyncResult BeginSetComputerDetails(string username, string password, string computerIdentifier, RalleZa.Types.ComputerDetails details, System.AsyncCallback callback, object asyncState);
        
        void EndSetComputerDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetHardwareInfo", ReplyAction="http://tempuri.org/IServer/SetHardwareInfoResponse")]
        void SetHardwareInfo(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetHardwareInfo", ReplyAction="http://tempuri.org/IServer/SetHardwareInfoResponse")]
        System.IAsyncResult BeginSetHardwareInfo(string username, string password, string computerIdentifier, RalleZa.Types.HardwareInfo hardwareInfo, System.AsyncCallback callback, object asyncState);
        
        void EndSetHardwareInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetHardwareHistory", ReplyAction="http://tempuri.org/IServer/SetHardwareHistoryResponse")]
        void SetHardwareHistory(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetHardwareHistory", ReplyAction="http://tempuri.org/IServer/SetHardwareHistoryResponse")]
        System.IAsyncResult BeginSetHardwareHistory(string username, string password, string computerIdentifier, RalleZa.Types.HardwareHistory history, System.AsyncCallback callback, object asyncState);
        
        void EndSetHardwareHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetHardDrives", ReplyAction="http://tempuri.org/IServer/SetHardDrivesResponse")]
        void SetHardDrives(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetHardDrives", ReplyAction="http://tempuri.org/IServer/SetHardDrivesResponse")]
        System.IAsyncResult BeginSetHardDrives(string username, string password, string computerIdentifier, RalleZa.Types.HardDrives hardDrives, System.AsyncCallback callback, object asyncState);
        
        void EndSetHardDrives(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRegisteredMobileDevices", ReplyAction="http://tempuri.org/IServer/GetRegisteredMobileDevicesResponse")]
        RalleZa.Types.MobileDevice[] GetRegisteredMobileDevices(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetRegisteredMobileDevices", ReplyAction="http://tempuri.org/IServer/GetRegisteredMobileDevicesResponse")]
        System.IAsyncResult BeginGetRegisteredMobileDevices(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.MobileDevice[] EndGetRegisteredMobileDevices(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/BlockUnblockMobileDevice", ReplyAction="http://tempuri.org/IServer/BlockUnblockMobileDeviceResponse")]
        bool BlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/BlockUnblockMobileDevice", ReplyAction="http://tempuri.org/IServer/BlockUnblockMobileDeviceResponse")]
        System.IAsyncResult BeginBlockUnblockMobileDevice(string username, string password, string mobileDeviceIdentifier, bool block, System.AsyncCallback callback, object asyncState);
        
        bool EndBlockUnblockMobileDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/DeleteMobileDevice", ReplyAction="http://tempuri.org/IServer/DeleteMobileDeviceResponse")]
        bool DeleteMobileDevice(string username, string password, string mobileDeviceIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/DeleteMobileDevice", ReplyAction="http://tempuri.org/IServer/DeleteMobileDeviceResponse")]
        System.IAsyncResult BeginDeleteMobileDevice(string username, string password, string mobileDeviceIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteMobileDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/IServer/GetMobileDeviceAccessPolicyResponse")]
        RalleZa.Types.MobileDeviceAccessPolicy GetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/IServer/GetMobileDeviceAccessPolicyResponse")]
        System.IAsyncResult BeginGetMobileDeviceAccessPolicy(string username, string password, string mobileDeviceIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.MobileDeviceAccessPolicy EndGetMobileDeviceAccessPolicy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/IServer/SetMobileDeviceAccessPolicyResponse")]
        bool SetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetMobileDeviceAccessPolicy", ReplyAction="http://tempuri.org/IServer/SetMobileDeviceAccessPolicyResponse")]
        System.IAsyncResult BeginSetMobileDeviceAccessPolicy(string username, string password, RalleZa.Types.MobileDeviceAccessPolicy mobileDevicePolicy, System.AsyncCallback callback, object asyncState);
        
        bool EndSetMobileDeviceAccessPolicy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRegisteredComputersAccountOnly", ReplyAction="http://tempuri.org/IServer/GetRegisteredComputersAccountOnlyResponse")]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputersAccountOnly(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetRegisteredComputersAccountOnly", ReplyAction="http://tempuri.org/IServer/GetRegisteredComputersAccountOnlyResponse")]
        System.IAsyncResult BeginGetRegisteredComputersAccountOnly(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ComputerInformation[] EndGetRegisteredComputersAccountOnly(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetRegisteredComputers", ReplyAction="http://tempuri.org/IServer/GetRegisteredComputersResponse")]
        RalleZa.Types.ComputerInformation[] GetRegisteredComputers(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetRegisteredComputers", ReplyAction="http://tempuri.org/IServer/GetRegisteredComputersResponse")]
        System.IAsyncResult BeginGetRegisteredComputers(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ComputerInformation[] EndGetRegisteredComputers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CompletelyRemoveRegisteredComputer", ReplyAction="http://tempuri.org/IServer/CompletelyRemoveRegisteredComputerResponse")]
        bool CompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/CompletelyRemoveRegisteredComputer", ReplyAction="http://tempuri.org/IServer/CompletelyRemoveRegisteredComputerResponse")]
        System.IAsyncResult BeginCompletelyRemoveRegisteredComputer(string username, string password, string computerIdentifier, string confirmationCode, System.AsyncCallback callback, object asyncState);
        
        bool EndCompletelyRemoveRegisteredComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/RemoveRegisteredComputer", ReplyAction="http://tempuri.org/IServer/RemoveRegisteredComputerResponse")]
        bool RemoveRegisteredComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/RemoveRegisteredComputer", ReplyAction="http://tempuri.org/IServer/RemoveRegisteredComputerResponse")]
        System.IAsyncResult BeginRemoveRegisteredComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveRegisteredComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ChangeEmailAddress", ReplyAction="http://tempuri.org/IServer/ChangeEmailAddressResponse")]
        bool ChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ChangeEmailAddress", ReplyAction="http://tempuri.org/IServer/ChangeEmailAddressResponse")]
        System.IAsyncResult BeginChangeEmailAddress(string username, string password, string activationCode, string newEmailAddress, System.AsyncCallback callback, object asyncState);
        
        bool EndChangeEmailAddress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/UsernameIsAvailable", ReplyAction="http://tempuri.org/IServer/UsernameIsAvailableResponse")]
        bool UsernameIsAvailable(string username);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/UsernameIsAvailable", ReplyAction="http://tempuri.org/IServer/UsernameIsAvailableResponse")]
        System.IAsyncResult BeginUsernameIsAvailable(string username, System.AsyncCallback callback, object asyncState);
        
        bool EndUsernameIsAvailable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/EmailAddressIsAvailable", ReplyAction="http://tempuri.org/IServer/EmailAddressIsAvailableResponse")]
        bool EmailAddressIsAvailable(string emailAddress);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/EmailAddressIsAvailable", ReplyAction="http://tempuri.org/IServer/EmailAddressIsAvailableResponse")]
        System.IAsyncResult BeginEmailAddressIsAvailable(string emailAddress, System.AsyncCallback callback, object asyncState);
        
        bool EndEmailAddressIsAvailable(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GenerateEmailActivationCode", ReplyAction="http://tempuri.org/IServer/GenerateEmailActivationCodeResponse")]
        string GenerateEmailActivationCode(string emailAddress, string fullName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GenerateEmailActivationCode", ReplyAction="http://tempuri.org/IServer/GenerateEmailActivationCodeResponse")]
        System.IAsyncResult BeginGenerateEmailActivationCode(string emailAddress, string fullName, System.AsyncCallback callback, object asyncState);
        
        string EndGenerateEmailActivationCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CreateAccount", ReplyAction="http://tempuri.org/IServer/CreateAccountResponse")]
        bool CreateAccount(RalleZa.Types.AccountDetails accountDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/CreateAccount", ReplyAction="http://tempuri.org/IServer/CreateAccountResponse")]
        System.IAsyncResult BeginCreateAccount(RalleZa.Types.AccountDetails accountDetails, System.AsyncCallback callback, object asyncState);
        
        bool EndCreateAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendNotificationToDevice", ReplyAction="http://tempuri.org/IServer/SendNotificationToDeviceResponse")]
        void SendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendNotificationToDevice", ReplyAction="http://tempuri.org/IServer/SendNotificationToDeviceResponse")]
        System.IAsyncResult BeginSendNotificationToDevice(string username, string password, string deviceIdentifier, string message, int badgeCount, System.AsyncCallback callback, object asyncState);
        
        void EndSendNotificationToDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendNotificationToAllDevices", ReplyAction="http://tempuri.org/IServer/SendNotificationToAllDevicesResponse")]
        void SendNotificationToAllDevices(string username, string password, string message, int badgeCount);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendNotificationToAllDevices", ReplyAction="http://tempuri.org/IServer/SendNotificationToAllDevicesResponse")]
        System.IAsyncResult BeginSendNotificationToAllDevices(string username, string password, string message, int badgeCount, System.AsyncCallback callback, object asyncState);
        
        void EndSendNotificationToAllDevices(System.IAsyncResult result);
        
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
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendNotification", ReplyAction="http://tempuri.org/IServer/SendNotificationResponse")]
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
        System.IAsyncResult BeginSendNotification(string username, string password, RalleZa.Types.Notification notification, System.AsyncCallback callback, object asyncState);
        
        bool EndSendNotification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/AddNotification", ReplyAction="http://tempuri.org/IServer/AddNotificationResponse")]
        bool AddNotification(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/AddNotification", ReplyAction="http://tempuri.org/IServer/AddNotificationResponse")]
        System.IAsyncResult BeginAddNotification(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string message, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndAddNotification(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/AddNotificationWithTitle", ReplyAction="http://tempuri.org/IServer/AddNotificationWithTitleResponse")]
        bool AddNotificationWithTitle(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/AddNotificationWithTitle", ReplyAction="http://tempuri.org/IServer/AddNotificationWithTitleResponse")]
        System.IAsyncResult BeginAddNotificationWithTitle(string username, string password, string notificationIdentifier, RalleZa.Types.NotificationPriority priority, string title, string message, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        bool EndAddNotificationWithTitle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCurrentNotifications", ReplyAction="http://tempuri.org/IServer/GetCurrentNotificationsResponse")]
        RalleZa.Types.Notification[] GetCurrentNotifications(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetCurrentNotifications", ReplyAction="http://tempuri.org/IServer/GetCurrentNotificationsResponse")]
        System.IAsyncResult BeginGetCurrentNotifications(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Notification[] EndGetCurrentNotifications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetCurrentNotificationsForComputer", ReplyAction="http://tempuri.org/IServer/GetCurrentNotificationsForComputerResponse")]
        RalleZa.Types.Notification[] GetCurrentNotificationsForComputer(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetCurrentNotificationsForComputer", ReplyAction="http://tempuri.org/IServer/GetCurrentNotificationsForComputerResponse")]
        System.IAsyncResult BeginGetCurrentNotificationsForComputer(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.Notification[] EndGetCurrentNotificationsForComputer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTasks", ReplyAction="http://tempuri.org/IServer/SetTasksResponse")]
        void SetTasks(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetTasks", ReplyAction="http://tempuri.org/IServer/SetTasksResponse")]
        System.IAsyncResult BeginSetTasks(string username, string password, string computerIdentifier, RalleZa.Types.Tasks tasks, System.AsyncCallback callback, object asyncState);
        
        void EndSetTasks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetLoggedInUsers", ReplyAction="http://tempuri.org/IServer/SetLoggedInUsersResponse")]
        void SetLoggedInUsers(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetLoggedInUsers", ReplyAction="http://tempuri.org/IServer/SetLoggedInUsersResponse")]
        System.IAsyncResult BeginSetLoggedInUsers(string username, string password, string computerIdentifier, RalleZa.Types.LoggedInUsers users, System.AsyncCallback callback, object asyncState);
        
        void EndSetLoggedInUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkStatuses", ReplyAction="http://tempuri.org/IServer/SetNetworkStatusesResponse")]
        void SetNetworkStatuses(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetNetworkStatuses", ReplyAction="http://tempuri.org/IServer/SetNetworkStatusesResponse")]
        System.IAsyncResult BeginSetNetworkStatuses(string username, string password, string computerIdentifier, RalleZa.Types.NetworkStatuses statuses, System.AsyncCallback callback, object asyncState);
        
        void EndSetNetworkStatuses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetTerminalState", ReplyAction="http://tempuri.org/IServer/SetTerminalStateResponse")]
        void SetTerminalState(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetTerminalState", ReplyAction="http://tempuri.org/IServer/SetTerminalStateResponse")]
        System.IAsyncResult BeginSetTerminalState(string username, string password, string computerIdentifier, RalleZa.Types.TerminalState state, System.AsyncCallback callback, object asyncState);
        
        void EndSetTerminalState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPowerShellState", ReplyAction="http://tempuri.org/IServer/SetPowerShellStateResponse")]
        void SetPowerShellState(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPowerShellState", ReplyAction="http://tempuri.org/IServer/SetPowerShellStateResponse")]
        System.IAsyncResult BeginSetPowerShellState(string username, string password, string computerIdentifier, RalleZa.Types.PowerShellState state, System.AsyncCallback callback, object asyncState);
        
        void EndSetPowerShellState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogSources", ReplyAction="http://tempuri.org/IServer/SetEventLogSourcesResponse")]
        void SetEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetEventLogSources", ReplyAction="http://tempuri.org/IServer/SetEventLogSourcesResponse")]
        System.IAsyncResult BeginSetEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources, System.AsyncCallback callback, object asyncState);
        
        void EndSetEventLogSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAllEventLogSources", ReplyAction="http://tempuri.org/IServer/SetAllEventLogSourcesResponse")]
        void SetAllEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAllEventLogSources", ReplyAction="http://tempuri.org/IServer/SetAllEventLogSourcesResponse")]
        System.IAsyncResult BeginSetAllEventLogSources(string username, string password, string computerIdentifier, RalleZa.Types.EventLogSources eventLogSources, System.AsyncCallback callback, object asyncState);
        
        void EndSetAllEventLogSources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogItems", ReplyAction="http://tempuri.org/IServer/SetEventLogItemsResponse")]
        void SetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetEventLogItems", ReplyAction="http://tempuri.org/IServer/SetEventLogItemsResponse")]
        System.IAsyncResult BeginSetEventLogItems(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, RalleZa.Types.EventLogItem[] eventLogItems, System.AsyncCallback callback, object asyncState);
        
        void EndSetEventLogItems(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogItemsByType", ReplyAction="http://tempuri.org/IServer/SetEventLogItemsByTypeResponse")]
        void SetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetEventLogItemsByType", ReplyAction="http://tempuri.org/IServer/SetEventLogItemsByTypeResponse")]
        System.IAsyncResult BeginSetEventLogItemsByType(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int fromIndex, bool includeErrors, bool includeWarnings, bool includeInformations, RalleZa.Types.EventLogItem[] eventLogItems, System.AsyncCallback callback, object asyncState);
        
        void EndSetEventLogItemsByType(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetEventLogItemDetails", ReplyAction="http://tempuri.org/IServer/SetEventLogItemDetailsResponse")]
        void SetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetEventLogItemDetails", ReplyAction="http://tempuri.org/IServer/SetEventLogItemDetailsResponse")]
        System.IAsyncResult BeginSetEventLogItemDetails(string username, string password, string computerIdentifier, string deviceIdentifier, string eventLogSourceIdentifier, int index, RalleZa.Types.EventLogItemDetails eventLogItemDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetEventLogItemDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CheckForUpdate2", ReplyAction="http://tempuri.org/IServer/CheckForUpdate2Response")]
        RalleZa.Types.ServiceUpdateInfo CheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/CheckForUpdate2", ReplyAction="http://tempuri.org/IServer/CheckForUpdate2Response")]
        System.IAsyncResult BeginCheckForUpdate2(RalleZa.Types.ServiceCurrentInfo info, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ServiceUpdateInfo EndCheckForUpdate2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/CheckForUpdate", ReplyAction="http://tempuri.org/IServer/CheckForUpdateResponse")]
        RalleZa.Types.ServiceUpdateInfo CheckForUpdate(int computerType, string currentVersion);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/CheckForUpdate", ReplyAction="http://tempuri.org/IServer/CheckForUpdateResponse")]
        System.IAsyncResult BeginCheckForUpdate(int computerType, string currentVersion, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ServiceUpdateInfo EndCheckForUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetCPUHistory", ReplyAction="http://tempuri.org/IServer/SetCPUHistoryResponse")]
        void SetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetCPUHistory", ReplyAction="http://tempuri.org/IServer/SetCPUHistoryResponse")]
        System.IAsyncResult BeginSetCPUHistory(string username, string password, string computerIdentifier, RalleZa.Types.CPUHistory cpuHistory, System.AsyncCallback callback, object asyncState);
        
        void EndSetCPUHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetMemoryHistory", ReplyAction="http://tempuri.org/IServer/SetMemoryHistoryResponse")]
        void SetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetMemoryHistory", ReplyAction="http://tempuri.org/IServer/SetMemoryHistoryResponse")]
        System.IAsyncResult BeginSetMemoryHistory(string username, string password, string computerIdentifier, RalleZa.Types.MemoryHistory memoryHistory, System.AsyncCallback callback, object asyncState);
        
        void EndSetMemoryHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetNetworkHistory", ReplyAction="http://tempuri.org/IServer/SetNetworkHistoryResponse")]
        void SetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetNetworkHistory", ReplyAction="http://tempuri.org/IServer/SetNetworkHistoryResponse")]
        System.IAsyncResult BeginSetNetworkHistory(string username, string password, string computerIdentifier, RalleZa.Types.NetworkHistory networkHistory, System.AsyncCallback callback, object asyncState);
        
        void EndSetNetworkHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingHistory", ReplyAction="http://tempuri.org/IServer/SetPingHistoryResponse")]
        void SetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPingHistory", ReplyAction="http://tempuri.org/IServer/SetPingHistoryResponse")]
        System.IAsyncResult BeginSetPingHistory(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory pingHistory, System.AsyncCallback callback, object asyncState);
        
        void EndSetPingHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPingHistories", ReplyAction="http://tempuri.org/IServer/SetPingHistoriesResponse")]
        void SetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPingHistories", ReplyAction="http://tempuri.org/IServer/SetPingHistoriesResponse")]
        System.IAsyncResult BeginSetPingHistories(string username, string password, string computerIdentifier, RalleZa.Types.PingHistory[] pingHistories, System.AsyncCallback callback, object asyncState);
        
        void EndSetPingHistories(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAssociatedAccounts", ReplyAction="http://tempuri.org/IServer/GetAssociatedAccountsResponse")]
        RalleZa.Types.AssociatedAccount[] GetAssociatedAccounts(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAssociatedAccounts", ReplyAction="http://tempuri.org/IServer/GetAssociatedAccountsResponse")]
        System.IAsyncResult BeginGetAssociatedAccounts(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AssociatedAccount[] EndGetAssociatedAccounts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAssociatedAccounts", ReplyAction="http://tempuri.org/IServer/SetAssociatedAccountsResponse")]
        bool SetAssociatedAccounts(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAssociatedAccounts", ReplyAction="http://tempuri.org/IServer/SetAssociatedAccountsResponse")]
        System.IAsyncResult BeginSetAssociatedAccounts(string username, string password, RalleZa.Types.AssociatedAccount[] associatedAccounts, System.AsyncCallback callback, object asyncState);
        
        bool EndSetAssociatedAccounts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendPasswordResetCode", ReplyAction="http://tempuri.org/IServer/SendPasswordResetCodeResponse")]
        bool SendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendPasswordResetCode", ReplyAction="http://tempuri.org/IServer/SendPasswordResetCodeResponse")]
        System.IAsyncResult BeginSendPasswordResetCode(string username, string emailAddress, string computerIdentifier, string requestCode, System.AsyncCallback callback, object asyncState);
        
        bool EndSendPasswordResetCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ResetPassword", ReplyAction="http://tempuri.org/IServer/ResetPasswordResponse")]
        bool ResetPassword(string username, string resetCode, string computerIdentifier, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ResetPassword", ReplyAction="http://tempuri.org/IServer/ResetPasswordResponse")]
        System.IAsyncResult BeginResetPassword(string username, string resetCode, string computerIdentifier, string newPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndResetPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/HasFeatures", ReplyAction="http://tempuri.org/IServer/HasFeaturesResponse")]
        RalleZa.Types.FeatureType[] HasFeatures(RalleZa.Types.FeatureType[] features);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/HasFeatures", ReplyAction="http://tempuri.org/IServer/HasFeaturesResponse")]
        System.IAsyncResult BeginHasFeatures(RalleZa.Types.FeatureType[] features, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.FeatureType[] EndHasFeatures(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetAgentCommunicationData", ReplyAction="http://tempuri.org/IServer/GetAgentCommunicationDataResponse")]
        RalleZa.Types.AgentCommunicationData GetAgentCommunicationData(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetAgentCommunicationData", ReplyAction="http://tempuri.org/IServer/GetAgentCommunicationDataResponse")]
        System.IAsyncResult BeginGetAgentCommunicationData(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.AgentCommunicationData EndGetAgentCommunicationData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerInfo", ReplyAction="http://tempuri.org/IServer/GetServerInfoResponse")]
        RalleZa.Types.ServerInfo GetServerInfo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetServerInfo", ReplyAction="http://tempuri.org/IServer/GetServerInfoResponse")]
        System.IAsyncResult BeginGetServerInfo(System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ServerInfo EndGetServerInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerModulesInfo", ReplyAction="http://tempuri.org/IServer/GetServerModulesInfoResponse")]
        RalleZa.Types.ServerModulesInfo GetServerModulesInfo(RalleZa.Types.AgentOSType osType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetServerModulesInfo", ReplyAction="http://tempuri.org/IServer/GetServerModulesInfoResponse")]
        System.IAsyncResult BeginGetServerModulesInfo(RalleZa.Types.AgentOSType osType, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ServerModulesInfo EndGetServerModulesInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerModuleInfo", ReplyAction="http://tempuri.org/IServer/GetServerModuleInfoResponse")]
        RalleZa.Types.ServerModuleInfo GetServerModuleInfo(int serverModuleType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetServerModuleInfo", ReplyAction="http://tempuri.org/IServer/GetServerModuleInfoResponse")]
        System.IAsyncResult BeginGetServerModuleInfo(int serverModuleType, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ServerModuleInfo EndGetServerModuleInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetServerInfoForAccount", ReplyAction="http://tempuri.org/IServer/GetServerInfoForAccountResponse")]
        RalleZa.Types.ServerInfo GetServerInfoForAccount(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetServerInfoForAccount", ReplyAction="http://tempuri.org/IServer/GetServerInfoForAccountResponse")]
        System.IAsyncResult BeginGetServerInfoForAccount(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.ServerInfo EndGetServerInfoForAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPortStatuses", ReplyAction="http://tempuri.org/IServer/SetPortStatusesResponse")]
        void SetPortStatuses(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPortStatuses", ReplyAction="http://tempuri.org/IServer/SetPortStatusesResponse")]
        System.IAsyncResult BeginSetPortStatuses(string username, string password, string computerIdentifier, RalleZa.Types.PortStatuses portStatues, System.AsyncCallback callback, object asyncState);
        
        void EndSetPortStatuses(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIISDetails", ReplyAction="http://tempuri.org/IServer/SetIISDetailsResponse")]
        void SetIISDetails(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetIISDetails", ReplyAction="http://tempuri.org/IServer/SetIISDetailsResponse")]
        System.IAsyncResult BeginSetIISDetails(string username, string password, string computerIdentifier, RalleZa.Types.IISDetails iisDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetIISDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIISWebSites", ReplyAction="http://tempuri.org/IServer/SetIISWebSitesResponse")]
        void SetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetIISWebSites", ReplyAction="http://tempuri.org/IServer/SetIISWebSitesResponse")]
        System.IAsyncResult BeginSetIISWebSites(string username, string password, string computerIdentifier, RalleZa.Types.IISWebSites iisWebSites, System.AsyncCallback callback, object asyncState);
        
        void EndSetIISWebSites(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIISApplicationPools", ReplyAction="http://tempuri.org/IServer/SetIISApplicationPoolsResponse")]
        void SetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetIISApplicationPools", ReplyAction="http://tempuri.org/IServer/SetIISApplicationPoolsResponse")]
        System.IAsyncResult BeginSetIISApplicationPools(string username, string password, string computerIdentifier, RalleZa.Types.IISApplicationPools iisApplicationPools, System.AsyncCallback callback, object asyncState);
        
        void EndSetIISApplicationPools(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportError", ReplyAction="http://tempuri.org/IServer/ReportErrorResponse")]
        void ReportError(RalleZa.Types.ErrorType error);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportError", ReplyAction="http://tempuri.org/IServer/ReportErrorResponse")]
        System.IAsyncResult BeginReportError(RalleZa.Types.ErrorType error, System.AsyncCallback callback, object asyncState);
        
        void EndReportError(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReportErrors", ReplyAction="http://tempuri.org/IServer/ReportErrorsResponse")]
        void ReportErrors(string username, string password, RalleZa.Types.ErrorType error);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReportErrors", ReplyAction="http://tempuri.org/IServer/ReportErrorsResponse")]
        System.IAsyncResult BeginReportErrors(string username, string password, RalleZa.Types.ErrorType error, System.AsyncCallback callback, object asyncState);
        
        void EndReportErrors(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetIPRestrictions", ReplyAction="http://tempuri.org/IServer/GetIPRestrictionsResponse")]
        RalleZa.Types.IPRestriction[] GetIPRestrictions(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetIPRestrictions", ReplyAction="http://tempuri.org/IServer/GetIPRestrictionsResponse")]
        System.IAsyncResult BeginGetIPRestrictions(string username, string password, System.AsyncCallback callback, object asyncState);
        
        RalleZa.Types.IPRestriction[] EndGetIPRestrictions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetIPRestrictions", ReplyAction="http://tempuri.org/IServer/SetIPRestrictionsResponse")]
        bool SetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetIPRestrictions", ReplyAction="http://tempuri.org/IServer/SetIPRestrictionsResponse")]
        System.IAsyncResult BeginSetIPRestrictions(string username, string password, RalleZa.Types.IPRestriction[] ipRestrictions, System.AsyncCallback callback, object asyncState);
        
        bool EndSetIPRestrictions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADDetails", ReplyAction="http://tempuri.org/IServer/SetADDetailsResponse")]
        void SetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADDetails", ReplyAction="http://tempuri.org/IServer/SetADDetailsResponse")]
        System.IAsyncResult BeginSetADDetails(string username, string password, string computerIdentifier, RalleZa.Types.ADDetails adDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetADDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADUserSearchResult", ReplyAction="http://tempuri.org/IServer/SetADUserSearchResultResponse")]
        void SetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADUserSearchResult", ReplyAction="http://tempuri.org/IServer/SetADUserSearchResultResponse")]
        System.IAsyncResult BeginSetADUserSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADUserSearchResult searchResult, System.AsyncCallback callback, object asyncState);
        
        void EndSetADUserSearchResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADLockedUsers", ReplyAction="http://tempuri.org/IServer/SetADLockedUsersResponse")]
        void SetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADLockedUsers", ReplyAction="http://tempuri.org/IServer/SetADLockedUsersResponse")]
        System.IAsyncResult BeginSetADLockedUsers(string username, string password, string computerIdentifier, RalleZa.Types.ADLockedUsers lockedUsers, System.AsyncCallback callback, object asyncState);
        
        void EndSetADLockedUsers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADUser", ReplyAction="http://tempuri.org/IServer/SetADUserResponse")]
        void SetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADUser", ReplyAction="http://tempuri.org/IServer/SetADUserResponse")]
        System.IAsyncResult BeginSetADUser(string username, string password, string computerIdentifier, RalleZa.Types.ADUser adUser, System.AsyncCallback callback, object asyncState);
        
        void EndSetADUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADGroupSearchResult", ReplyAction="http://tempuri.org/IServer/SetADGroupSearchResultResponse")]
        void SetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADGroupSearchResult", ReplyAction="http://tempuri.org/IServer/SetADGroupSearchResultResponse")]
        System.IAsyncResult BeginSetADGroupSearchResult(string username, string password, string computerIdentifier, RalleZa.Types.ADGroupSearchResult searchResult, System.AsyncCallback callback, object asyncState);
        
        void EndSetADGroupSearchResult(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADGroup", ReplyAction="http://tempuri.org/IServer/SetADGroupResponse")]
        void SetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADGroup", ReplyAction="http://tempuri.org/IServer/SetADGroupResponse")]
        System.IAsyncResult BeginSetADGroup(string username, string password, string computerIdentifier, RalleZa.Types.ADGroup adGroup, System.AsyncCallback callback, object asyncState);
        
        void EndSetADGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetADUserGroups", ReplyAction="http://tempuri.org/IServer/SetADUserGroupsResponse")]
        void SetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetADUserGroups", ReplyAction="http://tempuri.org/IServer/SetADUserGroupsResponse")]
        System.IAsyncResult BeginSetADUserGroups(string username, string password, string computerIdentifier, RalleZa.Types.ADUserGroups adUserGroups, System.AsyncCallback callback, object asyncState);
        
        void EndSetADUserGroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/SetPCConfigurationXmlResponse")]
        void SetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/SetPCConfigurationXmlResponse")]
        System.IAsyncResult BeginSetPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml, System.AsyncCallback callback, object asyncState);
        
        void EndSetPCConfigurationXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPCConfigurationXmlWithParameters", ReplyAction="http://tempuri.org/IServer/SetPCConfigurationXmlWithParametersResponse")]
        void SetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPCConfigurationXmlWithParameters", ReplyAction="http://tempuri.org/IServer/SetPCConfigurationXmlWithParametersResponse")]
        System.IAsyncResult BeginSetPCConfigurationXmlWithParameters(string username, string password, string computerIdentifier, string pcConfigurationXml, RalleZa.Types.PCConfigurationXmlParameters parameters, System.AsyncCallback callback, object asyncState);
        
        void EndSetPCConfigurationXmlWithParameters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/GetPCConfigurationXmlResponse")]
        string GetPCConfigurationXml(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/GetPCConfigurationXmlResponse")]
        System.IAsyncResult BeginGetPCConfigurationXml(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        string EndGetPCConfigurationXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/ReloadPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/ReloadPCConfigurationXmlResponse")]
        void ReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/ReloadPCConfigurationXml", ReplyAction="http://tempuri.org/IServer/ReloadPCConfigurationXmlResponse")]
        System.IAsyncResult BeginReloadPCConfigurationXml(string username, string password, string computerIdentifier, string pcConfigurationXml, System.AsyncCallback callback, object asyncState);
        
        void EndReloadPCConfigurationXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/GetPCConfigurationXmlToReload", ReplyAction="http://tempuri.org/IServer/GetPCConfigurationXmlToReloadResponse")]
        string GetPCConfigurationXmlToReload(string username, string password, string computerIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/GetPCConfigurationXmlToReload", ReplyAction="http://tempuri.org/IServer/GetPCConfigurationXmlToReloadResponse")]
        System.IAsyncResult BeginGetPCConfigurationXmlToReload(string username, string password, string computerIdentifier, System.AsyncCallback callback, object asyncState);
        
        string EndGetPCConfigurationXmlToReload(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFolderContent", ReplyAction="http://tempuri.org/IServer/SetFolderContentResponse")]
        void SetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetFolderContent", ReplyAction="http://tempuri.org/IServer/SetFolderContentResponse")]
        System.IAsyncResult BeginSetFolderContent(string username, string password, string computerIdentifier, RalleZa.Types.FolderContent folderContents, System.AsyncCallback callback, object asyncState);
        
        void EndSetFolderContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFolderContentV2", ReplyAction="http://tempuri.org/IServer/SetFolderContentV2Response")]
        void SetFolderContentV2(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetFolderContentV2", ReplyAction="http://tempuri.org/IServer/SetFolderContentV2Response")]
        System.IAsyncResult BeginSetFolderContentV2(string username, string password, string computerIdentifier, RalleZa.Types.FolderContentV2 folderContents, System.AsyncCallback callback, object asyncState);
        
        void EndSetFolderContentV2(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFileContent", ReplyAction="http://tempuri.org/IServer/SetFileContentResponse")]
        void SetFileContent(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetFileContent", ReplyAction="http://tempuri.org/IServer/SetFileContentResponse")]
        System.IAsyncResult BeginSetFileContent(string username, string password, string computerIdentifier, RalleZa.Types.FileContent fileContent, System.AsyncCallback callback, object asyncState);
        
        void EndSetFileContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SendDiagnosticLogsPackage", ReplyAction="http://tempuri.org/IServer/SendDiagnosticLogsPackageResponse")]
        void SendDiagnosticLogsPackage(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SendDiagnosticLogsPackage", ReplyAction="http://tempuri.org/IServer/SendDiagnosticLogsPackageResponse")]
        System.IAsyncResult BeginSendDiagnosticLogsPackage(string username, string password, string computerIdentifier, string fetchIdentifier, RalleZa.Types.FileContent fileContent, System.AsyncCallback callback, object asyncState);
        
        void EndSendDiagnosticLogsPackage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetFileTail", ReplyAction="http://tempuri.org/IServer/SetFileTailResponse")]
        void SetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetFileTail", ReplyAction="http://tempuri.org/IServer/SetFileTailResponse")]
        System.IAsyncResult BeginSetFileTail(string username, string password, string computerIdentifier, RalleZa.Types.FileTail fileTail, System.AsyncCallback callback, object asyncState);
        
        void EndSetFileTail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetWUUpdatesStatus", ReplyAction="http://tempuri.org/IServer/SetWUUpdatesStatusResponse")]
        void SetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetWUUpdatesStatus", ReplyAction="http://tempuri.org/IServer/SetWUUpdatesStatusResponse")]
        System.IAsyncResult BeginSetWUUpdatesStatus(string username, string password, string computerIdentifier, RalleZa.Types.WUStatus wuUpdatesStatus, System.AsyncCallback callback, object asyncState);
        
        void EndSetWUUpdatesStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeServers", ReplyAction="http://tempuri.org/IServer/SetExchangeServersResponse")]
        void SetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeServers", ReplyAction="http://tempuri.org/IServer/SetExchangeServersResponse")]
        System.IAsyncResult BeginSetExchangeServers(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServers servers, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeServers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxes", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxesResponse")]
        void SetExchangeMailboxes(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeMailboxes", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxesResponse")]
        System.IAsyncResult BeginSetExchangeMailboxes(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxesSearchResult mailboxes, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeMailboxes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailbox", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxResponse")]
        void SetExchangeMailbox(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeMailbox", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxResponse")]
        System.IAsyncResult BeginSetExchangeMailbox(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailbox mailbox, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeMailbox(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxStatistics", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxStatisticsResponse")]
        void SetExchangeMailboxStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeMailboxStatistics", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxStatisticsResponse")]
        System.IAsyncResult BeginSetExchangeMailboxStatistics(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxStatistics statistics, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeMailboxStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxMAPIConnectivity", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxMAPIConnectivityResponse")]
        void SetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeMailboxMAPIConnectivity", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxMAPIConnectivityResponse")]
        System.IAsyncResult BeginSetExchangeMailboxMAPIConnectivity(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxMAPIConnectivity connectivity, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeMailboxMAPIConnectivity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeActiveQueues", ReplyAction="http://tempuri.org/IServer/SetExchangeActiveQueuesResponse")]
        void SetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeActiveQueues", ReplyAction="http://tempuri.org/IServer/SetExchangeActiveQueuesResponse")]
        System.IAsyncResult BeginSetExchangeActiveQueues(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueues queues, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeActiveQueues(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeDatabases", ReplyAction="http://tempuri.org/IServer/SetExchangeDatabasesResponse")]
        void SetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeDatabases", ReplyAction="http://tempuri.org/IServer/SetExchangeDatabasesResponse")]
        System.IAsyncResult BeginSetExchangeDatabases(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabases databases, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeDatabases(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeDatabase", ReplyAction="http://tempuri.org/IServer/SetExchangeDatabaseResponse")]
        void SetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeDatabase", ReplyAction="http://tempuri.org/IServer/SetExchangeDatabaseResponse")]
        System.IAsyncResult BeginSetExchangeDatabase(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeDatabase database, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeDatabase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeQueue", ReplyAction="http://tempuri.org/IServer/SetExchangeQueueResponse")]
        void SetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeQueue", ReplyAction="http://tempuri.org/IServer/SetExchangeQueueResponse")]
        System.IAsyncResult BeginSetExchangeQueue(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeQueue queue, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeQueue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeServerHealth", ReplyAction="http://tempuri.org/IServer/SetExchangeServerHealthResponse")]
        void SetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeServerHealth", ReplyAction="http://tempuri.org/IServer/SetExchangeServerHealthResponse")]
        System.IAsyncResult BeginSetExchangeServerHealth(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerHealth health, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeServerHealth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeMailboxProtocols", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxProtocolsResponse")]
        void SetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeMailboxProtocols", ReplyAction="http://tempuri.org/IServer/SetExchangeMailboxProtocolsResponse")]
        System.IAsyncResult BeginSetExchangeMailboxProtocols(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeMailboxProtocols protocols, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeMailboxProtocols(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeReplicationHealthTestResults", ReplyAction="http://tempuri.org/IServer/SetExchangeReplicationHealthTestResultsResponse")]
        void SetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeReplicationHealthTestResults", ReplyAction="http://tempuri.org/IServer/SetExchangeReplicationHealthTestResultsResponse")]
        System.IAsyncResult BeginSetExchangeReplicationHealthTestResults(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReplicationTestResults results, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeReplicationHealthTestResults(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeServerTransportLimits", ReplyAction="http://tempuri.org/IServer/SetExchangeServerTransportLimitsResponse")]
        void SetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeServerTransportLimits", ReplyAction="http://tempuri.org/IServer/SetExchangeServerTransportLimitsResponse")]
        System.IAsyncResult BeginSetExchangeServerTransportLimits(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeServerTransportLimits limits, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeServerTransportLimits(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeReceiveConnectors", ReplyAction="http://tempuri.org/IServer/SetExchangeReceiveConnectorsResponse")]
        void SetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeReceiveConnectors", ReplyAction="http://tempuri.org/IServer/SetExchangeReceiveConnectorsResponse")]
        System.IAsyncResult BeginSetExchangeReceiveConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnectors connectors, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeReceiveConnectors(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeReceiveConnector", ReplyAction="http://tempuri.org/IServer/SetExchangeReceiveConnectorResponse")]
        void SetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeReceiveConnector", ReplyAction="http://tempuri.org/IServer/SetExchangeReceiveConnectorResponse")]
        System.IAsyncResult BeginSetExchangeReceiveConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeReceiveConnector connector, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeReceiveConnector(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeSendConnectors", ReplyAction="http://tempuri.org/IServer/SetExchangeSendConnectorsResponse")]
        void SetExchangeSendConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeSendConnectors", ReplyAction="http://tempuri.org/IServer/SetExchangeSendConnectorsResponse")]
        System.IAsyncResult BeginSetExchangeSendConnectors(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnectors connectors, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeSendConnectors(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetExchangeSendConnector", ReplyAction="http://tempuri.org/IServer/SetExchangeSendConnectorResponse")]
        void SetExchangeSendConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnector connector);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetExchangeSendConnector", ReplyAction="http://tempuri.org/IServer/SetExchangeSendConnectorResponse")]
        System.IAsyncResult BeginSetExchangeSendConnector(string username, string password, string computerIdentifier, RalleZa.Types.ExchangeSendConnector connector, System.AsyncCallback callback, object asyncState);
        
        void EndSetExchangeSendConnector(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetAllPerformanceCounterCategories", ReplyAction="http://tempuri.org/IServer/SetAllPerformanceCounterCategoriesResponse")]
        void SetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.PerformanceCounters.PerformanceCounterCategories categories);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetAllPerformanceCounterCategories", ReplyAction="http://tempuri.org/IServer/SetAllPerformanceCounterCategoriesResponse")]
        System.IAsyncResult BeginSetAllPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.PerformanceCounters.PerformanceCounterCategories categories, System.AsyncCallback callback, object asyncState);
        
        void EndSetAllPerformanceCounterCategories(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterInstances", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterInstancesResponse")]
        void SetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPerformanceCounterInstances", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterInstancesResponse")]
        System.IAsyncResult BeginSetPerformanceCounterInstances(string username, string password, string computerIdentifier, string categoryName, RalleZa.Types.PerformanceCounters.PerformanceCounterInstances instances, System.AsyncCallback callback, object asyncState);
        
        void EndSetPerformanceCounterInstances(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounters", ReplyAction="http://tempuri.org/IServer/SetPerformanceCountersResponse")]
        void SetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPerformanceCounters", ReplyAction="http://tempuri.org/IServer/SetPerformanceCountersResponse")]
        System.IAsyncResult BeginSetPerformanceCounters(string username, string password, string computerIdentifier, string categoryName, string instanceName, RalleZa.Types.PerformanceCounters.PerformanceCounters counters, System.AsyncCallback callback, object asyncState);
        
        void EndSetPerformanceCounters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterCategories", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterCategoriesResponse")]
        void SetPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPerformanceCounterCategories", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterCategoriesResponse")]
        System.IAsyncResult BeginSetPerformanceCounterCategories(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategories categories, System.AsyncCallback callback, object asyncState);
        
        void EndSetPerformanceCounterCategories(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterCategory", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterCategoryResponse")]
        void SetPerformanceCounterCategory(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPerformanceCounterCategory", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterCategoryResponse")]
        System.IAsyncResult BeginSetPerformanceCounterCategory(string username, string password, string computerIdentifier, RalleZa.Types.CounterCategory category, System.AsyncCallback callback, object asyncState);
        
        void EndSetPerformanceCounterCategory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetPerformanceCounterHistory", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterHistoryResponse")]
        void SetPerformanceCounterHistory(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetPerformanceCounterHistory", ReplyAction="http://tempuri.org/IServer/SetPerformanceCounterHistoryResponse")]
        System.IAsyncResult BeginSetPerformanceCounterHistory(string username, string password, string computerIdentifier, RalleZa.Types.CounterHistory history, System.AsyncCallback callback, object asyncState);
        
        void EndSetPerformanceCounterHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetInstalledApplications", ReplyAction="http://tempuri.org/IServer/SetInstalledApplicationsResponse")]
        void SetInstalledApplications(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetInstalledApplications", ReplyAction="http://tempuri.org/IServer/SetInstalledApplicationsResponse")]
        System.IAsyncResult BeginSetInstalledApplications(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplications installedApplications, System.AsyncCallback callback, object asyncState);
        
        void EndSetInstalledApplications(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetInstalledApplicationDetails", ReplyAction="http://tempuri.org/IServer/SetInstalledApplicationDetailsResponse")]
        void SetInstalledApplicationDetails(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetInstalledApplicationDetails", ReplyAction="http://tempuri.org/IServer/SetInstalledApplicationDetailsResponse")]
        System.IAsyncResult BeginSetInstalledApplicationDetails(string username, string password, string computerIdentifier, RalleZa.Types.InstalledApplicationDetails installedApplicationDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetInstalledApplicationDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVirtualServer", ReplyAction="http://tempuri.org/IServer/SetVirtualServerResponse")]
        void SetVirtualServer(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVirtualServer", ReplyAction="http://tempuri.org/IServer/SetVirtualServerResponse")]
        System.IAsyncResult BeginSetVirtualServer(string username, string password, string computerIdentifier, RalleZa.Types.VirtualServer virtualServer, System.AsyncCallback callback, object asyncState);
        
        void EndSetVirtualServer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServer/SetVirtualMachineDetails", ReplyAction="http://tempuri.org/IServer/SetVirtualMachineDetailsResponse")]
        void SetVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IServer/SetVirtualMachineDetails", ReplyAction="http://tempuri.org/IServer/SetVirtualMachineDetailsResponse")]
        System.IAsyncResult BeginSetVirtualMachineDetails(string username, string password, string computerIdentifier, RalleZa.Types.VirtualMachineDetails virtualMachineDetails, System.AsyncCallback callback, object asyncState);
        
        void EndSetVirtualMachineDetails(System.IAsyncResult result);
    }
}
