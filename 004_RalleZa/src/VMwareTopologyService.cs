/*
 * Binds one device id to a VMware client for reads and a data publisher for writes. Each Get
 * method forwards straight to the client. Each Save method forwards to the publisher with the
 * stored device id added, so callers never pass the id themselves. The three fields are set once
 * in the constructor and never changed, so the class imposes no call order of its own.
 */
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;

internal sealed class VMwareTopologyService
{
	private readonly IVMwareClient client;

	private readonly long deviceId;

	private readonly IVMwareDataPublisher publisher;

	internal VMwareTopologyService(long deviceId, IVMwareDataPublisher publisher, IVMwareClient client)
	{
		this.deviceId = deviceId;
		this.publisher = publisher;
		this.client = client;
	}

	/// <summary>
	/// Unlike the other forwards, this one awaits, so an exception thrown synchronously by the
	/// client reaches the caller through the returned task rather than at the call.
	/// </summary>
	internal async Task<VMwareTopology> GetTopologyAsync(CancellationToken token)
	{
		return await this.client.GetTopologyAsync(token);
	}

	/// <summary>
	/// Returns the client's task without awaiting, so results, exceptions and cancellation pass
	/// through unchanged, and a synchronous throw surfaces at the call itself.
	/// </summary>
	internal Task<VMwareDatacenterDetails> GetDatacenterDetailsAsync(VMwareDatacenter datacenter, CancellationToken token)
	{
		return this.client.GetDatacenterDetailsAsync(datacenter, token);
	}

	internal Task<VMwareHostDetails> GetHostDetailsAsync(VMwareHost host, CancellationToken token)
	{
		return this.client.GetHostDetailsAsync(host, token);
	}

	internal Task<VMwareClusterDetails> GetClusterDetailsAsync(VMwareCluster cluster, CancellationToken token)
	{
		return this.client.GetClusterDetailsAsync(cluster, token);
	}

	/// <summary>
	/// Every Save method passes the constructor's device id, so all data published by one instance
	/// is attributed to that single device.
	/// </summary>
	internal Task SaveDatacenterDetailsAsync(VMwareDatacenter datacenter, VMwareDatacenterDetails details, CancellationToken token)
	{
		return this.publisher.PublishDatacenterDetails(this.deviceId, datacenter, details, token);
	}

	internal Task SaveClusterDetailsAsync(VMwareCluster cluster, VMwareClusterDetails details, CancellationToken token)
	{
		return this.publisher.PublishClusterDetails(this.deviceId, cluster, details, token);
	}

	internal Task SaveHostDetailsAsync(VMwareHost host, VMwareHostDetails details, CancellationToken token)
	{
		return this.publisher.PublishHostDetails(this.deviceId, host, details, token);
	}

	internal Task SaveVirtualMachineDetailsAsync(VMwareVirtualMachine virtualMachine, VMwareVirtualMachineDetails details, CancellationToken token)
	{
		return this.publisher.PublishVirtualMachineDetails(this.deviceId, virtualMachine, details, token);
	}

	internal Task SaveVirtualMachineSnapshotsAsync(VMwareVirtualMachine virtualMachine, VMwareVirtualMachineSnapshots snapshots, CancellationToken token)
	{
		return this.publisher.PublishVirtualMachineSnapshots(this.deviceId, virtualMachine, snapshots, token);
	}

	internal Task SaveVirtualMachineEventsAsync(VMwareVirtualMachine virtualMachine, VMwareEvents events, CancellationToken token)
	{
		return this.publisher.PublishVirtualMachineEvents(this.deviceId, virtualMachine, events, token);
	}

	/// <summary>
	/// Alarms are passed on still wrapped in UniqueData; this class neither unwraps nor inspects
	/// them.
	/// </summary>
	internal Task SaveVirtualMachineAlarmsAsync(VMwareVirtualMachine virtualMachine, UniqueData<VMwareAlarms> alarms, CancellationToken token)
	{
		return this.publisher.PublishVirtualMachineAlarms(this.deviceId, virtualMachine, alarms, token);
	}

	internal Task<VMwareVirtualMachineDetails> GetVirtualMachineDetailsAsync(VMwareVirtualMachine virtualMachine, CancellationToken token)
	{
		return this.client.GetVirtualMachineDetailsAsync(virtualMachine, token);
	}

	internal Task<VMwareVirtualMachineSnapshots> GetVirtualMachineSnapshotsAsync(VMwareVirtualMachine virtualMachine, CancellationToken token)
	{
		return this.client.GetVirtualMachineSnapshotsAsync(virtualMachine, token);
	}

	public Task SaveTopologyMapAsync(VMwareTopologyMap map, CancellationToken token)
	{
		return this.publisher.PublishTopologyMap(this.deviceId, map, token);
	}
}
