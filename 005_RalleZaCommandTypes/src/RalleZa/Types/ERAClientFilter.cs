namespace RalleZa.Types
{
    public enum ERAClientFilter
    {
        All,
        WithThreats
    }
}
