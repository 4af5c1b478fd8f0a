namespace RalleZa.Types
{
    public enum WSUSUpdateStatus
    {
    }
}
