namespace RalleZa.Types
{
    public enum VirtualMachineState
    {
        Running,
        Off,
        Saved,
        Paused,
        Unknown
    }
}
