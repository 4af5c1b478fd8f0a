namespace RalleZa.Types
{
    public enum VirtualMachineReplicationRelationshipType
    {
    }
}
