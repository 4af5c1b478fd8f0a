namespace RalleZa.Types
{
    public enum WSUSUpdateStatusFilter
    {
    }
}
