namespace RalleZa.Types
{
    /// <summary>
    /// Unknown until the variable is first polled; NotAvailable when the agent did not answer or
    /// has no such object.
    /// </summary>
    public enum SNMPAgentVariableState
    {
        Unknown,
        Ok,
        NotAvailable
    }
}
