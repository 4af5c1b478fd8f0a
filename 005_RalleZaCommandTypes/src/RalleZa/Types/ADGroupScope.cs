namespace RalleZa.Types
{
    public enum ADGroupScope
    {
    }
}
