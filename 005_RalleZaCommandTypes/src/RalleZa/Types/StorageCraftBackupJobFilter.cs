namespace RalleZa.Types
{
    public enum StorageCraftBackupJobFilter
    {
        Undefined
    }
}
