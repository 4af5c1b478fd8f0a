namespace RalleZa.Types
{
    /// <summary>The state of a console session that a mobile device opened on the agent.</summary>
    public enum TerminalState
    {
        Started,
        Terminated
    }
}
