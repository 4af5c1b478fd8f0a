/*
 * Implements the command handlers' runtime-settings interface by forwarding every property to the
 * static RuntimeSettings in the service configuration. Every instance reads and writes the same
 * shared state, so a write through one adapter is seen by all the others and by code that uses the
 * static class directly. Nothing is cached: each getter reads the static member again. IsAgentApp
 * is fixed to true, and several get-only members expose values that the static settings compute.
 */
using RalleZa.Types;

/// <summary>
/// Static access to service settings.
/// </summary>
// ReSharper disable once InheritdocConsiderUsage
public sealed class RuntimeSettingsAdapter : RalleZa.CommandHandlers.IRuntimeSettings
{
    /// <inheritdoc />
    public bool DisplayDetails
    {
        // Reads the static setting on every call, so it always reflects the latest write.
        get => RalleZa.Service.Configuration.RuntimeSettings.DisplayDetails;
        // Writes the shared static setting, so the change applies process-wide and not only to
        // this adapter instance.
        set => RalleZa.Service.Configuration.RuntimeSettings.DisplayDetails = value;
    }

    /// <inheritdoc />
    public string SupportInfoName
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.SupportInfoName;
        set => RalleZa.Service.Configuration.RuntimeSettings.SupportInfoName = value;
    }

    /// <inheritdoc />
    public bool UseDefaultSystemProxySettings
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.UseDefaultSystemProxySettings;
        set => RalleZa.Service.Configuration.RuntimeSettings.UseDefaultSystemProxySettings = value;
    }

    /// <inheritdoc />
    public ELLEDEX.Framework.Utils.Net.ProxySettings ProxySettings => RalleZa.Service.Configuration.RuntimeSettings.ProxySettingsComputed;

    /// <inheritdoc />
    public bool EnableSystemTrayIcon => RalleZa.Service.Configuration.RuntimeSettings.GetEnableSystemTrayIcon();

    /// <inheritdoc />
    public bool UseCustomTrayIcon
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.UseCustomTrayIcon;
        set => RalleZa.Service.Configuration.RuntimeSettings.UseCustomTrayIcon = value;
    }

    /// <inheritdoc />
    public string ComputerIdentifier => RalleZa.Service.Configuration.RuntimeSettings.ComputerIdentifier;

    /// <inheritdoc />
    public bool IsAgentApp => true;

    /// <inheritdoc />
    public string StartPath => RalleZa.Service.Configuration.RuntimeSettings.StartPath;

    /// <inheritdoc />
    public string WorkingPath => RalleZa.Service.Configuration.RuntimeSettings.WorkingPath;

    /// <summary>
    /// The four PowerShell impersonation members pass the flag, domain, username and password
    /// through unchanged, with no checks in the adapter.
    /// </summary>
    public bool PowerShellUserImpersonation
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonation;
        set => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonation = value;
    }

    public string PowerShellUserImpersonationDomain
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonationDomain;
        set => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonationDomain = value;
    }

    public string PowerShellUserImpersonationUsername
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonationUsername;
        set => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonationUsername = value;
    }

    public string PowerShellUserImpersonationPassword
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonationPassword;
        set => RalleZa.Service.Configuration.RuntimeSettings.PowerShellUserImpersonationPassword = value;
    }

    /// <summary>
    /// The object is passed straight through in both directions, and the adapter makes no copy of
    /// its own.
    /// </summary>
    public AgentCommunicationData AgentCommunicationData
    {
        get => RalleZa.Service.Configuration.RuntimeSettings.AgentCommunicationData;
        set => RalleZa.Service.Configuration.RuntimeSettings.AgentCommunicationData = value;
    }

    public bool Secure
    {
        // Reading casts the static value explicitly to bool, so the read throws if the stored
        // value cannot be cast. The setter stores the given bool as it is.
        get => (bool)RalleZa.Service.Configuration.RuntimeSettings.Secure;
        set => RalleZa.Service.Configuration.RuntimeSettings.Secure = value;
    }

    /// <inheritdoc />
    public bool UseAuthenticationToken => RalleZa.Service.Configuration.RuntimeSettings.UseAuthenticationToken;

    /// <inheritdoc />
    public RalleZa.Common.Types.AgentGroupJWT DecodedToken => RalleZa.Service.Configuration.RuntimeSettings.DecodedToken;

    /// <inheritdoc />
    public int WebSocketLogLevel => RalleZa.Service.Configuration.RuntimeSettings.WebSocketLogLevel;

    /// <inheritdoc />
    public bool ShouldCleanUpReportedPatchFailures
    {
        // Forwards both ways like the other settings, so a change made through the command
        // handlers updates the service's static configuration directly.
        get => RalleZa.Service.Configuration.RuntimeSettings.ShouldCleanUpReportedPatchFailures;
        set => RalleZa.Service.Configuration.RuntimeSettings.ShouldCleanUpReportedPatchFailures = value;
    }
}
