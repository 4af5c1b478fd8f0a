namespace RalleZa.Types
{
    /// <summary>The state of a PowerShell session that a mobile device opened on the agent.</summary>
    public enum PowerShellState
    {
        Started,
        Terminated
    }
}
