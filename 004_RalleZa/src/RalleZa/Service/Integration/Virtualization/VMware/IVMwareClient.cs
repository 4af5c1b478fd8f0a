/*
 * Asynchronous VMware client that reads server info, inventory, topology, per-entity details,
 * snapshots, events and alarms, runs commands, and checks credentials and reachability.
 * Datacenters come from GetDatacentersAsync; cluster, host and virtual machine objects are passed
 * back in to ask about those entities. Every call takes a cancellation token. Clients come from
 * IVMwareClientFactory or IVMwareConnector, and many results match the payload types that
 * ConnectorClient sends.
 */
namespace RalleZa.Service.Integration.Virtualization.VMware
{
    using RalleZa.Types;

    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    internal interface IVMwareClient
    {
        Task<VMwareServerInfo> GetServerInfoAsync(
            CancellationToken cancellationToken);
        
        Task<VMwareSearchResult> SearchAsync(
            string query,
            CancellationToken cancellationToken);

        /// <summary>
        /// Each datacenter returned here can be passed to the details, events and alarms calls.
        /// </summary>
        Task<IEnumerable<VMwareDatacenter>> GetDatacentersAsync(
            CancellationToken cancellationToken);

        Task<VMwareDatacenterDetails> GetDatacenterDetailsAsync(
            VMwareDatacenter datacenter,
            CancellationToken cancellationToken);

        Task<VMwareClusterDetails> GetClusterDetailsAsync(
            VMwareCluster cluster,
            CancellationToken cancellationToken);

        Task<VMwareHostDetails> GetHostDetailsAsync(
            VMwareHost host,
            CancellationToken cancellationToken);

        Task<VMwareVirtualMachineDetails> GetVirtualMachineDetailsAsync(
            VMwareVirtualMachine virtualMachine,
            CancellationToken cancellationToken);

        Task<VMwareVirtualMachineSnapshots> GetVirtualMachineSnapshotsAsync(
            VMwareVirtualMachine virtualMachine,
            CancellationToken cancellationToken);

        /// <summary>
        /// Each event call takes a since time, so callers can ask only for events after their last
        /// poll.
        /// </summary>
        Task<VMwareEvents> GetVirtualMachineEventsAsync(
            VMwareVirtualMachine virtualMachine,
            System.DateTime since,
            CancellationToken cancellationToken);

        /// <summary>
        /// Alarm calls filter with an AlarmQuery, for one entity or, through GetAlarmsAsync, with
        /// no entity.
        /// </summary>
        Task<VMwareAlarms> GetVirtualMachineAlarmsAsync(
            VMwareVirtualMachine virtualMachine,
            AlarmQuery query,
            CancellationToken cancellationToken);

        Task<VMwareTopology> GetTopologyAsync(
            CancellationToken cancellationToken);

        Task<VMwareEvents> GetDatacenterEventsAsync(
            VMwareDatacenter datacenter,
            System.DateTime since,
            CancellationToken cancellationToken);

        Task<VMwareEvents> GetClusterEventsAsync(
            VMwareCluster cluster,
            System.DateTime since,
            CancellationToken cancellationToken);

        Task<VMwareEvents> GetHostEventsAsync(
            VMwareHost host,
            System.DateTime since,
            CancellationToken cancellationToken);

        /// <summary>
        /// Takes no entity, only the query.
        /// </summary>
        Task<VMwareAlarms> GetAlarmsAsync(
            AlarmQuery query,
            CancellationToken cancellationToken);

        Task<VMwareAlarms> GetDatacenterAlarmsAsync(
            VMwareDatacenter datacenter,
            AlarmQuery query,
            CancellationToken cancellationToken);

        Task<VMwareAlarms> GetClusterAlarmsAsync(
            VMwareCluster cluster,
            AlarmQuery query,
            CancellationToken cancellationToken);

        Task<VMwareAlarms> GetHostAlarmsAsync(
            VMwareHost host,
            AlarmQuery query,
            CancellationToken cancellationToken);

        /// <summary>
        /// Returns a snapshot object, which callers should use in place of the one passed in.
        /// </summary>
        Task<VMwareVirtualMachineSnapshot> RefreshSnapshotAsync(
            VMwareVirtualMachineSnapshot snapshot,
            CancellationToken cancellationToken);

        /// <summary>
        /// Both command calls take an entity id string, not a model object, and report the result
        /// as a boolean.
        /// </summary>
        Task<bool> ExecuteVirtualMachineCommandAsync(
            string virtualMachineId,
            VMwareVirtualMachineCommand command,
            CancellationToken cancellationToken);

        Task<bool> ExecuteHostCommandAsync(
            string hostId,
            VMwareHostCommand command,
            CancellationToken cancellationToken);

        /// <summary>
        /// Checks credentials against the given address.
        /// </summary>
        Task<bool> ValidateCredentialsAsync(
            string address,
            string username,
            string password,
            CancellationToken cancellationToken);

        /// <summary>
        /// Unlike ValidateCredentialsAsync, this takes no address.
        /// </summary>
        Task<bool> CheckCredentialsAsync(
            string username,
            string password,
            CancellationToken cancellationToken);

        /// <summary>
        /// Both reachability checks take an address and return a boolean.
        /// </summary>
        Task<bool> IsReachableAsync(
            string address,
            CancellationToken cancellationToken);

        Task<bool> IsAvailableAsync(
            string address,
            CancellationToken cancellationToken);
    }
}
