namespace RalleZa.Types
{
    public enum XenServerVMPowerState
    {
        Halted,
        Paused,
        Running,
        Suspended
    }
}
