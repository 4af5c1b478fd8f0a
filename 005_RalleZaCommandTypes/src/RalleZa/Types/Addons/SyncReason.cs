namespace RalleZa.Types.Addons
{
    public enum SyncReason
    {
        Restore,
    }
}
