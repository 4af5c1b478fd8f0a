namespace RalleZa.Types
{
    public enum VirtualMachineReplicationMode
    {
    }
}
