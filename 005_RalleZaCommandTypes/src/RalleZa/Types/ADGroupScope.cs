namespace RalleZa.Types
{
    public enum ADGroupScope
    {
        DomainLocal,
        Global,
        Universal
    }
}
