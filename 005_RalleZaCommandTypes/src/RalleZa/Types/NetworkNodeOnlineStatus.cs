namespace RalleZa.Types
{
    public enum NetworkNodeOnlineStatus
    {
    }
}
