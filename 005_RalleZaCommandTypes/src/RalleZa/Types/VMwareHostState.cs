namespace RalleZa.Types
{
    public enum VMwareHostState
    {
        Disconnected,
        NotResponding
    }
}
