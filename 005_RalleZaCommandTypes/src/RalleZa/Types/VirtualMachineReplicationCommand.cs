namespace RalleZa.Types
{
    public enum VirtualMachineReplicationCommand
    {
        Resume,
        Suspend
    }
}
