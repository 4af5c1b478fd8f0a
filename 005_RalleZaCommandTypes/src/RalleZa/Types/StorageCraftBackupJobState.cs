namespace RalleZa.Types
{
    /// <summary>
    /// A backup job's state, or how one run of it ended.
    /// </summary>
    public enum StorageCraftBackupJobState
    {
        Idle,
        Running,
        Succeeded,
        Failed,
        Canceled
    }
}
