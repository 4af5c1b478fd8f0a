namespace RalleZa.Types
{
    public enum VMwareVirtualMachineState
    {
        PoweredOn,
        PoweredOff,
        Suspended
    }
}
