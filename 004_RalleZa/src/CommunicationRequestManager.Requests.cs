using System;
using System.Collections.Generic;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.Bitdefender;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using RalleZa.Types.Automation.AgentActionStatus;
using RalleZa.Types.GroupPolicies;
using RalleZa.Types.NetworkMonitoring;
using Event = RalleZa.Types.Unexpected.Event;

/// <summary>
/// The requests whose answers the agent waits for: the relay while it is connected, otherwise a
/// direct connection to the server (SetupActionRequestResult).
/// </summary>
public sealed partial class CommunicationRequestManager : IDisposable
{
    public Request[] RegisterOnline()
    {
        return SetupActionRequestResult(RegisterOnlineViaWebSocket, RegisterOnlineViaServer, null, null);
    }

    public Request[] RegisterComputer(ComputerInformation computerInformation, bool autoUpdate)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.RegisterComputer(computerInformation),
            client => client.RegisterComputer(computerInformation), null, null);
    }

    public Requests RegisterSystem(SystemRegistration registration)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.RegisterSystem(registration),
            client => client.RegisterSystem(registration), null, null);
    }

    public ServiceUpdateInfo CheckForUpdate(Version currentVersion)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.CheckForUpdate(currentVersion),
            client => client.CheckForUpdate(currentVersion), null, null);
    }

    public ServerInfo GetAccountServerInfo()
    {
        return SetupActionRequestResult(GetAccountServerInfoViaWebSocket, client => client.GetServerInfo(), null, null);
    }

    public PCConfiguration GetPCConfigurationToReload()
    {
        return SetupActionRequestResult(GetPCConfigurationToReloadViaWebSocket, GetPCConfigurationViaServer, null, null);
    }

    public Notification[] GetCurrentNotificationsForComputer()
    {
        return SetupActionRequestResult(GetCurrentNotificationsViaWebSocket, GetCurrentNotificationsViaServer, null, null);
    }

    public GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(int serialNumber)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetGroupPolicyProfilesForComputer(serialNumber),
            client => client.GetGroupPolicyProfilesForComputer(_localSettings.ComputerIdentifier, serialNumber.ToString()), null, null);
    }

    public GroupPolicyAgentResponse GetGroupPolicyBytesForComputer(int serialNumber)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetGroupPolicyBytesForComputer(serialNumber),
            client => client.GetGroupPolicyBytesForComputer(_localSettings.ComputerIdentifier, serialNumber.ToString()), null, null);
    }

    public ServerModuleInfo GetServerModuleInfo(int moduleId)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetServerModuleInfo(moduleId),
            client => client.GetServerModuleInfo(moduleId), null, null);
    }

    public AgentCommunicationData GetAgentCommunicationData()
    {
        return SetupActionRequestResult(GetAgentCommunicationDataViaWebSocket, client => client.GetAgentCommunicationData(_localSettings.ComputerIdentifier), null, null);
    }

    public ICollection<NetworkDetailsForAgent> GetNetworksByProbe()
    {
        return SetupActionRequestResult(GetNetworksByProbeViaWebSocket, client => client.GetNetworksByProbe(_localSettings.ComputerIdentifier), null, null);
    }

    public String GetRelayAddresses()
    {
        return SetupActionRequestResult(GetRelayAddressesViaWebSocket, client => client.GetRelayAddresses(_localSettings.ComputerIdentifier), null, null);
    }

    public ServerModulesInfo GetServerModulesInfo()
    {
        return SetupActionRequestResult(GetServerModulesInfoViaWebSocket, client => client.GetServerModulesInfo(), null, null);
    }

    public RebrandingSettings GetRebrandingSettings(RebrandingSettingsParameters parameters)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetRebrandingSettings(parameters),
            client => client.GetRebrandingSettings(_localSettings.ComputerIdentifier, parameters), null, null);
    }

    public AgentAddons GetAgentAddons()
    {
        return SetupActionRequestResult(GetAgentAddonsViaWebSocket, GetAgentAddonsViaServer, null, null);
    }

    public AddonAgentStatus GetAddon(int addonId)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetAddon(addonId),
            client => client.GetAddon(_localSettings.ComputerIdentifier, addonId), null, null);
    }

    public AddonAgentSettingsDetails GetAddonSettings(int addonTypeId)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetAddonSettings(addonTypeId),
            client => client.GetAddonSettings(_localSettings.ComputerIdentifier, addonTypeId), null, null);
    }

    public AddonAgentSettingsDetails GetAddonGeneralSettings(int addonTypeId)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetAddonGeneralSettings(addonTypeId),
            client => client.GetAddonGeneralSettings(_localSettings.ComputerIdentifier, addonTypeId), null, null);
    }

    public AddonAgentLicense GetAddonLicense(int addonTypeId)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetAddonLicense(addonTypeId),
            client => client.GetAddonLicense(_localSettings.ComputerIdentifier, addonTypeId), null, null);
    }

    public AddonAgentStatus SetAddonStatusDetails(AddonAgentStatusDetails status)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.SetAddonStatusDetails(status),
            client => client.SetAddonStatusDetails(_localSettings.ComputerIdentifier, status), null, null);
    }

    public AddonAgentStatus SetAddonStatus(AddonAgentStatus status)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.SetAddonStatus(status),
            client => client.SetAddonStatus(_localSettings.ComputerIdentifier, status), null, null);
    }

    public AddonAgentStatuses SetAddonStatuses(AddonAgentStatuses statuses)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.SetAddonStatuses(statuses),
            client => client.SetAddonStatuses(_localSettings.ComputerIdentifier, statuses), null, null);
    }

    public OSPatchSoftwareFeed[] GetSoftwareGlobalFeeds()
    {
        return SetupActionRequestResult(GetSoftwareGlobalFeedsViaWebSocket, GetSoftwareGlobalFeedsViaServer, null, null);
    }

    public KbArticleCVEInfo[] GetCveInfoForKbArticles(int[] kbArticleIds)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetCveInfoForKbArticles(kbArticleIds),
            client => client.GetCveInfoForKbArticles(_localSettings.ComputerIdentifier, kbArticleIds), null, null);
    }

    public UpdateEvaluationResult[] ProcessWindowsUpdatesV2(AvailableUpdate[] availableUpdates, InstalledUpdate[] installedUpdates, HistoryEntry[] historyEntries, WindowsUpdateFailureModel[] failures)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.ProcessWindowsUpdatesV2(availableUpdates, installedUpdates, historyEntries, failures),
            client => client.ProcessWindowsUpdatesV2(_localSettings.ComputerIdentifier, availableUpdates, installedUpdates, historyEntries, failures), null, null);
    }

    public string BitdefenderGetDownloadLink(BitdefenderPackageRequest packageRequest)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.BitdefenderGetDownloadLink(packageRequest),
            client => client.BitdefenderGetDownloadLink(_localSettings.ComputerIdentifier, packageRequest), null, null);
    }

    public AutomationTaskData GetAutomationTaskData(AutomationTaskSerialNumber serialNumber)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetAutomationTaskData(serialNumber),
            client => client.GetAutomationTaskData(_localSettings.ComputerIdentifier, serialNumber), null, null);
    }

    public AutomationAdHocScriptData GetAutomationAdHocScriptData(string scriptUUID, int accountId, string executionId)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetAutomationAdHocScriptData(scriptUUID, accountId, executionId),
            client => client.GetAutomationAdHocScriptData(_localSettings.ComputerIdentifier, scriptUUID, accountId, executionId), null, null);
    }

    public AutomationSetTaskProgressResponse SetAutomationTaskProgress(AutomationTaskProgress progress)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.SetAutomationTaskProgress(progress),
            client => client.SetAutomationTaskProgress(_localSettings.ComputerIdentifier, progress), null, null);
    }

    public SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(SetAgentActionStatusParameters parameters)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.SetAutomationWorkflowActionStatus(parameters),
            client => client.SetAutomationWorkflowActionStatus(_localSettings.ComputerIdentifier, parameters), null, null);
    }

    public DataPacketDto GetVirtualizationData(DataPacketDto packet)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.GetVirtualizationData(packet),
            client => client.GetVirtualizationData(_localSettings.ComputerIdentifier, packet), null, null);
    }

    public bool SendNotification(Notification notification, ConnectionRequestor? requestor)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.SendNotification(notification),
            client => client.SendNotification(notification), requestor, null);
    }

    public bool ReportUnexpectedEvent(Event unexpectedEvent)
    {
        return SetupActionRequestResult(
            () => _webSocketRequestManager.ReportUnexpectedEvent(unexpectedEvent),
            client => client.ReportUnexpectedEvent(_localSettings.ComputerIdentifier, unexpectedEvent), null, null);
    }

    public void SetWSUSSynchronizationFinished(WSUSSynchronizationFinishedArguments arguments)
    {
        SetupAction(
            () => _webSocketRequestManager.SetWSUSSynchronizationFinished(arguments),
            client => client.SetWSUSSynchronizationFinished(_localSettings.ComputerIdentifier, arguments));
    }

    /// <summary>
    /// The Delta websocket's path for realtime data (the backup fallback of RealtimeSetupAction):
    /// true when the command went out, false when the websocket is off or the send failed, and the
    /// caller then opens a direct connection.
    /// </summary>
    private bool Send(RalleZa.Types.WebSockets.Command command, object data, out object response)
    {
        response = null;
        AgentWebSocketClient client = GetOrCreateAgentWebSocketClient();
        if (client == null) return false;
        try
        {
            response = client.SendCommand<object>(command, data);
            return true;
        }
        catch (Exception ex)
        {
            Log("Delta websocket: " + command + " not sent", ex);
            return false;
        }
    }

    /// <summary>
    /// Stops the relay; later sends use direct connections.
    /// </summary>
    public void Dispose()
    {
        if (_disposedValue) return;
        Stop();
        _disposedValue = true;
    }
}
