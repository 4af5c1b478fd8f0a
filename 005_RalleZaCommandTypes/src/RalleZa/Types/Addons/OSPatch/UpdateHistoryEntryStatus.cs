namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// Final state of one Windows Update history entry, as the agent reads it from the update
    /// history.
    /// </summary>
    public enum UpdateHistoryEntryStatus
    {
        Unknown,
        Success,
        Failed,
        Aborted,
        InProgress,
        RebootPending
    }
}
