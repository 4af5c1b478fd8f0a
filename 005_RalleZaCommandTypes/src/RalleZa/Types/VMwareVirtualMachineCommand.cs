namespace RalleZa.Types
{
    public enum VMwareVirtualMachineCommand
    {
    }
}
