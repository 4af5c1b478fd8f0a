namespace RalleZa.Types
{
    public enum VirtualMachineReplicationHealth
    {
        NotApplicable,
        Normal,
        Warning,
        Critical
    }
}
