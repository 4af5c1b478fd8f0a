/*
 * Forwards agent installation task status updates to a request manager, which it obtains from the
 * injected scoped factory for each update.
 */
using System;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.Integrations.Obvenia.EndpointBackup;

/// <summary>This AgentInstallStatusSender</summary>
internal sealed class AgentInstallStatusSender : IInstallTaskStatusHandler
{
    /// <summary>This requestManagerLink</summary>
    private readonly ScopedFactory<IRequestManager> requestManagerLink;

    /// <summary>
    /// Initializes a new instance of the AgentInstallStatusSender class.
    /// </summary>
    /// <param name="requestManagerLink">This requestManagerLink</param>
    public AgentInstallStatusSender(ScopedFactory<IRequestManager> requestManagerLink)
    {
        // A missing factory fails at construction rather than at the first status update.
        this.requestManagerLink = requestManagerLink ?? throw new ArgumentNullException(nameof(requestManagerLink));
    }

    /// <summary>This updateStatus</summary>
    /// <param name="taskStatus">This taskStatus</param>
    public void UpdateStatus(AgentInstallTaskStatus taskStatus)
    {
        if (taskStatus == null)
        {
            throw new ArgumentNullException(nameof(taskStatus), Resources.InstallTaskStatusNullError);
        }

        // The request manager is reached only inside the Use callback; this class never stores a
        // reference to it.
        this.requestManagerLink.Use(requestManager =>
        {
            requestManager.SetInstallObveniaEndpointBackupAgentTaskStatus(taskStatus);
        });
    }
}
