namespace RalleZa.Types.Integrations.Virtualization
{
    public enum ConnectorType
    {
        VMware,
        VMWare = VMware,
        HyperV,
        Nutanix,
    }
}
