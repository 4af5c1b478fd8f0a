/// <summary>
/// Background jobs that the agent queues for its task runner. The first value is the default
/// job: bringing the connector data up to date when the connector settings have expired.
/// </summary>
public enum AgentTask
{
    SyncConnectors,
    RefreshNetworks
}
