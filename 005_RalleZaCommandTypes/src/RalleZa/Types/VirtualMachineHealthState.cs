namespace RalleZa.Types
{
    public enum VirtualMachineHealthState
    {
        Healthy
    }
}
