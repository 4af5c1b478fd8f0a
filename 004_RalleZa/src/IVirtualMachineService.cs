using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

internal interface IVirtualMachineService
{
    Task<List<VirtualMachine>> ListAllVirtualMachinesAsync(CancellationToken cancellationToken);

    Task<List<VirtualMachine>> ListChildVirtualMachinesAsync(VirtualMachine parent, CancellationToken cancellationToken);

    Task<VirtualMachineDetails> GetVirtualMachineDetailsAsync(VirtualMachine virtualMachine, CancellationToken cancellationToken);

    Task<VirtualServer> GetVirtualServerAsync(string serverId, CancellationToken cancellationToken);

    Task<VirtualMachineReplicationStatuses> GetReplicationStatusAsync(VirtualMachine virtualMachine, CancellationToken cancellationToken);

    Task<bool> ExecuteVirtualMachineCommandAsync(string virtualMachineId, VirtualMachineCommand command, CancellationToken cancellationToken);

    Task<bool> ExecuteReplicationCommandAsync(string virtualMachineId, VirtualMachineReplicationCommand command, CancellationToken cancellationToken);
}
