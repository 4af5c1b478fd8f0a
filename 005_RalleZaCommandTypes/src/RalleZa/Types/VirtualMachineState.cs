namespace RalleZa.Types
{
    public enum VirtualMachineState
    {
        Running
    }
}
