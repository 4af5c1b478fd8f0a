/*
 * Builds the provider's topology as chains of task continuations, level by level: datacenters,
 * clusters, hosts and virtual machines. Each helper maps a parent's load task into holder objects
 * that carry their own pending child tasks. Continuations are attached with ranToCompletionOption
 * and then unwrapped, so each outer task finishes only when the inner async mapping does. Each
 * helper carries the owning provider and a CancellationToken, which it forwards to the provider's
 * per-item calls. Delegate fields are created on first use and reused afterwards by the same
 * helper instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;

internal sealed partial class VMwareTopologyProvider
{
    /// <summary>
    /// Keeps a host together with the provider and token, so work for that host can reach both.
    /// </summary>
    private sealed class HostContext
    {
        public VMwareHost Host;
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
    }
    private sealed class CancellationContext
    {
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
    }
    private sealed class HostRequestContext
    {
        public VMwareHost Host;
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
    }
    /// <summary>
    /// Turns one datacenter context into a VMwareDatacenterState whose load task yields that
    /// datacenter's cluster holders.
    /// </summary>
    private sealed class DatacenterClusterMapper
    {
        public DatacenterContext Datacenter;
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
        /// <summary>
        /// Null until MapClustersAsync first runs, then reused for every later mapping by this
        /// instance.
        /// </summary>
        public Func <VMwareCluster, VMwareClusterHolder> ClusterMapper;
        public Func <Task <VMwareDatacenterDetails>, Task <List <VMwareClusterHolder>>> ClusterListContinuation;
        internal VMwareDatacenterState CreateClusterSet()
        {
            VMwareDatacenterState datacenterState = new VMwareDatacenterState();
            datacenterState.SetDatacenter(this.Datacenter.GetDatacenter());
            // Without Unwrap the load task would finish once the inner Task object was returned,
            // not when the cluster list is actually built.
            datacenterState.SetLoadTask(this.Datacenter.GetDatacenterDetailsTask().ContinueWith <Task <List <VMwareClusterHolder>>>(this.ClusterListContinuation ?? (this.ClusterListContinuation = new Func <Task <VMwareDatacenterDetails>, Task <List <VMwareClusterHolder>>>(this.MapClustersAsync)), VMwareTopologyProvider.ranToCompletionOption).Unwrap());
            return datacenterState;
        }
        internal async Task <List <VMwareClusterHolder>> MapClustersAsync(Task <VMwareDatacenterDetails> e)
        {
            VMwareDatacenterDetails details = await e;
            // ToList forces the mapping now, so GetClusterDetails runs once per cluster; a lazy
            // Select would call it again on every enumeration.
            return Enumerable.ToList <VMwareClusterHolder>(Enumerable.Select <VMwareCluster, VMwareClusterHolder>(details.Clusters, this.ClusterMapper ?? (this.ClusterMapper = new Func <VMwareCluster, VMwareClusterHolder>(this.MapCluster))));
        }
        internal VMwareClusterHolder MapCluster(VMwareCluster e)
        {
            // Passes on this mapper's token, so every cluster request shares the cancellation of
            // the datacenter mapping.
            return this.Owner.GetClusterDetails(e, this.Token);
        }
    }
    /// <summary>
    /// Pairs a cluster with the detail request the client starts for it.
    /// </summary>
    private sealed class ClusterMapper
    {
        public VMwareCluster Cluster;
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
        internal VMwareClusterHolder BuildCluster()
        {
            VMwareClusterHolder clusterHolder = new VMwareClusterHolder();
            clusterHolder.SetCluster(this.Cluster);
            // The task from hpd is stored, not awaited, so callers can observe the cluster before
            // its details arrive.
            clusterHolder.SetClusterDetailsTask(this.Owner.client.hpd(this.Cluster, this.Token));
            return clusterHolder;
        }
    }
    /// <summary>
    /// Walks the host holders, then each host's machine states, then each machine's details,
    /// starting all work on one level together through AggregatingTask.
    /// </summary>
    private sealed class RefreshContext2
    {
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
        public Func <VMwareMachineState, Task> ResourceSelector;
        public Func <Task <List <VMwareMachineState> >, Task> ResourceContinuation;
        public Func <HostHolder, Task> HostSelector;
        internal async Task SyncHostsAsync(Task <List <HostHolder> > e)
        {
            List <HostHolder> hosts = await e;
            // Produces one task per host, all awaited as a group; with an empty host list there is
            // nothing to wait for.
            await (Task)new AggregatingTask(Enumerable.Select <HostHolder, Task>(hosts, this.HostSelector ?? (this.HostSelector = new Func <HostHolder, Task>(this.SyncHost))));
        }
        internal Task SyncHost(HostHolder e)
        {
            // Waits for the host's machine list, then syncs those machines; Unwrap makes the
            // returned task cover that sync as well.
            return e.GetHostTask().ContinueWith <Task>(this.ResourceContinuation ?? (this.ResourceContinuation = new Func <Task <List <VMwareMachineState> >, Task>(this.ContinueSyncResources)), VMwareTopologyProvider.ranToCompletionOption).Unwrap();
        }
        internal async Task ContinueSyncResources(Task <List <VMwareMachineState> > e)
        {
            List <VMwareMachineState> machines = await e;
            // Same fan-out as for hosts, applied to every machine on one host.
            await (Task)new AggregatingTask(Enumerable.Select <VMwareMachineState, Task>(machines, this.ResourceSelector ?? (this.ResourceSelector = new Func <VMwareMachineState, Task>(this.SyncVmDetailsAsync))));
        }
        internal Task SyncVmDetailsAsync(VMwareMachineState e)
        {
            // A new loader per machine keeps each continuation's machine (mfw) and context (mfx)
            // apart when many run at once.
            VmDetailsLoader vmDetailsLoader = new VmDetailsLoader();
            vmDetailsLoader.mfx = this;
            vmDetailsLoader.mfw = e;
            return vmDetailsLoader.mfw.GetDetailsTask().ContinueWith <Task>(new Func <Task <VMwareVirtualMachineDetails>, Task>(vmDetailsLoader.UpdateVmAsync), VMwareTopologyProvider.ranToCompletionOption).Unwrap();
        }
    }
    /// <summary>
    /// Drives the topology refresh by hand: State 0 means it is suspended on Awaiter, -1 means it
    /// has resumed, and -2 means it has finished with a result or an exception.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct RefreshTopologyStateMachine : IAsyncStateMachine
    {
        public int State;
        public AsyncTaskMethodBuilder Builder;
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
        private Microsoft.Runtime.CompilerServices.TaskAwaiter Awaiter;
        void IAsyncStateMachine.MoveNext()
        {
            int num = this.State;
            VMwareTopologyProvider a = this.Owner;
            try
            {
                Microsoft.Runtime.CompilerServices.TaskAwaiter awaiter;
                if (num != 0)
                {
                    RefreshContext refreshContext = new RefreshContext();
                    refreshContext.Provider = this.Owner;
                    refreshContext.Token = this.Token;
                    // Loads the templates, then processes their containers; the awaiter covers
                    // both steps because of Unwrap.
                    awaiter = a.GetTemplates(refreshContext.Token).GetLoadTask().ContinueWith <Task>(new Func <Task <List <VMwareHostState> >, Task>(refreshContext.ProcessContainersAsync), VMwareTopologyProvider.ranToCompletionOption).Unwrap().GetAwaiter();
                    // If the chain is still running, the awaiter is stored, State becomes 0 and
                    // MoveNext returns; the builder calls MoveNext again later, which then takes
                    // the else branch.
                    if (!awaiter.IsCompleted)
                    {
                        int num2 = 0;
                        num = num2;
                        this.State = num2;
                        this.Awaiter = awaiter;
                        this.Builder.AwaitUnsafeOnCompleted <Microsoft.Runtime.CompilerServices.TaskAwaiter, RefreshTopologyStateMachine>(ref awaiter, ref this);
                        return;
                    }
                }
                else
                {
                    awaiter = this.Awaiter;
                    // Clears the stored awaiter so that finished work is not kept alive by the
                    // state machine.
                    this.Awaiter = default(Microsoft.Runtime.CompilerServices.TaskAwaiter);
                    int num3 = -1;
                    num = num3;
                    this.State = num3;
                }
                // Rethrows any failure from the refresh chain, which the catch turns into a
                // faulted builder task.
                awaiter.GetResult();
            }
            catch (Exception exception)
            {
                // Marks the machine finished, so it is not resumed again after failing.
                this.State = -2;
                this.Builder.SetException(exception);
                return;
            }
            this.State = -2;
            this.Builder.SetResult();
        }
        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine param0)
        {
            // Hands the boxed copy to the builder, which then resumes that copy instead of the
            // original struct.
            this.Builder.SetStateMachine(param0);
        }
    }
    private sealed partial class DatacenterMapper
    {
        /// <summary>
        /// Waits for the topology and builds one DatacenterContext per datacenter through
        /// GetDatacenterWithHosts; ToList runs every call at once.
        /// </summary>
        internal async Task <List <DatacenterContext> > MapDatacentersAsync(Task <VMwareTopology> e)
        {
            VMwareTopology topology = await e;
            return Enumerable.ToList <DatacenterContext>(Enumerable.Select <VMwareDatacenter, DatacenterContext>(topology.Datacenters, this.DatacenterToNodeFunc ?? (this.DatacenterToNodeFunc = new Func <VMwareDatacenter, DatacenterContext>(this.MapDatacenter))));
        }
        internal DatacenterContext MapDatacenter(VMwareDatacenter e)
        {
            return this.Owner.GetDatacenterWithHosts(e, this.Token);
        }
    }
    /// <summary>
    /// Maps the provider's VM records into host states, each with a pending list of per-VM details
    /// requests.
    /// </summary>
    private sealed class VirtualMachineMapper
    {
        public VMwareTopologyProvider Owner;
        public CancellationToken Token;
        public Func <VMwareVirtualMachine, DetailsRequest> VmMapper;
        public Func <Task <List <VMwareVirtualMachine> >, Task <List <DetailsRequest> >> VmListContinuation;
        public Func <HostNode, VMwareHostState> HostMapper;
        public Func <Task <List <HostNode> >, Task <List <VMwareHostState> >> HostListContinuation;
        internal LoadTaskHolder CreateHostSet()
        {
            LoadTaskHolder loadTaskHolder = new LoadTaskHolder();
            // The continuation maps the host nodes from gsq, and the unwrapped task becomes the
            // holder's load task.
            loadTaskHolder.SetLoadTask(this.Owner.GetVmRecords(this.Token).gsq().ContinueWith <Task <List <VMwareHostState> > >(this.HostListContinuation ?? (this.HostListContinuation = new Func <Task <List <HostNode> >, Task <List <VMwareHostState> > >(this.MapHostsAsync)), VMwareTopologyProvider.ranToCompletionOption).Unwrap());
            return loadTaskHolder;
        }
        internal async Task <List <VMwareHostState> > MapHostsAsync(Task <List <HostNode> > e)
        {
            List <HostNode> hosts = await e;
            return Enumerable.ToList <VMwareHostState>(Enumerable.Select <HostNode, VMwareHostState>(hosts, this.HostMapper ?? (this.HostMapper = new Func <HostNode, VMwareHostState>(this.MapHost))));
        }
        internal VMwareHostState MapHost(HostNode e)
        {
            VMwareHostState hostState = new VMwareHostState();
            hostState.SetHost(e.lxq());
            // The host's VM list from lxs is mapped to details requests, and that unwrapped task
            // becomes the host state's pending task.
            hostState.SetPendingTask(e.lxs().ContinueWith <Task <List <DetailsRequest> > >(this.VmListContinuation ?? (this.VmListContinuation = new Func <Task <List <VMwareVirtualMachine> >, Task <List <DetailsRequest> > >(this.MapVmsAsync)), VMwareTopologyProvider.ranToCompletionOption).Unwrap());
            return hostState;
        }
        internal async Task <List <DetailsRequest> > MapVmsAsync(Task <List <VMwareVirtualMachine> > e)
        {
            List <VMwareVirtualMachine> machines = await e;
            return Enumerable.ToList <DetailsRequest>(Enumerable.Select <VMwareVirtualMachine, DetailsRequest>(machines, this.VmMapper ?? (this.VmMapper = new Func <VMwareVirtualMachine, DetailsRequest>(this.MapVm))));
        }
        internal DetailsRequest MapVm(VMwareVirtualMachine e)
        {
            // Creates one details request per VM, using this mapper's token.
            return this.Owner.GetVmSnapshots(e, this.Token);
        }
    }
}
