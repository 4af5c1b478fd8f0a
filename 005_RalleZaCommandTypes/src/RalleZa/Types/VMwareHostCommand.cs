namespace RalleZa.Types
{
    public enum VMwareHostCommand
    {
        Reboot,
        Shutdown,
        EnterMaintenanceMode,
        ExitMaintenanceMode
    }
}
