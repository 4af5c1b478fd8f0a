/*
 * Loads the VMware inventory asynchronously. Small context objects hold the provider, a
 * cancellation token and lazily cached delegates, and chain the client's topology, datacenter,
 * cluster and host tasks through ContinueWith and Unwrap into pending list results. The
 * AsyncStateMachines helpers await an upstream task. They then either return one list from its
 * details, or fan out over every item's hosts task and flatten the results into a single list.
 * Mapping callbacks turn each host, datacenter or cluster into its node or state object by calling
 * back into the owning provider with the stored token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed partial class VMwareTopologyProvider : IDeviceSource
{
    private sealed partial class AsyncStateMachines
    {
        internal async Task<List<VMwareHost>> GetDatacenterHostsAsync(Task<List<VMwareSyncState>> datacentersTask)
        {
            var datacenters = await datacentersTask;
            // Starts from each datacenter's own hosts task. The awaited result holds one list per
            // datacenter, which SelectMany concatenates, so datacenters with 3 and 2 hosts yield
            // one list of 5.
            var hosts = await new AggregateTask<List<VMwareHost>>(datacenters.Select(e => e.GetHostsTask()));
            return hosts.SelectMany(e => e).ToList();
        }

        internal async Task<List<VMwareHost>> GetClusterHostsAsync(Task<List<ClusterState>> clustersTask)
        {
            var clusters = await clustersTask;
            // Same fan-out and flatten as for datacenters, but over clusters.
            var hosts = await new AggregateTask<List<VMwareHost>>(clusters.Select(e => e.GetHostsTask()));
            return hosts.SelectMany(e => e).ToList();
        }

        internal async Task<List<VMwareCluster>> GetDatacenterClustersAsync(Task<VMwareDatacenterDetails> detailsTask)
        {
            // A failure in detailsTask surfaces here and faults the returned task.
            var details = await detailsTask;
            return details.Clusters;
        }

        internal async Task<List<VMwareHost>> GetDatacenterHostListAsync(Task<VMwareDatacenterDetails> detailsTask)
        {
            var details = await detailsTask;
            return details.Hosts;
        }

        internal async Task<List<VMwareVirtualMachine>> GetHostVirtualMachinesAsync(Task<VMwareHostDetails> detailsTask)
        {
            var details = await detailsTask;
            return details.VirtualMachines;
        }
    }

    /// <summary>
    /// Owner, VirtualMachine2 and Token must all be set before CreateDetailsRequest runs, since it
    /// reads each of them.
    /// </summary>
    private sealed class VirtualMachineDetailsContext
    {
        public VMwareVirtualMachine VirtualMachine2;
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;

        internal DetailsRequest CreateDetailsRequest()
        {
            var request = new DetailsRequest();
            request.SetVirtualMachine(VirtualMachine2);
            // The meters lookup is started here and handed to the request as a task without being
            // awaited, so the request returns before the lookup finishes.
            request.AddPcmMetersAsync(Owner.client.GetPCMetersByNameAsync(VirtualMachine2, Token));
            return request;
        }
    }

    private sealed class HostMappingContext
    {
        public VMwareTopologyProvider Inventory;
        public CancellationToken Token;
        /// <summary>
        /// Filled on first use by the ?? assignment in MapHostsAsync, so this context reuses one
        /// delegate instance for every host.
        /// </summary>
        public Func<VMwareHost, HostNode> HostMapper;
        public Func<Task<List<VMwareHost>>, Task<List<HostNode>>> HostsContinuation;

        internal PendingBahListHolder CreateHostsResult()
        {
            var result = new PendingBahListHolder();
            // Unwrap turns the Task<Task<List<HostNode>>> from ContinueWith into a task that
            // completes only after MapHostsAsync has mapped every host.
            result.SetPendingList(Inventory.GetAllHosts(Token).GetHostsTask().ContinueWith(HostsContinuation ?? (HostsContinuation = MapHostsAsync), ranToCompletionOption).Unwrap());
            return result;
        }

        internal async Task<List<HostNode>> MapHostsAsync(Task<List<VMwareHost>> hostsTask)
        {
            var hosts = await hostsTask;
            return hosts.Select(HostMapper ?? (HostMapper = MapHost)).ToList();
        }

        internal HostNode MapHost(VMwareHost host)
        {
            // Every host mapped by this context receives the same token.
            return Inventory.GetHostWithVms(host, Token);
        }
    }

    private sealed partial class InventoryLoadContext
    {
        public VMwareTopologyProvider Inventory;
        public CancellationToken Token;
        public Func<VMwareDatacenter, VMwareSyncState> DatacenterMapper;
        public Func<Task<VMwareTopology>, Task<List<VMwareSyncState>>> TopologyContinuation;
        public Func<VMwareCluster, ClusterState> ClusterMapper;
        public Func<Task<List<VMwareCluster>>, Task<List<ClusterState>>> ClusterContinuation;
        public Func<DatacenterContext2, Task<List<ClusterState>>> ClusterTaskSelector;
        public Func<Task<List<DatacenterContext2>>, Task<List<ClusterState>>> ClusterListContinuation;

        internal PendingLoads BuildInventory()
        {
            var pending = new PendingLoads();
            // Both chains are started before BuildInventory returns, and neither waits for the
            // other. The datastore topology goes to ExtractDatacentersAsync, and the root
            // entities' datacenters go to LoadClustersAsync.
            pending.SetPendingFeeds(Inventory.GetDatastores(Token).GetTopologyTask().ContinueWith(TopologyContinuation ?? (TopologyContinuation = ExtractDatacentersAsync), ranToCompletionOption).Unwrap());
            pending.SetPendingItems(Inventory.GetRootEntities(Token).GetDatacentersTask().ContinueWith(ClusterListContinuation ?? (ClusterListContinuation = LoadClustersAsync), ranToCompletionOption).Unwrap());
            return pending;
        }

        internal VMwareSyncState MapDatacenter(VMwareDatacenter datacenter)
        {
            return Inventory.GetDatacenterHosts(datacenter, Token);
        }

        internal async Task<List<ClusterState>> LoadClustersAsync(Task<List<DatacenterContext2>> datacentersTask)
        {
            var datacenters = await datacentersTask;
            // Creates one cluster task per datacenter through LoadClusters and flattens the
            // per-datacenter lists into one list.
            var clusters = await new AggregateTask<List<ClusterState>>(datacenters.Select(ClusterTaskSelector ?? (ClusterTaskSelector = LoadClusters)));
            return clusters.SelectMany(e => e).ToList();
        }

        internal Task<List<ClusterState>> LoadClusters(DatacenterContext2 datacenter)
        {
            // Because ClusterContinuation is cached, all datacenters share one
            // ExtractClustersAsync delegate.
            return datacenter.GetClustersTask().ContinueWith(ClusterContinuation ?? (ClusterContinuation = ExtractClustersAsync), ranToCompletionOption).Unwrap();
        }

        internal ClusterState MapCluster(VMwareCluster cluster)
        {
            // Has the signature of ClusterMapper and maps one cluster to its ClusterState through
            // the provider.
            return Inventory.GetClusterHosts(cluster, Token);
        }
    }
}
