namespace RalleZa.Types
{
    public enum ERAClientFilter
    {
    }
}
