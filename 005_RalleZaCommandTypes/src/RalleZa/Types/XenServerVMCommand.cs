namespace RalleZa.Types
{
    public enum XenServerVMCommand
    {
        Start,
        CleanShutdown,
        HardShutdown,
        CleanReboot,
        HardReboot,
        Suspend,
        Resume,
        Pause,
        Unpause
    }
}
