/*
 * Adapts HyperVManager's synchronous calls to the task-based IVirtualMachineService interface.
 * Each method queues one manager call through Task.Factory.StartNew and returns that task, so the
 * manager's result or exception surfaces through the task. The cancellation token goes only to
 * StartNew, which can cancel a task that has not started yet but does not interrupt a manager call
 * already running.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.Configuration.Management.VM;
using RalleZa.Types;

internal sealed class HyperVTasks : IVirtualMachineService
{
    private readonly HyperVManager _manager;
    public HyperVTasks(HyperVManager manager)
    {
        _manager = manager;
    }
    /// <summary>
    /// Hosts come from GetHosts, and the machines under a given host come from
    /// ListChildVirtualMachinesAsync.
    /// </summary>
    public Task<List<VirtualMachine>> ListAllVirtualMachinesAsync(CancellationToken cancellationToken) => Task.Factory.StartNew<List<VirtualMachine>>(() => _manager.GetHosts(), cancellationToken);
    
    public Task<List<VirtualMachine>> ListChildVirtualMachinesAsync(VirtualMachine identifier, CancellationToken cancellationToken)
    {
        // The closure reads machine.Identifier when the task runs, not when this method is called.
        VirtualMachine machine = identifier;
        return Task.Factory.StartNew<List<VirtualMachine>>(() => _manager.GetVirtualMachines(machine.Identifier), cancellationToken);
    }
    
    public Task<VirtualMachineDetails> GetVirtualMachineDetailsAsync(VirtualMachine identifier,CancellationToken cancellationToken)
    {
        VirtualMachine machine = identifier;
        return Task.Factory.StartNew<VirtualMachineDetails>(() => _manager.GetVirtualMachineDetails(machine.Identifier), cancellationToken);
    }
    
    /// <summary>
    /// Only VirtualMachines is filled on the returned VirtualServer, from the machines the manager
    /// lists for hostName.
    /// </summary>
    public Task<VirtualServer> GetVirtualServerAsync(string hostName, CancellationToken cancellationToken) => Task.Factory.StartNew<VirtualServer>(() => new VirtualServer {VirtualMachines = _manager.GetVirtualMachines(hostName)}, cancellationToken);
    
    public Task<VirtualMachineReplicationStatuses> GetReplicationStatusAsync(VirtualMachine identifier, CancellationToken cancellationToken)
    {
        VirtualMachine machine = identifier;
        return Task.Factory.StartNew<VirtualMachineReplicationStatuses>(() => _manager.GetVirtualMachineReplicationStatuses(machine.Identifier), cancellationToken);
    }
    
    public Task<bool> ExecuteVirtualMachineCommandAsync(string targetName, VirtualMachineCommand commandType, CancellationToken cancellationToken) => Task.Factory.StartNew<bool>(() => _manager.ExecuteSystemCommand(targetName, commandType), cancellationToken);

    public Task<bool> ExecuteReplicationCommandAsync(string targetName, VirtualMachineReplicationCommand commandType, CancellationToken cancellationToken) => Task.Factory.StartNew<bool>(() => _manager.ExecuteReplicationCommand(targetName, commandType), cancellationToken);
}
