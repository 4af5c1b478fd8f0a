namespace RalleZa.Types
{
    public enum VirtualMachineReplicationHealth
    {
        Critical
    }
}
