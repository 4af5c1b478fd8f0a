using System;
using System.Collections.Generic;
using RalleZa.Service.ServerService;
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
/// The requests the agent makes of the server, in the pattern of the upload methods: with the secure
/// server selected the call goes through ProcessMessageSecurityFailure, otherwise the plain client.
/// </summary>
public sealed partial class ServerConnection
{
    /// <summary>
    /// Authentication is an operation of the secure server only.
    /// </summary>
    internal AuthenticateResponse Authenticate(AuthenticateRequest request)
    {
        return ProcessMessageSecurityFailure(s => s.Authenticate(request));
    }

    internal Requests RegisterSystem(SystemRegistration registration)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.RegisterSystem(_accountUsername, this.GetAccountPassword(), registration));
        }
        return GetServerProxy().RegisterSystem(_accountUsername, this.GetAccountPassword(), registration);
    }

    /// <summary>
    /// The server answers by the agent's operating system type and version.
    /// </summary>
    internal ServiceUpdateInfo CheckForUpdate(Version currentVersion)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.CheckForUpdate((int)AgentOSType.Windows, currentVersion.ToString()));
        }
        return GetServerProxy().CheckForUpdate((int)AgentOSType.Windows, currentVersion.ToString());
    }

    /// <summary>
    /// The server keeps the configuration to reload as the configuration XML.
    /// </summary>
    internal PCConfiguration GetPCConfiguration(string computerIdentifier)
    {
        string xml = _useSecureServer
            ? ProcessMessageSecurityFailure(s => s.GetPCConfigurationXmlToReload(_accountUsername, this.GetAccountPassword(), computerIdentifier))
            : GetServerProxy().GetPCConfigurationXmlToReload(_accountUsername, this.GetAccountPassword(), computerIdentifier);
        return string.IsNullOrEmpty(xml) ? null : PCConfiguration.ConfigurationFromXml(xml);
    }

    internal Notification[] GetCurrentNotificationsForComputer(string computerIdentifier)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetCurrentNotificationsForComputer(_accountUsername, this.GetAccountPassword(), computerIdentifier));
        }
        return GetServerProxy().GetCurrentNotificationsForComputer(_accountUsername, this.GetAccountPassword(), computerIdentifier);
    }

    internal GroupPolicyProfilesValue GetGroupPolicyProfilesForComputer(string computerIdentifier, string serialNumber)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetGroupPolicyProfilesForComputer(_accountUsername, this.GetAccountPassword(), computerIdentifier, serialNumber));
        }
        return GetServerProxy().GetGroupPolicyProfilesForComputer(_accountUsername, this.GetAccountPassword(), computerIdentifier, serialNumber);
    }

    internal GroupPolicyAgentResponse GetGroupPolicyBytesForComputer(string computerIdentifier, string serialNumber)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetGroupPolicyBytesByIdentifier(_accountUsername, this.GetAccountPassword(), computerIdentifier, serialNumber));
        }
        return GetServerProxy().GetGroupPolicyBytesByIdentifier(_accountUsername, this.GetAccountPassword(), computerIdentifier, serialNumber);
    }

    internal ServerModuleInfo GetServerModuleInfo(int moduleId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetServerModuleInfo(moduleId));
        }
        return GetServerProxy().GetServerModuleInfo(moduleId);
    }

    internal ServerModulesInfo GetServerModulesInfo()
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetServerModulesInfo(AgentOSType.Windows));
        }
        return GetServerProxy().GetServerModulesInfo(AgentOSType.Windows);
    }

    internal AgentCommunicationData GetAgentCommunicationData(string computerIdentifier)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAgentCommunicationData(_accountUsername, this.GetAccountPassword(), computerIdentifier));
        }
        return GetServerProxy().GetAgentCommunicationData(_accountUsername, this.GetAccountPassword(), computerIdentifier);
    }

    /// <summary>
    /// Reaches the server once (its server info), so a server that cannot be reached throws here.
    /// </summary>
    internal void Connect()
    {
        GetServerInfo();
    }

    internal String GetRelayAddresses(string computerIdentifier)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetRelayAddresses(_accountUsername, this.GetAccountPassword(), computerIdentifier));
        }
        return GetServerProxy().GetRelayAddresses(_accountUsername, this.GetAccountPassword(), computerIdentifier);
    }

    /// <summary>
    /// The networks this agent monitors as a probe; none while the server has monitoring off.
    /// </summary>
    internal ICollection<NetworkDetailsForAgent> GetNetworksByProbe(string computerIdentifier)
    {
        GetNetworksByProbeVm networks = _useSecureServer
            ? ProcessMessageSecurityFailure(s => s.GetNetworksByProbe(_accountUsername, this.GetAccountPassword(), computerIdentifier))
            : GetServerProxy().GetNetworksByProbe(_accountUsername, this.GetAccountPassword(), computerIdentifier);
        return networks?.Networks ?? new NetworkDetailsForAgent[0];
    }

    internal RebrandingSettings GetRebrandingSettings(string computerIdentifier, RebrandingSettingsParameters parameters)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetRebrandingSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, parameters));
        }
        return GetServerProxy().GetRebrandingSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, parameters);
    }

    internal AgentAddons GetAgentAddons(string computerIdentifier)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAddons(_accountUsername, this.GetAccountPassword(), computerIdentifier));
        }
        return GetServerProxy().GetAddons(_accountUsername, this.GetAccountPassword(), computerIdentifier);
    }

    internal AddonAgentStatus GetAddon(string computerIdentifier, int addonId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAddon(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonId));
        }
        return GetServerProxy().GetAddon(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonId);
    }

    internal AddonAgentSettingsDetails GetAddonSettings(string computerIdentifier, int addonTypeId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAddonSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonTypeId));
        }
        return GetServerProxy().GetAddonSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonTypeId);
    }

    internal AddonAgentSettingsDetails GetAddonGeneralSettings(string computerIdentifier, int addonTypeId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAddonGeneralSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonTypeId));
        }
        return GetServerProxy().GetAddonGeneralSettings(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonTypeId);
    }

    internal AddonAgentLicense GetAddonLicense(string computerIdentifier, int addonTypeId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAddonLicense(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonTypeId));
        }
        return GetServerProxy().GetAddonLicense(_accountUsername, this.GetAccountPassword(), computerIdentifier, addonTypeId);
    }

    internal AddonAgentStatus SetAddonStatusDetails(string computerIdentifier, AddonAgentStatusDetails status)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.SetAddonStatusDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, status));
        }
        return GetServerProxy().SetAddonStatusDetails(_accountUsername, this.GetAccountPassword(), computerIdentifier, status);
    }

    internal AddonAgentStatus SetAddonStatus(string computerIdentifier, AddonAgentStatus status)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.SetAddonStatus(_accountUsername, this.GetAccountPassword(), computerIdentifier, status));
        }
        return GetServerProxy().SetAddonStatus(_accountUsername, this.GetAccountPassword(), computerIdentifier, status);
    }

    internal AddonAgentStatuses SetAddonStatuses(string computerIdentifier, AddonAgentStatuses statuses)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.SetAddonStatuses(_accountUsername, this.GetAccountPassword(), computerIdentifier, statuses));
        }
        return GetServerProxy().SetAddonStatuses(_accountUsername, this.GetAccountPassword(), computerIdentifier, statuses);
    }

    internal OSPatchSoftwareFeed[] GetSoftwareGlobalFeeds(string computerIdentifier)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetSoftwareFeeds(_accountUsername, this.GetAccountPassword(), computerIdentifier));
        }
        return GetServerProxy().GetSoftwareFeeds(_accountUsername, this.GetAccountPassword(), computerIdentifier);
    }

    internal KbArticleCVEInfo[] GetCveInfoForKbArticles(string computerIdentifier, int[] kbArticleIds)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetCVEInfoForKbArticles(_accountUsername, this.GetAccountPassword(), computerIdentifier, kbArticleIds));
        }
        return GetServerProxy().GetCVEInfoForKbArticles(_accountUsername, this.GetAccountPassword(), computerIdentifier, kbArticleIds);
    }

    internal UpdateEvaluationResult[] ProcessWindowsUpdatesV2(string computerIdentifier, AvailableUpdate[] availableUpdates, InstalledUpdate[] installedUpdates, HistoryEntry[] historyEntries, WindowsUpdateFailureModel[] failures)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.ProcessWindowsUpdatesV2(_accountUsername, this.GetAccountPassword(), computerIdentifier, availableUpdates, installedUpdates, historyEntries, failures));
        }
        return GetServerProxy().ProcessWindowsUpdatesV2(_accountUsername, this.GetAccountPassword(), computerIdentifier, availableUpdates, installedUpdates, historyEntries, failures);
    }

    internal string BitdefenderGetDownloadLink(string computerIdentifier, BitdefenderPackageRequest packageRequest)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.BitdefenderGetDownloadLink(_accountUsername, this.GetAccountPassword(), computerIdentifier, packageRequest));
        }
        return GetServerProxy().BitdefenderGetDownloadLink(_accountUsername, this.GetAccountPassword(), computerIdentifier, packageRequest);
    }

    internal AutomationTaskData GetAutomationTaskData(string computerIdentifier, AutomationTaskSerialNumber serialNumber)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAutomationTaskData(_accountUsername, this.GetAccountPassword(), computerIdentifier, serialNumber));
        }
        return GetServerProxy().GetAutomationTaskData(_accountUsername, this.GetAccountPassword(), computerIdentifier, serialNumber);
    }

    internal AutomationAdHocScriptData GetAutomationAdHocScriptData(string computerIdentifier, string scriptUUID, int accountId, string executionId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetAutomationAdHocScriptData(_accountUsername, this.GetAccountPassword(), computerIdentifier, scriptUUID, accountId, executionId));
        }
        return GetServerProxy().GetAutomationAdHocScriptData(_accountUsername, this.GetAccountPassword(), computerIdentifier, scriptUUID, accountId, executionId);
    }

    internal AutomationSetTaskProgressResponse SetAutomationTaskProgress(string computerIdentifier, AutomationTaskProgress progress)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.SetAutomationTaskProgress(_accountUsername, this.GetAccountPassword(), computerIdentifier, progress));
        }
        return GetServerProxy().SetAutomationTaskProgress(_accountUsername, this.GetAccountPassword(), computerIdentifier, progress);
    }

    internal SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(string computerIdentifier, SetAgentActionStatusParameters parameters)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.SetAutomationWorkflowActionStatus(_accountUsername, this.GetAccountPassword(), computerIdentifier, parameters));
        }
        return GetServerProxy().SetAutomationWorkflowActionStatus(_accountUsername, this.GetAccountPassword(), computerIdentifier, parameters);
    }

    internal DataPacketDto GetVirtualizationData(string computerIdentifier, DataPacketDto packet)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.GetVirtualizationData(_accountUsername, this.GetAccountPassword(), computerIdentifier, packet));
        }
        return GetServerProxy().GetVirtualizationData(_accountUsername, this.GetAccountPassword(), computerIdentifier, packet);
    }

    internal bool SendNotification(Notification notification)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.SendNotification(_accountUsername, this.GetAccountPassword(), notification));
        }
        return GetServerProxy().SendNotification(_accountUsername, this.GetAccountPassword(), notification);
    }

    internal bool ReportUnexpectedEvent(string computerIdentifier, Event unexpectedEvent)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.ReportUnexpectedEvent(_accountUsername, this.GetAccountPassword(), computerIdentifier, unexpectedEvent));
        }
        return GetServerProxy().ReportUnexpectedEvent(_accountUsername, this.GetAccountPassword(), computerIdentifier, unexpectedEvent);
    }

    internal void SetWSUSSynchronizationFinished(string computerIdentifier, WSUSSynchronizationFinishedArguments arguments)
    {
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetWSUSSynchronizationFinished(_accountUsername, this.GetAccountPassword(), computerIdentifier, arguments));
        }
        else
        {
            GetServerProxy().SetWSUSSynchronizationFinished(_accountUsername, this.GetAccountPassword(), computerIdentifier, arguments);
        }
    }

    internal void SetHardDrives(string computerIdentifier, HardDrives hardDrives)
    {
        if (_useSecureServer)
        {
            ProcessMessageSecurityFailure(s => s.SetHardDrives(_accountUsername, this.GetAccountPassword(), computerIdentifier, hardDrives));
        }
        else
        {
            GetServerProxy().SetHardDrives(_accountUsername, this.GetAccountPassword(), computerIdentifier, hardDrives);
        }
    }

    internal bool AcknowledgeCommandRequest(string computerIdentifier, int requestId)
    {
        if (_useSecureServer)
        {
            return ProcessMessageSecurityFailure(s => s.AcknowledgeCommandRequest(_accountUsername, this.GetAccountPassword(), computerIdentifier, requestId));
        }
        return GetServerProxy().AcknowledgeCommandRequest(_accountUsername, this.GetAccountPassword(), computerIdentifier, requestId);
    }
}
