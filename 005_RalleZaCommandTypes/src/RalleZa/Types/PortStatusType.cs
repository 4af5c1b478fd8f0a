namespace RalleZa.Types
{
    public enum PortStatusType
    {
        Accessible,
        NotAccessible
    }
}
