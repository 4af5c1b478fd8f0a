using RalleZa.Service.Configuration.Management.VM;
using RalleZa.Types.Integrations.Virtualization.HyperV;

/// <summary>
/// The Hyper-V client of a connector: the Hyper-V server of this computer (the settings name no
/// other).
/// </summary>
internal sealed class ConfigReader : IHyperVClientFactory
{
    public IVirtualMachineService CreateClient(ConnectionSettings settings)
    {
        return new HyperVTasks(new HyperVManager());
    }
}
