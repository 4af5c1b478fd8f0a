namespace RalleZa.Types
{
    public enum StorageCraftBackupJobState
    {
    }
}
