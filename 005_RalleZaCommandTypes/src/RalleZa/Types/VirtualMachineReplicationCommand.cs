namespace RalleZa.Types
{
    public enum VirtualMachineReplicationCommand
    {
    }
}
