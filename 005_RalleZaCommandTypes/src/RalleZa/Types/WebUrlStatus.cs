namespace RalleZa.Types
{
    public enum WebUrlStatus
    {
    }
}
