/*
 * Implements the server communication service by calling a factory for an IRequestManager on every
 * request instead of holding one. A manager is therefore only obtained when a status is actually
 * sent.
 */
using global::System;
using global::RalleZa.Types.Automation.AgentActionStatus;

public sealed class DeferredServerCommunication : global::RalleZa.CommandHandlers.Communication.IServerCommunicationService, global::System.IDisposable
{
    private readonly global::System.Func<global::RalleZa.Service.Configuration.Communication.IRequestManager> requestManagerFactory;

    public DeferredServerCommunication(global::System.Func<global::RalleZa.Service.Configuration.Communication.IRequestManager> requestManagerFactory)
    {
        // A null factory is rejected here, so later calls never need to check it.
        this.requestManagerFactory = requestManagerFactory ?? throw new global::System.ArgumentNullException(global::StringResolver.GetString(-3876868));
    }

    public global::RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusResponse SetAutomationWorkflowActionStatus(global::RalleZa.Types.Automation.AgentActionStatus.SetAgentActionStatusParameters parameters)
    {
        return this.requestManagerFactory().SetAutomationWorkflowActionStatus(parameters);
    }

    /// <summary>
    /// Nothing to release, since no manager instance is kept.
    /// </summary>
    public void Dispose()
    {
    }
}
