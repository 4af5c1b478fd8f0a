/*
 * Builds a VMware inventory lazily out of cached task chains. Each query method looks up a
 * single-value cache or a per-key cache, and on a miss it stores a state object holding a task.
 * That task is either a direct client call or a continuation of a task already held in another
 * cache entry. Cluster hosts are built on cluster details, datacenter hosts on datacenter details,
 * host VMs on host details, and resource pools on the combined host list. Later steps therefore
 * reuse earlier entries instead of calling the client themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;

internal sealed partial class VMwareTopologyProvider : IDeviceSource {
    // MEMBERS

    private readonly VMwareTopologyService client;
    /// <summary>
    /// Single-value caches such as this one hold one holder for the whole provider, filled by
    /// GetOrLoad on first use.
    /// </summary>
    private readonly LazyValue<SourcesTaskHolder> rootCache = new LazyValue<SourcesTaskHolder>();
    /// <summary>
    /// Per-cluster entries whose details task feeds the host extraction in GetClusterHosts.
    /// </summary>
    private readonly GetOrAddCache<VMwareCluster, VMwareClusterHolder> clusterDetailsCache = new GetOrAddCache<VMwareCluster, VMwareClusterHolder>();
    private readonly GetOrAddCache<VMwareCluster, ClusterState> clusterHostsCache = new GetOrAddCache<VMwareCluster, ClusterState>();
    private readonly GetOrAddCache<VMwareDatacenter, VMwareDatacenterState> datacenterDetailsCache = new GetOrAddCache<VMwareDatacenter, VMwareDatacenterState>();
    private readonly LazyValue<PendingItemsHolder> fabricCache = new LazyValue<PendingItemsHolder>();
    private readonly LazyValue<HyperVHostsHolder> networkCache = new LazyValue<HyperVHostsHolder>();
    private readonly GetOrAddCache<VMwareDatacenter, DatacenterContext2> datacenterSnapshotCache = new GetOrAddCache<VMwareDatacenter, DatacenterContext2>();
    /// <summary>
    /// Per-datacenter entries wrapping the raw client details task, which GetDatacenterHosts
    /// continues from.
    /// </summary>
    private readonly GetOrAddCache<VMwareDatacenter, DatacenterContext> datacenterTreeCache = new GetOrAddCache<VMwareDatacenter, DatacenterContext>();
    private readonly GetOrAddCache<VMwareDatacenter, VMwareSyncState> datacenterHostsCache = new GetOrAddCache<VMwareDatacenter, VMwareSyncState>();
    private readonly LazyValue<TopologyState> datastoreCache = new LazyValue<TopologyState>();
    private readonly LazyValue<PendingCheckHolder> resourcePoolCache = new LazyValue<PendingCheckHolder>();
    private readonly LazyValue<HostsTaskHolder> allHostsCache = new LazyValue<HostsTaskHolder>();
    private readonly LazyValue<PendingLoads> folderCache = new LazyValue<PendingLoads>();
    /// <summary>
    /// Per-host details entries, shared by GetHostWithVms and GetResourcePools, so both depend on
    /// the same details task for a host.
    /// </summary>
    private readonly GetOrAddCache<VMwareHost, HostState> hostDetailsCache = new GetOrAddCache<VMwareHost, HostState>();
    private readonly GetOrAddCache<VMwareHost, HostNode> hostTreeCache = new GetOrAddCache<VMwareHost, HostNode>();
    private readonly LazyValue<LoadTaskHolder> templateCache = new LazyValue<LoadTaskHolder>();
    private readonly LazyValue<PendingRecordsHolder> storageCache = new LazyValue<PendingRecordsHolder>();
    private readonly LazyValue<PendingBahListHolder> tagCache = new LazyValue<PendingBahListHolder>();
    private readonly GetOrAddCache<VMwareHost, HostHolder> hostVmsCache = new GetOrAddCache<VMwareHost, HostHolder>();
    private readonly GetOrAddCache<VMwareVirtualMachine, VMwareState> vmBaseCache = new GetOrAddCache<VMwareVirtualMachine, VMwareState>();
    private readonly GetOrAddCache<VMwareVirtualMachine, VMwareMachineState> vmDetailsCache = new GetOrAddCache<VMwareVirtualMachine, VMwareMachineState>();
    private readonly GetOrAddCache<VMwareVirtualMachine, VMwareSyncContext> vmPowerCache = new GetOrAddCache<VMwareVirtualMachine, VMwareSyncContext>();
    private readonly GetOrAddCache<VMwareVirtualMachine, DetailsRequest> vmSnapshotCache = new GetOrAddCache<VMwareVirtualMachine, DetailsRequest>();


    // MEMBERS

    public VMwareTopologyProvider(VMwareTopologyService client) {
        this.client = client;
    }

    /// <summary>
    /// With this option a continuation runs only after its antecedent succeeds. If the antecedent
    /// faults or is canceled, the continuation is canceled and Unwrap yields a canceled task, so
    /// every dependent task in a chain ends canceled.
    /// </summary>
    private static readonly TaskContinuationOptions ranToCompletionOption = TaskContinuationOptions.OnlyOnRanToCompletion;


    // ---- COMMANDS ---------------------------------------------------------------

    public Task LoadAllAsync(CancellationToken cancellationToken) {
        // All four load methods are invoked while the list is built, before AggregatingTask
        // receives them, so none of these calls waits on another here.
        return new AggregatingTask(new List<Task> {
            this.LoadDatacentersAsync(cancellationToken),
            this.LoadHostsAsync(cancellationToken),
            this.LoadVirtualMachinesAsync(cancellationToken),
            this.LoadNetworksAsync(cancellationToken)
        });
    }

    Task IDeviceSource.StartAsync(CancellationToken cancellationToken) {
        // Starting the source runs the inventory load rather than LoadAllAsync.
        return this.LoadInventoryAsync(cancellationToken);
    }

    Task IDeviceSource.StopAsync(CancellationToken cancellationToken) {
        // Stopping the source runs the same four loads as LoadAllAsync.
        return this.LoadAllAsync(cancellationToken);
    }


    // ---- QUERIES ----------------------------------------------------------------

    private ClusterState GetClusterHosts(VMwareCluster cluster, CancellationToken cancellationToken) {
        // On a miss, the new entry's hosts task is derived from the cluster-details entry, not
        // from a fresh client call.
        return this.clusterHostsCache.GetOrAdd(cluster, () => {
            var state = new ClusterState();
            state.SetCluster(cluster);
            // ContinueWith with a task-returning callback yields a Task<Task<List<VMwareHost>>>.
            // Unwrap flattens that into one task that completes when ExtractClusterHosts' inner
            // task does.
            state.SetHostsTask(this.GetClusterDetails(cluster, cancellationToken).GetClusterDetailsTask().ContinueWith<Task<List<VMwareHost>>>(ExtractClusterHosts, ranToCompletionOption).Unwrap());
            return state;
        }, cancellationToken);
    }

    private DatacenterContext GetDatacenterWithHosts(VMwareDatacenter datacenter, CancellationToken cancellationToken) {
        return this.datacenterTreeCache.GetOrAdd(datacenter, () => {
            var context = new DatacenterContext();
            context.SetDatacenter(datacenter);
            // The cancellation token captured here is the one passed by the call that creates the
            // entry.
            context.SetDatacenterDetailsTask(this.client.GetDatacenterDetailsAsync(datacenter, cancellationToken));
            return context;
        }, cancellationToken);
    }

    private VMwareSyncState GetDatacenterHosts(VMwareDatacenter datacenter, CancellationToken cancellationToken) {
        return this.datacenterHostsCache.GetOrAdd(datacenter, () => {
            var state = new VMwareSyncState();
            state.SetDatacenter(datacenter);
            // Chains on the details task from datacenterTreeCache, so a failure there cancels this
            // hosts task.
            state.SetHostsTask(this.GetDatacenterWithHosts(datacenter, cancellationToken).GetDatacenterDetailsTask().ContinueWith<Task<List<VMwareHost>>>(ExtractDatacenterHosts, ranToCompletionOption).Unwrap());
            return state;
        }, cancellationToken);
    }

    private HostState GetHostDetails(VMwareHost host, CancellationToken cancellationToken) {
        return this.hostDetailsCache.GetOrAdd(host, () => {
            var state = new HostState();
            state.SetHost(host);
            // A direct client call; every detail-dependent host task in this provider continues
            // from this task.
            state.SetDetailsTask(this.client.GetHostDetailsAsync(host, cancellationToken));
            return state;
        }, cancellationToken);
    }

    private HostNode GetHostWithVms(VMwareHost host, CancellationToken cancellationToken) {
        return this.hostTreeCache.GetOrAdd(host, () => {
            var node = new HostNode();
            node.SetHost(host);
            // VMs come from ExtractHostVms once the host details task has succeeded.
            node.SetVirtualMachinesTask(this.GetHostDetails(host, cancellationToken).GetDetailsTask().ContinueWith<Task<List<VMwareVirtualMachine>>>(ExtractHostVms, ranToCompletionOption).Unwrap());
            return node;
        }, cancellationToken);
    }

    private HostsTaskHolder GetAllHosts(CancellationToken cancellationToken) {
        return this.allHostsCache.GetOrLoad(() => {
            var holder = new HostsTaskHolder();
            // Two branches are combined. Cluster-node hosts come from GetPendingItems and
            // datacenter-node hosts from GetPendingFeeds. AggregateTask gathers both lists, and
            // FlattenHostLists turns them into the single list returned by GetHosts.
            holder.SetHosts(new AggregateTask<List<VMwareHost>>(new[] {
                this.GetClusterHostCollections(cancellationToken).GetPendingItems().ContinueWith<Task<List<VMwareHost>>>(ExtractClusterNodeHosts, ranToCompletionOption).Unwrap(),
                this.GetClusterHostCollections(cancellationToken).GetPendingFeeds().ContinueWith<Task<List<VMwareHost>>>(ExtractDatacenterNodeHosts, ranToCompletionOption).Unwrap()
            }).ContinueWith<Task<List<VMwareHost>>>(FlattenHostLists, ranToCompletionOption).Unwrap());
            return holder;
        }, cancellationToken);
    }

    private PendingCheckHolder GetResourcePools(CancellationToken cancellationToken) {
        return this.resourcePoolCache.GetOrLoad(() => {
            var holder = new PendingCheckHolder();
            // The async lambda returns a Task<List<HostState>>, which Unwrap flattens; it runs
            // only if the combined host list succeeded.
            holder.SetTask(this.GetAllHosts(cancellationToken).GetHosts().ContinueWith(async hostsTask => {
                var hosts = await hostsTask;
                // Maps each host to its cached HostState rather than awaiting its details, so the
                // list can hold entries whose details tasks are still pending. For 4 hosts, the
                // result has 4 HostState entries in the same order as the host list.
                return hosts.Select(host => this.GetHostDetails(host, cancellationToken)).ToList();
            }, ranToCompletionOption).Unwrap());
            return holder;
        }, cancellationToken);
    }

    private VMwareMachineState GetVmDetails(VMwareVirtualMachine vm, CancellationToken cancellationToken) {
        return this.vmDetailsCache.GetOrAdd(vm, () => {
            var state = new VMwareMachineState();
            state.SetVMwareMachine(vm);
            // VM details come straight from the client and are not chained to any host entry.
            state.SetDetailsTask(this.client.GetVirtualMachineDetailsAsync(vm, cancellationToken));
            return state;
        }, cancellationToken);
    }
}
