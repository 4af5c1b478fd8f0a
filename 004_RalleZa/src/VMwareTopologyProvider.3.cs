/*
 * Builds parts of a VMware topology asynchronously. Small holder classes carry the provider, a
 * cancellation token and lazily cached delegates, and each chains a task through ContinueWith and
 * Unwrap into an async step written as a struct IAsyncStateMachine. Most steps await a list and
 * then either map every item synchronously (host nodes to holders, datacenter contexts to
 * datacenter states) or start one task per item and wait on an AggregatingTask over them
 * (containers, VM detail requests, clusters). Every state machine uses the same State values: -1
 * before start and while running, 0 or 1 while suspended at its first or second await, and -2 once
 * its task is completed or faulted. BuildTopologyStateMachine awaits BuildTopologyMapAsync and
 * only then saves the resulting map through the provider's client.
 */
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.VMware;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

sealed partial class VMwareTopologyProvider : IDeviceSource
{
    private sealed partial class ListConversions
    {
        internal partial struct ConvertListStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
        {
            /// <summary>
            /// Awaits the Hosts task, maps every HostNode through owner.MapHost and completes
            /// Builder with the resulting HostHolder list. On the first call State is -1. If Hosts
            /// is still pending, the method suspends in state 0 and is called again when Hosts
            /// finishes.
            /// </summary>
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
            {
                // The local copy decides the branch: 0 means this call resumes after the Hosts
                // await, and any other value means a fresh start.
                int state = State;
                VMwareTopologyProvider.ListConversions owner = Owner;
                global::System.Collections.Generic.List<HostHolder> result;
                try
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<HostNode>> hostsWaiter;
                    // Only state 0 reuses the awaiter stored in Awaiter. Every other value asks
                    // Hosts for a new awaiter.
                    if (state != 0)
                    {
                        hostsWaiter = Hosts.GetAwaiter();
                        // If Hosts has already finished, the method falls straight through to
                        // GetResult without suspending, so the whole step can complete inside the
                        // first MoveNext call.
                        if (!hostsWaiter.IsCompleted)
                        {
                            // Both the local and the field are set to 0 before the continuation is
                            // registered, because the continuation can run and read State before
                            // this call returns.
                            state = 0;
                            State = 0;
                            // The awaiter is kept in a field so that the resumed call, which
                            // starts with fresh locals, can read it back in the else branch.
                            Awaiter = hostsWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref hostsWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        // Resume path: the saved awaiter is taken back and the field is reset to
                        // default, so the struct no longer holds the finished task. State returns
                        // to -1 while running.
                        hostsWaiter = Awaiter;
                        Awaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<HostNode>>);
                        state = -1;
                        State = -1;
                    }

                    // Reads the completed list of HostNode values. Any exception raised here lands
                    // in the catch below.
                    global::System.Collections.Generic.List<HostNode> hosts = hostsWaiter.GetResult();
                    // The MapHost delegate is created on first use and cached in owner.HostMapper,
                    // so later conversions reuse it. ToList runs the mapping right here, in input
                    // order: three nodes give a three-element list.
                    result = global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(hosts, owner.HostMapper ?? (owner.HostMapper = owner.MapHost)));
                }
                catch (global::System.Exception exception)
                {
                    // Any failure, whether in the await or in MapHost, marks the machine finished
                    // (-2) and faults the returned task instead of throwing to the caller of
                    // MoveNext.
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }

                // Success also ends in -2, and only then is the mapped list published as the
                // task's result.
                State = -2;
                Builder.SetResult(result);
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(global::System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                // Forwards to the builder, which keeps the boxed copy of this struct so that later
                // resumptions run on that copy.
                Builder.SetStateMachine(stateMachine);
            }
        }
    }

    /// <summary>
    /// Turns host and VM objects into their detail records by looking up each Identifier in two
    /// prebuilt dictionaries. The per-pair methods map the second element of a pair into a new list
    /// in the same order, and each caches its lookup delegate the first time it is used.
    /// </summary>
    private sealed class HostDetailsMapper
    {
        /// <summary>
        /// Host details keyed by VMwareHost.Identifier. Both host lookups read this one dictionary,
        /// so it must be filled before any pair is mapped.
        /// </summary>
        public global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.VMwareHostDetails> HostDetailsById;

        /// <summary>
        /// VM details keyed by VMwareVirtualMachine.Identifier, read by LookupVmDetails.
        /// </summary>
        public global::System.Collections.Generic.Dictionary<string, global::RalleZa.Types.VMwareVirtualMachineDetails> VmDetailsById;

        /// <summary>
        /// Cached delegate for LookupHostDetails. It stays null until GetDatacenterHostDetails
        /// first runs and is reused after that.
        /// </summary>
        public global::System.Func<global::RalleZa.Types.VMwareHost, global::RalleZa.Types.VMwareHostDetails> HostToDetailsFunc;

        /// <summary>
        /// Cached delegate for LookupClusterHostDetails, filled on the first GetClusterHostDetails
        /// call.
        /// </summary>
        public global::System.Func<global::RalleZa.Types.VMwareHost, global::RalleZa.Types.VMwareHostDetails> ClusterHostToDetailsFunc;

        /// <summary>
        /// Cached delegate for LookupVmDetails, filled on the first GetHostVmDetails call.
        /// </summary>
        public global::System.Func<global::RalleZa.Types.VMwareVirtualMachine, global::RalleZa.Types.VMwareVirtualMachineDetails> VmToDetailsFunc;

        internal global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHostDetails> GetDatacenterHostDetails(Pair4<global::RalleZa.Types.VMwareDatacenter, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> pair)
        {
            // Maps the datacenter's host list (the pair's second element) one to one. For hosts
            // with identifiers a and b the result is [details[a], details[b]]. ToList forces every
            // lookup now, so a missing key throws from this call.
            return global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(pair.GetSecond(), HostToDetailsFunc ?? (HostToDetailsFunc = LookupHostDetails)));
        }

        internal global::RalleZa.Types.VMwareHostDetails LookupHostDetails(global::RalleZa.Types.VMwareHost host)
        {
            // Dictionary indexer: an Identifier with no entry throws KeyNotFoundException, and a
            // null Identifier throws ArgumentNullException. No default value is returned.
            return HostDetailsById[host.Identifier];
        }

        internal global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHostDetails> GetClusterHostDetails(Pair3<global::RalleZa.Types.VMwareCluster, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> pair)
        {
            // Same mapping as the datacenter variant, but over a cluster's host list, through its
            // own cached delegate.
            return global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(pair.GetSecond(), ClusterHostToDetailsFunc ?? (ClusterHostToDetailsFunc = LookupClusterHostDetails)));
        }

        internal global::RalleZa.Types.VMwareHostDetails LookupClusterHostDetails(global::RalleZa.Types.VMwareHost host)
        {
            // Reads the same HostDetailsById dictionary as LookupHostDetails, so a cluster host
            // and a datacenter host with the same Identifier get the same details object.
            return HostDetailsById[host.Identifier];
        }

        internal global::System.Collections.Generic.List<global::RalleZa.Types.VMwareVirtualMachineDetails> GetHostVmDetails(Pair2<global::RalleZa.Types.VMwareHost, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareVirtualMachine>> pair)
        {
            // Maps a host's VM list to VM details in order. An empty list gives an empty result
            // without touching the dictionary.
            return global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(pair.GetSecond(), VmToDetailsFunc ?? (VmToDetailsFunc = LookupVmDetails)));
        }

        internal global::RalleZa.Types.VMwareVirtualMachineDetails LookupVmDetails(global::RalleZa.Types.VMwareVirtualMachine virtualMachine)
        {
            // Throws KeyNotFoundException if the VM's Identifier is not in VmDetailsById.
            return VmDetailsById[virtualMachine.Identifier];
        }
    }

    /// <summary>
    /// Shared context for one refresh pass. It holds the provider, the token and cached delegates
    /// that chain container tasks into VM detail requests and then into snapshot loading.
    /// </summary>
    private sealed class RefreshContext
    {
        public VMwareTopologyProvider Provider;

        /// <summary>
        /// Token for this pass. It is kept here for use by the snapshot work that receives this
        /// context.
        /// </summary>
        public global::System.Threading.CancellationToken Token;

        /// <summary>
        /// Cached LoadSnapshotsAsync delegate, used by VmTasksStateMachine for each detail request.
        /// </summary>
        public global::System.Func<DetailsRequest, global::System.Threading.Tasks.Task> VmTaskFactory;

        /// <summary>
        /// Cached ProcessVmsAsync delegate, passed to ContinueWith after a container's pending
        /// task.
        /// </summary>
        public global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DetailsRequest>>, global::System.Threading.Tasks.Task> SnapshotContinuation;

        /// <summary>
        /// Cached per-container factory, built lazily inside ContainerTasksStateMachine.
        /// </summary>
        public global::System.Func<VMwareHostState, global::System.Threading.Tasks.Task> ContainerTaskFactory;

        [global::System.Runtime.CompilerServices.AsyncStateMachine(typeof(VMwareTopologyProvider.RefreshContext.ContainerTasksStateMachine))]
        internal global::System.Threading.Tasks.Task ProcessContainersAsync(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareHostState>> containers)
        {
            VMwareTopologyProvider.RefreshContext.ContainerTasksStateMachine machine = default;
            machine.Builder = global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder.Create();
            machine.Owner = this;
            machine.Containers = containers;
            // -1 marks a fresh machine, so MoveNext takes the path that asks Containers for an
            // awaiter.
            machine.State = -1;
            machine.Builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [global::System.Runtime.CompilerServices.AsyncStateMachine(typeof(VMwareTopologyProvider.RefreshContext.VmTasksStateMachine))]
        internal global::System.Threading.Tasks.Task ProcessVmsAsync(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DetailsRequest>> vms)
        {
            VMwareTopologyProvider.RefreshContext.VmTasksStateMachine machine = default;
            machine.Builder = global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder.Create();
            machine.Owner = this;
            machine.Vms = vms;
            machine.State = -1;
            machine.Builder.Start(ref machine);
            return machine.Builder.Task;
        }

        internal global::System.Threading.Tasks.Task LoadSnapshotsAsync(DetailsRequest request)
        {
            // A new SnapshotContext per request keeps each request's state apart when many run at
            // the same time.
            VMwareTopologyProvider.SnapshotContext snapshot = new VMwareTopologyProvider.SnapshotContext();
            snapshot.context = this;
            snapshot.snapshotProvider = request;
            // Waits for the request's snapshot task and continues with
            // SnapshotContext.LoadSnapshots using ranToCompletionOption. Unwrap returns a task
            // that finishes only when the inner task returned by LoadSnapshots finishes, not when
            // the continuation merely returns it.
            return global::System.Threading.Tasks.TaskExtensions.Unwrap(snapshot.snapshotProvider.GetSnapshotsTask().ContinueWith(snapshot.LoadSnapshots, VMwareTopologyProvider.ranToCompletionOption));
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct ContainerTasksStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
        {
            public int State;
            public global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder Builder;
            /// <summary>
            /// Source list of containers. It is awaited in state 0.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareHostState>> Containers;
            public VMwareTopologyProvider.RefreshContext Owner;
            /// <summary>
            /// Holds the list awaiter while the machine is suspended in state 0.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<VMwareHostState>> containerAwaiter;
            /// <summary>
            /// Holds the aggregate awaiter while the machine is suspended in state 1.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter taskAwaiter;
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
            {
                int state = State;
                VMwareTopologyProvider.RefreshContext owner = Owner;
                try
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter allWaiter;
                    // State 1 skips straight to the aggregate result. Any other state first
                    // obtains the container list.
                    if (state != 1)
                    {
                        global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<VMwareHostState>> listWaiter;
                        if (state != 0)
                        {
                            listWaiter = Containers.GetAwaiter();
                            if (!listWaiter.IsCompleted)
                            {
                                state = 0;
                                State = 0;
                                containerAwaiter = listWaiter;
                                // The builder calls MoveNext again when Containers finishes, and
                                // the else branch below then restores the awaiter.
                                Builder.AwaitUnsafeOnCompleted(ref listWaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            // Resumes after the list await and clears the stored awaiter before
                            // continuing.
                            listWaiter = containerAwaiter;
                            containerAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<VMwareHostState>>);
                            state = -1;
                            State = -1;
                        }

                        // The finished container list. An empty list means no per-container tasks
                        // are created.
                        global::System.Collections.Generic.List<VMwareHostState> containers = listWaiter.GetResult();
                        // Built once and cached on the context. For each container it waits on
                        // GetPendingTask, then runs ProcessVmsAsync on the resulting request list,
                        // and Unwrap makes the container's task cover that whole VM step as well.
                        global::System.Func<VMwareHostState, global::System.Threading.Tasks.Task> taskFactory = owner.ContainerTaskFactory ?? (owner.ContainerTaskFactory = container => container.GetPendingTask().ContinueWith(owner.SnapshotContinuation ?? (owner.SnapshotContinuation = owner.ProcessVmsAsync), VMwareTopologyProvider.ranToCompletionOption).Unwrap());
                        // ToList calls the factory for every container right here, so all
                        // container chains are started before the machine waits. The
                        // AggregatingTask is awaited through its Task base type.
                        allWaiter = ((global::System.Threading.Tasks.Task)new AggregatingTask(global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(containers, taskFactory)))).GetAwaiter();
                        if (!allWaiter.IsCompleted)
                        {
                            // The second suspension point. Resuming with state 1 skips the
                            // container-list code entirely.
                            state = 1;
                            State = 1;
                            taskAwaiter = allWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref allWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        // Resume path for state 1: restores the aggregate awaiter and clears the
                        // field.
                        allWaiter = taskAwaiter;
                        taskAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter);
                        state = -1;
                        State = -1;
                    }

                    // Surfaces the aggregate's outcome. An exception here faults this machine's
                    // task through the catch below.
                    allWaiter.GetResult();
                }
                catch (global::System.Exception exception)
                {
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }

                State = -2;
                Builder.SetResult();
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(global::System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                Builder.SetStateMachine(stateMachine);
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct VmTasksStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
        {
            public int State;
            public global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder Builder;
            /// <summary>
            /// Task for the list of detail requests produced for one container.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DetailsRequest>> Vms;
            public VMwareTopologyProvider.RefreshContext Owner;
            /// <summary>
            /// Holds the list awaiter while the machine is suspended in state 0.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<DetailsRequest>> vmAwaiter;
            /// <summary>
            /// Holds the aggregate awaiter while the machine is suspended in state 1.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter taskAwaiter;
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
            {
                int state = State;
                VMwareTopologyProvider.RefreshContext owner = Owner;
                try
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter allWaiter;
                    if (state != 1)
                    {
                        global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<DetailsRequest>> listWaiter;
                        if (state != 0)
                        {
                            listWaiter = Vms.GetAwaiter();
                            if (!listWaiter.IsCompleted)
                            {
                                state = 0;
                                State = 0;
                                vmAwaiter = listWaiter;
                                Builder.AwaitUnsafeOnCompleted(ref listWaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            listWaiter = vmAwaiter;
                            vmAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<DetailsRequest>>);
                            state = -1;
                            State = -1;
                        }

                        // The completed request list. Each element becomes one LoadSnapshotsAsync
                        // call below.
                        global::System.Collections.Generic.List<DetailsRequest> vms = listWaiter.GetResult();
                        // LoadSnapshotsAsync is cached as VmTaskFactory the first time. ToList
                        // starts one snapshot load per request now, for example three requests
                        // give three tasks, and the AggregatingTask is built over them.
                        allWaiter = ((global::System.Threading.Tasks.Task)new AggregatingTask(global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(vms, owner.VmTaskFactory ?? (owner.VmTaskFactory = owner.LoadSnapshotsAsync))))).GetAwaiter();
                        if (!allWaiter.IsCompleted)
                        {
                            state = 1;
                            State = 1;
                            taskAwaiter = allWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref allWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        allWaiter = taskAwaiter;
                        taskAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter);
                        state = -1;
                        State = -1;
                    }

                    // Reports the aggregate's outcome. A failure in any part it reports faults the
                    // VM step and, through Unwrap, the owning container's task.
                    allWaiter.GetResult();
                }
                catch (global::System.Exception exception)
                {
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }

                State = -2;
                Builder.SetResult();
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(global::System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                Builder.SetStateMachine(stateMachine);
            }
        }
    }

    /// <summary>
    /// Turns the provider's host query into datacenter states. It chains
    /// GetNetworks(Token).GetHostsTask() into ConvertHostsAsync, which maps each DatacenterContext
    /// through GetDatacenterDetails.
    /// </summary>
    private sealed class HostMapper
    {
        public VMwareTopologyProvider Provider;

        public global::System.Threading.CancellationToken Token;

        /// <summary>
        /// Cached MapHost delegate, created on the first conversion.
        /// </summary>
        public global::System.Func<DatacenterContext, VMwareDatacenterState> NodeToHostFunc;

        /// <summary>
        /// Cached ConvertHostsAsync delegate, used as the ContinueWith continuation.
        /// </summary>
        public global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DatacenterContext>>, global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareDatacenterState>>> HostsContinuation;

        /// <summary>
        /// Returns at once with a holder whose task is still running. Callers wait on the holder's
        /// task to get the datacenter states.
        /// </summary>
        internal SourcesTaskHolder CreateHostsResult()
        {
            SourcesTaskHolder holder = new SourcesTaskHolder();
            // ContinueWith with ranToCompletionOption hands the finished host task to
            // ConvertHostsAsync. Unwrap flattens the resulting Task of Task into a single task for
            // the holder.
            holder.SetSourcesTask(Provider.GetNetworks(Token).GetHostsTask().ContinueWith(HostsContinuation ?? (HostsContinuation = ConvertHostsAsync), VMwareTopologyProvider.ranToCompletionOption).Unwrap());
            return holder;
        }

        [global::System.Runtime.CompilerServices.AsyncStateMachine(typeof(VMwareTopologyProvider.HostMapper.MapHostsStateMachine))]
        internal global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareDatacenterState>> ConvertHostsAsync(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DatacenterContext>> source)
        {
            VMwareTopologyProvider.HostMapper.MapHostsStateMachine machine = default;
            machine.Builder = global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder<global::System.Collections.Generic.List<VMwareDatacenterState>>.Create();
            machine.Owner = this;
            machine.Source = source;
            machine.State = -1;
            machine.Builder.Start(ref machine);
            return machine.Builder.Task;
        }

        internal VMwareDatacenterState MapHost(DatacenterContext datacenter)
        {
            // Runs synchronously with the shared Token. It is called once per datacenter, in list
            // order, from MapHostsStateMachine.
            return Provider.GetDatacenterDetails(datacenter, Token);
        }

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct MapHostsStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
        {
            public int State;
            public global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder<global::System.Collections.Generic.List<VMwareDatacenterState>> Builder;
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DatacenterContext>> Source;
            public VMwareTopologyProvider.HostMapper Owner;
            /// <summary>
            /// Holds the source awaiter while the machine is suspended in state 0.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<DatacenterContext>> hostsAwaiter;

            void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
            {
                int state = State;
                VMwareTopologyProvider.HostMapper owner = Owner;
                global::System.Collections.Generic.List<VMwareDatacenterState> result;
                try
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<DatacenterContext>> sourceWaiter;
                    if (state != 0)
                    {
                        sourceWaiter = Source.GetAwaiter();
                        if (!sourceWaiter.IsCompleted)
                        {
                            state = 0;
                            State = 0;
                            hostsAwaiter = sourceWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref sourceWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        sourceWaiter = hostsAwaiter;
                        hostsAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<DatacenterContext>>);
                        state = -1;
                        State = -1;
                    }

                    global::System.Collections.Generic.List<DatacenterContext> datacenters = sourceWaiter.GetResult();
                    // Each DatacenterContext maps to one VMwareDatacenterState through the cached
                    // MapHost delegate. Two contexts give two states in the same order. An
                    // exception from GetDatacenterDetails faults the whole step.
                    result = global::System.Linq.Enumerable.ToList(global::System.Linq.Enumerable.Select(datacenters, owner.NodeToHostFunc ?? (owner.NodeToHostFunc = owner.MapHost)));
                }
                catch (global::System.Exception exception)
                {
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }

                State = -2;
                // Publishes the mapped list only after the whole conversion has succeeded.
                Builder.SetResult(result);
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(global::System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                Builder.SetStateMachine(stateMachine);
            }
        }
    }

    /// <summary>
    /// Pairs a datacenter from DatacenterSource with its loaded host list once that list is ready.
    /// </summary>
    private sealed class DatacenterHostsContinuation
    {
        /// <summary>
        /// Source of the datacenter placed in the first slot of the pair.
        /// </summary>
        public VMwareSyncState DatacenterSource;

        [global::System.Runtime.CompilerServices.AsyncStateMachine(typeof(VMwareTopologyProvider.DatacenterHostsContinuation.LoadDatacenterStateMachine))]
        internal global::System.Threading.Tasks.Task<Pair4<global::RalleZa.Types.VMwareDatacenter, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>>> LoadDatacenterAsync(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> hosts)
        {
            VMwareTopologyProvider.DatacenterHostsContinuation.LoadDatacenterStateMachine machine = default;
            machine.Builder = global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder<Pair4<global::RalleZa.Types.VMwareDatacenter, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>>>.Create();
            machine.Owner = this;
            machine.Hosts = hosts;
            machine.State = -1;
            machine.Builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct LoadDatacenterStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
        {
            public int State;
            public global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder<Pair4<global::RalleZa.Types.VMwareDatacenter, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>>> Builder;
            public VMwareTopologyProvider.DatacenterHostsContinuation Owner;
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> Hosts;
            /// <summary>
            /// The datacenter is kept in a field, not a local, because it is read before the await
            /// and must survive a suspension to be used after it.
            /// </summary>
            private global::RalleZa.Types.VMwareDatacenter datacenter;
            /// <summary>
            /// Holds the hosts awaiter while the machine is suspended in state 0.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> hostsAwaiter;

            void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
            {
                int state = State;
                VMwareTopologyProvider.DatacenterHostsContinuation owner = Owner;
                Pair4<global::RalleZa.Types.VMwareDatacenter, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> result;
                try
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>> hostsWaiter;
                    if (state != 0)
                    {
                        // GetDatacenter runs once, on the first entry and before the hosts are
                        // awaited. A resumed call reuses the stored value instead of asking again.
                        datacenter = owner.DatacenterSource.GetDatacenter();
                        hostsWaiter = Hosts.GetAwaiter();
                        if (!hostsWaiter.IsCompleted)
                        {
                            state = 0;
                            State = 0;
                            hostsAwaiter = hostsWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref hostsWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        hostsWaiter = hostsAwaiter;
                        hostsAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>>);
                        state = -1;
                        State = -1;
                    }

                    global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost> hosts = hostsWaiter.GetResult();
                    // Builds the pair from the stored datacenter and the awaited host list. The
                    // list itself is passed on as it is, without a copy.
                    result = new Pair4<global::RalleZa.Types.VMwareDatacenter, global::System.Collections.Generic.List<global::RalleZa.Types.VMwareHost>>(datacenter, hosts);
                }
                catch (global::System.Exception exception)
                {
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }

                State = -2;
                Builder.SetResult(result);
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(global::System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                Builder.SetStateMachine(stateMachine);
            }
        }
    }

    /// <summary>
    /// Loads cluster details for one datacenter. It waits for the datacenter's cluster list, then
    /// runs one ClusterDetailsLoader chain per cluster and waits for all of them through an
    /// AggregatingTask.
    /// </summary>
    private sealed class ClusterLoader
    {
        public VMwareTopologyProvider Provider;
        public global::System.Threading.CancellationToken Token;
        /// <summary>
        /// Cached per-cluster factory, built inside the state machine on first use.
        /// </summary>
        public global::System.Func<VMwareClusterHolder, global::System.Threading.Tasks.Task> ClusterTaskFactory;
        /// <summary>
        /// Cached ProcessClustersAsync delegate, used as the ContinueWith continuation.
        /// </summary>
        public global::System.Func<global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareClusterHolder>>, global::System.Threading.Tasks.Task> ClusterContinuation;

        internal global::System.Threading.Tasks.Task LoadClustersAsync(VMwareDatacenterState datacenter)
        {
            // ContinueWith with ranToCompletionOption passes the finished load task to
            // ProcessClustersAsync. Unwrap makes the returned task finish only after every cluster
            // has been processed.
            return datacenter.GetLoadTask().ContinueWith(ClusterContinuation ?? (ClusterContinuation = ProcessClustersAsync), VMwareTopologyProvider.ranToCompletionOption).Unwrap();
        }

        [global::System.Runtime.CompilerServices.AsyncStateMachine(typeof(VMwareTopologyProvider.ClusterLoader.LoadClustersStateMachine))]
        internal global::System.Threading.Tasks.Task ProcessClustersAsync(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareClusterHolder>> clusters)
        {
            VMwareTopologyProvider.ClusterLoader.LoadClustersStateMachine machine = default;
            machine.Builder = global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder.Create();
            machine.Owner = this;
            machine.Clusters = clusters;
            machine.State = -1;
            machine.Builder.Start(ref machine);
            return machine.Builder.Task;
        }

        [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct LoadClustersStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
        {
            public int State;
            public global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder Builder;
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<VMwareClusterHolder>> Clusters;
            public VMwareTopologyProvider.ClusterLoader Owner;
            /// <summary>
            /// Holds the cluster-list awaiter while the machine is suspended in state 0.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<VMwareClusterHolder>> clusterAwaiter;
            /// <summary>
            /// Holds the aggregate awaiter while the machine is suspended in state 1.
            /// </summary>
            private global::Microsoft.Runtime.CompilerServices.TaskAwaiter taskAwaiter;
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
            {
                int state = State;
                VMwareTopologyProvider.ClusterLoader owner = Owner;
                try
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter allWaiter;
                    if (state != 1)
                    {
                        global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<VMwareClusterHolder>> listWaiter;
                        if (state != 0)
                        {
                            listWaiter = Clusters.GetAwaiter();
                            if (!listWaiter.IsCompleted)
                            {
                                state = 0;
                                State = 0;
                                clusterAwaiter = listWaiter;
                                Builder.AwaitUnsafeOnCompleted(ref listWaiter, ref this);
                                return;
                            }
                        }
                        else
                        {
                            listWaiter = clusterAwaiter;
                            clusterAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::System.Collections.Generic.List<VMwareClusterHolder>>);
                            state = -1;
                            State = -1;
                        }

                        global::System.Collections.Generic.List<VMwareClusterHolder> clusters = listWaiter.GetResult();
                        // The factory is stored on the loader, so it is built once. It still
                        // creates a fresh ClusterDetailsLoader for every cluster, holding this
                        // loader and that cluster.
                        global::System.Func<VMwareClusterHolder, global::System.Threading.Tasks.Task> taskFactory = owner.ClusterTaskFactory ?? (owner.ClusterTaskFactory = cluster =>
                        {
                            VMwareTopologyProvider.ClusterDetailsLoader loader = new VMwareTopologyProvider.ClusterDetailsLoader();
                            loader.context = owner;
                            loader.cluster = cluster;
                            // Waits for the cluster's details task and continues with
                            // loader.LoadAsync. Unwrap makes the cluster's task finish only when
                            // LoadAsync's own task does.
                            return global::System.Threading.Tasks.TaskExtensions.Unwrap(loader.cluster.GetClusterDetailsTask().ContinueWith(loader.LoadAsync, VMwareTopologyProvider.ranToCompletionOption));
                        });

                        // Unlike the container and VM steps, the Select is passed on without
                        // ToList, so no cluster task is created until that sequence is enumerated.
                        allWaiter = ((global::System.Threading.Tasks.Task)new AggregatingTask(global::System.Linq.Enumerable.Select(clusters, taskFactory))).GetAwaiter();
                        if (!allWaiter.IsCompleted)
                        {
                            state = 1;
                            State = 1;
                            taskAwaiter = allWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref allWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        allWaiter = taskAwaiter;
                        taskAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter);
                        state = -1;
                        State = -1;
                    }

                    // Surfaces the aggregate's result. A failure there faults the task returned by
                    // ProcessClustersAsync.
                    allWaiter.GetResult();
                }
                catch (global::System.Exception exception)
                {
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }

                State = -2;
                Builder.SetResult();
            }

            [global::System.Diagnostics.DebuggerHidden]
            void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
            {
                Builder.SetStateMachine(stateMachine);
            }
        }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct BuildTopologyStateMachine : global::System.Runtime.CompilerServices.IAsyncStateMachine
    {
        public int State;
        public global::System.Runtime.CompilerServices.AsyncTaskMethodBuilder Builder;
        public VMwareTopologyProvider Provider;
        public global::System.Threading.CancellationToken Token;
        /// <summary>
        /// The provider's client, kept in a field so the same instance can be used for the save
        /// after a possible suspension.
        /// </summary>
        private VMwareTopologyService mapBuilder;
        /// <summary>
        /// Holds the map-build awaiter while the machine is suspended in state 0.
        /// </summary>
        private global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::RalleZa.Types.Integrations.Virtualization.VMware.VMwareTopologyMap> topologyAwaiter;
        /// <summary>
        /// Holds the save awaiter while the machine is suspended in state 1.
        /// </summary>
        private global::Microsoft.Runtime.CompilerServices.TaskAwaiter persistAwaiter;
        void global::System.Runtime.CompilerServices.IAsyncStateMachine.MoveNext()
        {
            int state = State;
            VMwareTopologyProvider provider = Provider;
            try
            {
                global::Microsoft.Runtime.CompilerServices.TaskAwaiter persistWaiter;
                if (state != 1)
                {
                    global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::RalleZa.Types.Integrations.Virtualization.VMware.VMwareTopologyMap> mapWaiter;
                    if (state != 0)
                    {
                        // The client is read once, before the build starts. The map is saved
                        // through this captured instance, not through a fresh read of
                        // provider.client.
                        mapBuilder = provider.client;
                        mapWaiter = provider.BuildTopologyMapAsync(Token).GetAwaiter();
                        if (!mapWaiter.IsCompleted)
                        {
                            state = 0;
                            State = 0;
                            topologyAwaiter = mapWaiter;
                            Builder.AwaitUnsafeOnCompleted(ref mapWaiter, ref this);
                            return;
                        }
                    }
                    else
                    {
                        mapWaiter = topologyAwaiter;
                        topologyAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter<global::RalleZa.Types.Integrations.Virtualization.VMware.VMwareTopologyMap>);
                        state = -1;
                        State = -1;
                    }

                    global::RalleZa.Types.Integrations.Virtualization.VMware.VMwareTopologyMap map = mapWaiter.GetResult();
                    // Saves the built map with the same token. A failed build never reaches this
                    // line, because GetResult above throws into the catch first.
                    persistWaiter = mapBuilder.SaveTopologyMapAsync(map, Token).GetAwaiter();
                    if (!persistWaiter.IsCompleted)
                    {
                        state = 1;
                        State = 1;
                        persistAwaiter = persistWaiter;
                        Builder.AwaitUnsafeOnCompleted(ref persistWaiter, ref this);
                        return;
                    }
                }
                else
                {
                    persistWaiter = persistAwaiter;
                    persistAwaiter = default(global::Microsoft.Runtime.CompilerServices.TaskAwaiter);
                    state = -1;
                    State = -1;
                }

                // Reports the save's outcome. A failed save faults the returned task through the
                // catch below.
                persistWaiter.GetResult();
                // Drops the client reference once the save has finished, so the completed machine
                // no longer holds it.
                mapBuilder = null;
            }
            catch (System.Exception exception)
            {
                State = -2;
                Builder.SetException(exception);
                return;
            }

            State = -2;
            Builder.SetResult();
        }

        [global::System.Diagnostics.DebuggerHidden]
        void global::System.Runtime.CompilerServices.IAsyncStateMachine.SetStateMachine(global::System.Runtime.CompilerServices.IAsyncStateMachine stateMachine)
        {
            Builder.SetStateMachine(stateMachine);
        }
    }

    private sealed partial class DatacenterMapper
    {
        /// <summary>
        /// Provider whose GetDatastores(Token) supplies the topology task.
        /// </summary>
        public VMwareTopologyProvider Owner;

        public global::System.Threading.CancellationToken Token;

        /// <summary>
        /// Cached delegate for mapping a VMwareDatacenter to a DatacenterContext.
        /// </summary>
        public global::System.Func<global::RalleZa.Types.VMwareDatacenter, DatacenterContext> DatacenterToNodeFunc;

        /// <summary>
        /// Cached MapDatacentersAsync delegate, used as the ContinueWith continuation.
        /// </summary>
        public global::System.Func<global::System.Threading.Tasks.Task<global::RalleZa.Types.VMwareTopology>, global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<DatacenterContext>>> TopologyContinuation;

        /// <summary>
        /// Returns at once with a holder whose task will yield the datacenter contexts.
        /// </summary>
        internal HyperVHostsHolder CreateTopologyQuery()
        {
            HyperVHostsHolder holder = new HyperVHostsHolder();
            // Chains the topology task into MapDatacentersAsync with ranToCompletionOption. Unwrap
            // gives the holder one task that ends with the List of DatacenterContext.
            holder.SetHostsTask(Owner.GetDatastores(Token).GetTopologyTask().ContinueWith(TopologyContinuation ?? (TopologyContinuation = MapDatacentersAsync), VMwareTopologyProvider.ranToCompletionOption).Unwrap());
            return holder;
        }
    }
}
