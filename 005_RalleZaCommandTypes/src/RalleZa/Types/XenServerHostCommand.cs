namespace RalleZa.Types
{
    public enum XenServerHostCommand
    {
        Enable,
        Disable,
        Reboot,
        Shutdown
    }
}
