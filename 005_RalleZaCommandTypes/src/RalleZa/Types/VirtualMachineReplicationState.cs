namespace RalleZa.Types
{
    public enum VirtualMachineReplicationState
    {
    }
}
