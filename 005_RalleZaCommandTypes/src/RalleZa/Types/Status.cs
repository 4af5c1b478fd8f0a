namespace RalleZa.Types
{
    public enum Status
    {
    }
}
