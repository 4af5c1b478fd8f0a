namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// Final state of one Windows Update history entry, as the agent reads it from the update
    /// history. Installing and AbortedOrCancelled are the names the agent's history keeping uses for
    /// InProgress and Aborted.
    /// </summary>
    public enum UpdateHistoryEntryStatus
    {
        Unknown,
        Success,
        Failed,
        Aborted,
        InProgress,
        RebootPending,
        Installing = InProgress,
        AbortedOrCancelled = Aborted
    }
}
