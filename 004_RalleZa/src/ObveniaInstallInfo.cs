using System.Diagnostics.CodeAnalysis;
using RalleZa.Types.Integrations.Obvenia;

/// <summary>
/// A plain mutable holder for endpoint security agent install details. It does no validation, and
/// every field starts at its default (null for the strings) until it is set.
/// </summary>
[ExcludeFromCodeCoverage]
internal sealed class ObveniaInstallInfo
{
    private ObveniaAgentInstallStatus installStatus;
    private string agentId;
    private string agentToken;
    private string agentVersion;

    public ObveniaAgentInstallStatus GetInstallStatus()
    {
        return this.installStatus;
    }

    public void SetInstallStatus(ObveniaAgentInstallStatus value)
    {
        this.installStatus = value;
    }

    public string GetAgentId()
    {
        return this.agentId;
    }

    public void SetAgentId(string value)
    {
        this.agentId = value;
    }

    public string GetAgentToken()
    {
        return this.agentToken;
    }

    public void SetAgentToken(string value)
    {
        this.agentToken = value;
    }

    public string GetAgentVersion()
    {
        return this.agentVersion;
    }

    public void SetAgentVersion(string value)
    {
        this.agentVersion = value;
    }
}
