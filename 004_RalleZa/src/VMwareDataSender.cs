/*
 * Publishes VMware inventory, events, alarms and topology to a message transport, each method
 * sending on its own resolved route. Methods about a single datacenter, cluster, host, virtual
 * machine or snapshot wrap the data in ItemBasedData with the connector id and that entity's
 * Identifier. Connector-wide data such as topology, topology map and server info goes in
 * ConnectorBasedData without an identifier. The alarm and search methods forward the caller's
 * UniqueData unchanged and ignore their other arguments. Every method returns the transport's task
 * without awaiting it, so completion, faults and cancellation reach the caller.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using VMwareTopologyMap = RalleZa.Types.Integrations.Virtualization.VMware.VMwareTopologyMap;

/// <summary>
/// Holds no state but the injected transport; each method makes exactly one SendAsync2 call.
/// </summary>
internal sealed class VMwareDataSender : IVMwareDataPublisher
{
	private readonly IMessageTransport transport;

	public VMwareDataSender(IMessageTransport transport)
	{
		this.transport = transport;
	}

	/// <summary>
	/// The datacenter is only read for its Identifier, so a null datacenter throws a
	/// NullReferenceException before anything is sent.
	/// </summary>
	public Task PublishDatacenterDetails(long connectorId, VMwareDatacenter datacenter, VMwareDatacenterDetails details, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863560);
		var payload = new ItemBasedData<VMwareDatacenterDetails>
		{
		ConnectorId = connectorId,
		Identifier = datacenter.Identifier,
		Data = details
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// Same shape as the datacenter case: a cluster Identifier, cluster details as Data, and a
	/// route of its own.
	/// </summary>
	public Task PublishClusterDetails(long connectorId, VMwareCluster cluster, VMwareClusterDetails details, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863597);
		var payload = new ItemBasedData<VMwareClusterDetails>
		{
		ConnectorId = connectorId,
		Identifier = cluster.Identifier,
		Data = details
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// The host Identifier keys the payload; details go out unchanged as Data.
	/// </summary>
	public Task PublishHostDetails(long connectorId, VMwareHost host, VMwareHostDetails details, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3864015);
		var payload = new ItemBasedData<VMwareHostDetails>
		{
		ConnectorId = connectorId,
		Identifier = host.Identifier,
		Data = details
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// The virtual machine Identifier keys the payload, matching the snapshot, event and alarm
	/// methods for the same machine.
	/// </summary>
	public Task PublishVirtualMachineDetails(long connectorId, VMwareVirtualMachine virtualMachine, VMwareVirtualMachineDetails details, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3864046);
		var payload = new ItemBasedData<VMwareVirtualMachineDetails>
		{
		ConnectorId = connectorId,
		Identifier = virtualMachine.Identifier,
		Data = details
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// Sends the whole snapshot collection of one virtual machine in one message; single snapshot
	/// changes go through PublishSnapshotChange instead.
	/// </summary>
	public Task PublishVirtualMachineSnapshots(long connectorId, VMwareVirtualMachine virtualMachine, VMwareVirtualMachineSnapshots snapshots, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863939);
		var payload = new ItemBasedData<VMwareVirtualMachineSnapshots>
		{
		ConnectorId = connectorId,
		Identifier = virtualMachine.Identifier,
		Data = snapshots
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// Virtual machine, datacenter, cluster and host events all send ItemBasedData of VMwareEvents,
	/// so only the route and the source of Identifier tell them apart.
	/// </summary>
	public Task PublishVirtualMachineEvents(long connectorId, VMwareVirtualMachine virtualMachine, VMwareEvents events, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863970);
		var payload = new ItemBasedData<VMwareEvents>
		{
		ConnectorId = connectorId,
		Identifier = virtualMachine.Identifier,
		Data = events
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// connectorId and virtualMachine are not used; the alarms object is sent as given, so it must
	/// already identify its source.
	/// </summary>
	public Task PublishVirtualMachineAlarms(long connectorId, VMwareVirtualMachine virtualMachine, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken)
	{
		return transport.SendAsync2(StringResolver.GetString(-3863878), alarms, cancellationToken);
	}

	public Task PublishDatacenterEvents(long connectorId, VMwareDatacenter datacenter, VMwareEvents events, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863898);
		var payload = new ItemBasedData<VMwareEvents>
		{
		ConnectorId = connectorId,
		Identifier = datacenter.Identifier,
		Data = events
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	public Task PublishClusterEvents(long connectorId, VMwareCluster cluster, VMwareEvents events, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863814);
		var payload = new ItemBasedData<VMwareEvents>
		{
		ConnectorId = connectorId,
		Identifier = cluster.Identifier,
		Data = events
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	public Task PublishHostEvents(long connectorId, VMwareHost host, VMwareEvents events, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3863847);
		var payload = new ItemBasedData<VMwareEvents>
		{
		ConnectorId = connectorId,
		Identifier = host.Identifier,
		Data = events
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// As with the other alarm methods, the UniqueData argument is the whole payload and
	/// connectorId does not reach the message.
	/// </summary>
	public Task PublishAlarms(long connectorId, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken) => transport.SendAsync2(StringResolver.GetString(-3861189), alarms, cancellationToken);

	public Task PublishDatacenterAlarms(long connectorId, VMwareDatacenter datacenter, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken) => transport.SendAsync2(StringResolver.GetString(-3861221), alarms, cancellationToken);

	public Task PublishClusterAlarms(long connectorId, VMwareCluster cluster, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken) => transport.SendAsync2(StringResolver.GetString(-3861121), alarms, cancellationToken);

	public Task PublishHostAlarms(long connectorId, VMwareHost host, UniqueData<VMwareAlarms> alarms, CancellationToken cancellationToken) => transport.SendAsync2(StringResolver.GetString(-3861154), alarms, cancellationToken);

	/// <summary>
	/// Identifier comes from snapshot and Data from details; both have the same type, so swapped
	/// arguments still compile but change which snapshot the message is keyed to.
	/// </summary>
	public Task PublishSnapshotChange(long connectorId, VMwareVirtualMachineSnapshot snapshot, VMwareVirtualMachineSnapshot details, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3861089);
		var payload = new ItemBasedData<VMwareVirtualMachineSnapshot>
		{
		ConnectorId = connectorId,
		Identifier = snapshot.Identifier,
		Data = details
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// Connector-wide payload: only the connector id and the topology, with no entity identifier.
	/// </summary>
	public Task PublishTopology(long connectorId, VMwareTopology topology, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3861064);
		var payload = new ConnectorBasedData<VMwareTopology>
		{
		ConnectorId = connectorId,
		Data = topology
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// Uses the aliased VMwareTopologyMap type and a route separate from PublishTopology.
	/// </summary>
	public Task PublishTopologyMap(long connectorId, VMwareTopologyMap topologyMap, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3861007);
		var payload = new ConnectorBasedData<VMwareTopologyMap>
		{
		ConnectorId = connectorId,
		Data = topologyMap
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}

	/// <summary>
	/// Search results are forwarded unchanged; connectorId is not added to them.
	/// </summary>
	public Task PublishSearchResults(long connectorId, UniqueData<VMwareSearchResult> results, CancellationToken cancellationToken) => transport.SendAsync2(StringResolver.GetString(-3861026), results, cancellationToken);

	/// <summary>
	/// Server info is keyed only by connector, like the topology payloads.
	/// </summary>
	public Task PublishServerInfo(long connectorId, VMwareServerInfo serverInfo, CancellationToken cancellationToken)
	{
		var route = StringResolver.GetString(-3861448);
		var payload = new ConnectorBasedData<VMwareServerInfo>
		{
		ConnectorId = connectorId,
		Data = serverInfo
		};
		return transport.SendAsync2(route, payload, cancellationToken);
	}
}
