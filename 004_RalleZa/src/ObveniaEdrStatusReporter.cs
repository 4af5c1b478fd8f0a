using System;
using RalleZa.Service.Integrations.Obvenia.Edr.Models;
using RalleZa.Types.Integrations.Obvenia.Edr;

/// <summary>
/// Reports what a refresh found of the EDR agent: its id, whether the computer is isolated, and
/// per product (EDR, antivirus, ransomware detection) whether it is installed with a policy.
/// Without an agent id nothing is installed; without the agent's status file the state is unknown.
/// </summary>
internal sealed class ObveniaEdrStatusReporter : IAcknowledgementSink
{
    private readonly IObveniaApiClient _client;

    public ObveniaEdrStatusReporter(IObveniaApiClient client)
    {
        _client = client ?? throw new ArgumentNullException(nameof(client));
    }

    public void HandleAcknowledgement(ObveniaEdrState state)
    {
        if (state == null)
        {
            throw new ArgumentNullException(nameof(state));
        }

        string agentId = state.GetConfiguration()?.GetValue();
        ObveniaEdrJsonFileData file = state.GetJsonFileData();
        _client.OnAgentData(new ObveniaEdrAgentDataDto
        {
            AgentUuid = agentId,
            IsolationLevel = file == null ? IsolationLevel.Unknown : (file.IsIsolated ? IsolationLevel.IsolatedAndAllowLogin : IsolationLevel.NotIsolated),
            EdrAgentInstallStatus = GetInstallStatus(agentId, file, file?.ObveniaEdrPolicyId),
            AvAgentInstallStatus = GetInstallStatus(agentId, file, file?.ObveniaAvPolicyId),
            RwdAgentInstallStatus = GetInstallStatus(agentId, file, file?.ObveniaRwdPolicyId),
            ObveniaEdrPolicyId = file?.ObveniaEdrPolicyId,
            ObveniaEdrPolicyName = file?.ObveniaEdrPolicyName,
            ObveniaAvPolicyId = file?.ObveniaAvPolicyId,
            ObveniaAvPolicyName = file?.ObveniaAvPolicyName,
            ObveniaRwPolicyId = file?.ObveniaRwdPolicyId,
            ObveniaRwPolicyName = file?.ObveniaRwdPolicyName
        });
    }

    private static InstallationStatus GetInstallStatus(string agentId, ObveniaEdrJsonFileData file, string policyId)
    {
        if (string.IsNullOrWhiteSpace(agentId))
        {
            return InstallationStatus.NotInstalled;
        }

        if (file == null)
        {
            return InstallationStatus.Unknown;
        }

        return string.IsNullOrWhiteSpace(policyId) ? InstallationStatus.MissingPolicy : InstallationStatus.Installed;
    }
}
