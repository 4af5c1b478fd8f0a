namespace RalleZa.Types
{
    public enum VMwareItemType
    {
        All,
        Cluster,
        Datacenter,
        Host,
        VirtualMachine
    }
}
