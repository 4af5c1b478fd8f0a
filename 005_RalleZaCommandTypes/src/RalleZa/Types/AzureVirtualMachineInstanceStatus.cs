namespace RalleZa.Types
{
    public enum AzureVirtualMachineInstanceStatus
    {
    }
}
