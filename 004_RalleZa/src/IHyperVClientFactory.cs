/*
 * Creates a Hyper-V IVirtualMachineService client from the given connection settings.
 */
using RalleZa.Types.Integrations.Virtualization.HyperV;

internal interface IHyperVClientFactory
{
    IVirtualMachineService CreateClient(ConnectionSettings settings);
}
