using System;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;

/// <summary>
/// Keeps the agent's communication data (relay, REST, FIPS proxy) as the server gives it; setting
/// it raises RuntimeSettings.AgentCommunicationDataChanged, which the service follows.
/// </summary>
internal sealed class AgentCommunicationRefresher : IBoolSetter
{
    private readonly Func<IRequestManager> getRequestManager;
    private volatile bool enabled = true;

    public AgentCommunicationRefresher(Func<IRequestManager> getRequestManager)
    {
        this.getRequestManager = getRequestManager;
    }

    /// <summary>
    /// While disabled (a server that gives the agent further addresses itself), Refresh asks nothing.
    /// </summary>
    public void SetEnabled(bool enabled)
    {
        this.enabled = enabled;
    }

    public void Refresh()
    {
        if (!enabled)
        {
            return;
        }

        IRequestManager requestManager = getRequestManager();
        if (requestManager != null)
        {
            RuntimeSettings.AgentCommunicationData = requestManager.GetAgentCommunicationData();
        }
    }
}
