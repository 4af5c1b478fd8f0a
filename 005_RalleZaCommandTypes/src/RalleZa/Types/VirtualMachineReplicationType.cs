namespace RalleZa.Types
{
    public enum VirtualMachineReplicationType
    {
    }
}
