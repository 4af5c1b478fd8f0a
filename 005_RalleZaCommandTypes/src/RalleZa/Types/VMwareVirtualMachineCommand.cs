namespace RalleZa.Types
{
    public enum VMwareVirtualMachineCommand
    {
        PowerOn,
        PowerOff,
        Suspend,
        Reset,
        ShutdownGuest,
        RebootGuest
    }
}
