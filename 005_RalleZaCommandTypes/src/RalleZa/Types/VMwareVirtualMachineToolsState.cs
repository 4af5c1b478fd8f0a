namespace RalleZa.Types
{
    public enum VMwareVirtualMachineToolsState
    {
    }
}
