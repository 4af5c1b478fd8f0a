namespace RalleZa.Types
{
    /// <summary>
    /// Unknown until the agent is first polled.
    /// </summary>
    public enum SNMPAgentState
    {
        Unknown,
        Online,
        Offline
    }
}
