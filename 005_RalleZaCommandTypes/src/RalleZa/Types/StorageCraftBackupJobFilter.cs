namespace RalleZa.Types
{
    /// <summary>
    /// Which backup jobs a list holds; Undefined (0) is every job.
    /// </summary>
    public enum StorageCraftBackupJobFilter
    {
        Undefined,
        Running,
        Failed,
        Succeeded
    }
}
