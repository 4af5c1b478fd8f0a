internal interface IVMwareConnectionFactory
{
    IVMwareClient CreateVmwareClient(RalleZa.Types.Integrations.Virtualization.VMware.ConnectionSettings settings);
}
