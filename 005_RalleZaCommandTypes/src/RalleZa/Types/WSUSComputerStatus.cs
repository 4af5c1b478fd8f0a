namespace RalleZa.Types
{
    /// <summary>
    /// The update state of a computer as its last report gives it.
    /// </summary>
    public enum WSUSComputerStatus
    {
        NotReported,
        UpToDate,
        NeedsUpdates,
        HasErrors
    }
}
