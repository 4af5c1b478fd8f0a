namespace RalleZa.Types
{
    /// <summary>
    /// What a synchronization command asks of the update server's synchronization.
    /// </summary>
    public enum WSUSSynchronizationCommand
    {
        Start,
        Stop
    }
}
