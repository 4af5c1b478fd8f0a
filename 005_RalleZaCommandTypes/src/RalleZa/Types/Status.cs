namespace RalleZa.Types
{
    /// <summary>
    /// State of an IIS web site or application pool; the agent casts the IIS object state's number
    /// to it, so the values follow that numbering.
    /// </summary>
    public enum Status
    {
        Starting = 0,
        Started = 1,
        Stopping = 2,
        Stopped = 3,
        Unknown = 4
    }
}
