namespace RalleZa.Types
{
    public enum SCOMSearchFilter
    {
    }
}
