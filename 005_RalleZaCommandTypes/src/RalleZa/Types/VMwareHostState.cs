namespace RalleZa.Types
{
    public enum VMwareHostState
    {
        Connected,
        Disconnected,
        NotResponding
    }
}
