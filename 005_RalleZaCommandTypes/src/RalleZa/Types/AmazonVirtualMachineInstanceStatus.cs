namespace RalleZa.Types
{
    public enum AmazonVirtualMachineInstanceStatus
    {
    }
}
