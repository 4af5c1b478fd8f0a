namespace RalleZa.Types
{
    public enum AzureVirtualMachineInstanceCommand
    {
    }
}
