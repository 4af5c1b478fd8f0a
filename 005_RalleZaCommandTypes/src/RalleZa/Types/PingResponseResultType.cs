namespace RalleZa.Types
{
    public enum PingResponseResultType
    {
    }
}
