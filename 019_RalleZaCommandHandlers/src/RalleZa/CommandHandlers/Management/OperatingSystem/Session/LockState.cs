namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    public enum LockState
    {
        Unknown,
        Locked,
        Unlocked
    }
}
