namespace RalleZa.Types
{
    public enum WSUSSynchronizationCommand
    {
    }
}
