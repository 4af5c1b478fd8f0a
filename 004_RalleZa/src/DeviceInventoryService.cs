/*
 * Pushes fresh details to every virtual machine hosted under each top-level virtual machine, by
 * chaining task stages rather than awaiting them in sequence. The top-level listing is mapped to
 * per-machine holders, each carrying a hosted-machine listing task. Each holder becomes a query
 * state whose task maps the hosted machines to sync contexts, each carrying a details request. The
 * processing stage waits on every group, then on every node's details, and writes each result back
 * through the operations object. Stage objects come from GetOrLoad on lazy values and GetOrAdd on
 * per-machine caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;

internal sealed partial class DeviceInventoryService : IDeviceSource
{
    /// <summary>
    /// A continuation with this option runs only when the previous stage ran to completion. If a
    /// stage faults or is cancelled, its continuation is cancelled instead, so after Unwrap the
    /// chain ends cancelled rather than carrying the original exception.
    /// </summary>
    private static readonly TaskContinuationOptions OnlyOnSuccess = TaskContinuationOptions.OnlyOnRanToCompletion;

    private readonly VirtualMachineOperations VmOperations;
    private readonly LazyValue<HyperVTopologyHolder> Topology = new LazyValue<HyperVTopologyHolder>();
    private readonly LazyValue<PendingVmListing> PendingVms = new LazyValue<PendingVmListing>();
    private readonly LazyValue<PendingResultHolder> PendingResults = new LazyValue<PendingResultHolder>();
    private readonly LazyValue<AvjTaskListHolder> VmHolders = new LazyValue<AvjTaskListHolder>();
    private readonly GetOrAddCache<VirtualMachine, VirtualMachineHolder> HolderCache = new GetOrAddCache<VirtualMachine, VirtualMachineHolder>();
    private readonly GetOrAddCache<VirtualMachine, VirtualMachineSyncContext> ContextCache = new GetOrAddCache<VirtualMachine, VirtualMachineSyncContext>();

    public DeviceInventoryService(VirtualMachineOperations e) { VmOperations = e; }

    public Task StopAsync(CancellationToken ct)
    {
        // Stopping starts the detail refresh and returns a task that wraps it, so a caller who
        // awaits it waits until the hosted machines have been updated.
        return new AggregatingTask(new List<Task>() { RefreshDetails(ct) });
    }

    /// <summary>
    /// Pairs the host machine with its hosted machines once that holder's listing task has
    /// finished.
    /// </summary>
    private static async Task<Pair2<VirtualMachine, List<VirtualMachine>>> BuildHierarchyAsync(VirtualMachineHolder holder)
    {
        return new Pair2<VirtualMachine, List<VirtualMachine>>(holder.GetVirtualMachine(), await holder.GetVmListTask());
    }

    /// <summary>
    /// Builds one device per hosted machine, with the host's identifier as its parent, and then
    /// appends the host itself with no parent set. For host A with hosted B and C, the result is B
    /// (parent A), C (parent A), then A.
    /// </summary>
    private static IEnumerable<Device> ToDevices(Pair2<VirtualMachine, List<VirtualMachine>> pair) =>
        (from vm in pair.GetSecond()
         select new Device()
         {
             ParentIdentifier = pair.GetFirst().Identifier,
             Identifier = vm.Identifier,
             Name = vm.Name,
             Description = vm.Description
         })
         .Union(new Device[] {
            new Device()
            {
                Identifier = pair.GetFirst().Identifier,
                Name = pair.GetFirst().Name,
                Description = pair.GetFirst().Description
            }});

    private PendingVmListing GetPendingVms(CancellationToken ct)
    {
        return PendingVms.GetOrLoad(() =>
                {
                    var e = new PendingVmListing();
                    // The top-level listing request is issued inside the loader, using the token
                    // of the call that runs it.
                    e.SetPendingVirtualMachines(VmOperations.ListVirtualMachines(ct));
                    return e;
                }, ct);
    }

    private Task RefreshDetails(CancellationToken ct)
    {
        // No machine is updated until the listing, the holder mapping and the group mapping have
        // all completed.
        return GetPendingResults(ct).GetAlarmsTask()
            .ContinueWith(t => ProcessGroupsAsync(t, ct), OnlyOnSuccess)
            .Unwrap();
    }

    private AvjTaskListHolder GetVmHolders(CancellationToken ct)
    {
        return VmHolders.GetOrLoad(() =>
                {
                    var e = new AvjTaskListHolder();
                    // Holders are built from the listing only after it has finished.
                    e.SetTaskList(GetPendingVms(ct).GetPendingVirtualMachines()
                        .ContinueWith(t => ToNodesAsync(t, ct), OnlyOnSuccess)
                        .Unwrap());
                    return e;
                }, ct);
    }

    private PendingResultHolder GetPendingResults(CancellationToken ct)
    {
        return PendingResults.GetOrLoad(() =>
                {
                    var e = new PendingResultHolder();
                    // Groups are built only after the holder list has finished.
                    e.SetAlarmsTask(GetVmHolders(ct).GetTaskList()
                        .ContinueWith(t => ToGroupsAsync(t, ct), OnlyOnSuccess)
                        .Unwrap());
                    return e;
                }, ct);
    }

    private VirtualMachineHolder GetVmHolder(VirtualMachine vm, CancellationToken ct)
    {
        return HolderCache.GetOrAdd(vm, () =>
                {
                    var e = new VirtualMachineHolder();
                    e.SetVirtualMachine(vm);
                    // The hosted-machine request starts as soon as the holder is created, before
                    // anyone awaits it.
                    e.SetVmListTask(VmOperations.ListHostedVirtualMachines(vm, ct));
                    return e;
                }, ct);
    }

    private VirtualMachineSyncContext GetVmContext(VirtualMachine vm, CancellationToken ct)
    {
        return ContextCache.GetOrAdd(vm, () =>
                {
                    var e = new VirtualMachineSyncContext();
                    e.SetVirtualMachine(vm);
                    // The details request likewise starts when the context is created, not when it
                    // is processed.
                    e.SetDetailsTask(VmOperations.GetVirtualMachineDetails(vm, ct));
                    return e;
                }, ct);
    }

    private async Task<List<VirtualMachineHolder>> ToNodesAsync(Task<List<VirtualMachine>> vmsTask, CancellationToken ct)
    {
        // Holders are fetched per machine through the cache, keyed by the machine object.
        return (from vm in await vmsTask
                select GetVmHolder(vm, ct)).ToList();
    }

    private async Task<List<SnapshotQueryState>> ToGroupsAsync(Task<List<VirtualMachineHolder>> holdersTask, CancellationToken ct)
    {
        return (from holder in await holdersTask
                select ToGroup(holder, ct)).ToList();
    }

    private SnapshotQueryState ToGroup(VirtualMachineHolder holder, CancellationToken ct)
    {
        // Nothing is awaited here; the group only holds the pending task that maps hosted machines
        // to contexts.
        var e = new SnapshotQueryState();
        e.SetVirtualMachine(holder.GetVirtualMachine());
        e.SetSnapshotsTask(holder.GetVmListTask()
            .ContinueWith(t => ToDetailsNodesAsync(t, ct), OnlyOnSuccess)
            .Unwrap());
        return e;
    }

    private async Task<List<VirtualMachineSyncContext>> ToDetailsNodesAsync(Task<List<VirtualMachine>> vmsTask, CancellationToken ct)
    {
        return (from vm in await vmsTask
                select GetVmContext(vm, ct)).ToList();
    }

    private async Task ProcessGroupsAsync(Task<List<SnapshotQueryState>> groupsTask, CancellationToken ct)
    {
        var groups = await groupsTask;
        // All groups are waited on together, so one slow host does not delay the others'
        // processing from starting.
        await new AggregatingTask(from g in groups
                                  select g.GetSnapshotsTask()
                                      .ContinueWith(t => ProcessNodesAsync(t, ct), OnlyOnSuccess)
                                      .Unwrap());
    }

    private async Task ProcessNodesAsync(Task<List<VirtualMachineSyncContext>> nodesTask, CancellationToken ct)
    {
        var nodes = await nodesTask;
        // Each node gets its own continuation, so its update starts as soon as its own details
        // arrive.
        await new AggregatingTask(from n in nodes
                                  select n.GetDetailsTask()
                                      .ContinueWith(t => ApplyDetailsAsync(n, t, ct), OnlyOnSuccess)
                                      .Unwrap());
    }

    private async Task ApplyDetailsAsync(VirtualMachineSyncContext node, Task<VirtualMachineDetails> detailsTask, CancellationToken ct)
    {
        // The details are awaited first and then passed, with the machine, to the update call.
        await VmOperations.UpdateVirtualMachine(node.GetVirtualMachine(), await detailsTask, ct);
    }
}
