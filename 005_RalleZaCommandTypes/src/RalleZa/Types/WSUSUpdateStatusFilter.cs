namespace RalleZa.Types
{
    /// <summary>
    /// Which updates a list holds by their state on the computers: any, needed by one, failed on one, installed on one.
    /// </summary>
    public enum WSUSUpdateStatusFilter
    {
        Any,
        Needed,
        Failed,
        Installed
    }
}
