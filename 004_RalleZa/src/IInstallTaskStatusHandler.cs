/*
 * Receives status updates for an agent install task.
 */
using RalleZa.Types.Integrations.Obvenia.EndpointBackup;

internal interface IInstallTaskStatusHandler
{
    void UpdateStatus(AgentInstallTaskStatus status);
}
