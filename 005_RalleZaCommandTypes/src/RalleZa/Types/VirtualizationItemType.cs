namespace RalleZa.Types
{
    public enum VirtualizationItemType
    {
        HyperVHost,
        HyperVVirtualMachine,
        VMwareHost,
        VMwareVirtualMachine
    }
}
