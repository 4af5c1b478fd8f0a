/*
 * Passes virtual machine queries to a data collector and writes their results through a
 * replication service, adding this monitor's agent id to each write. It keeps no state beyond the
 * three constructor values and returns each underlying task without awaiting it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization.HyperV;

internal sealed class VirtualMachineMonitor
{
    private readonly long _agentId;
    private readonly ConnectorInfo _dataCollector;
    private readonly IReplicationService _dataAPI;

    internal VirtualMachineMonitor(long agentId, IReplicationService dataAPI, ConnectorInfo dataCollector)
    {
        _agentId = agentId;
        _dataAPI = dataAPI;
        _dataCollector = dataCollector;
    }

    public Task<List<VirtualMachine>> GetVirtualMachines(CancellationToken ct)
    {
        // Despite the general name, this returns only the collector's host list, unfiltered and
        // uncached.
        return _dataCollector.GetVmHosts(ct);
    }

    public Task<List<VirtualMachine>> ListChildVirtualMachines(VirtualMachine hyperVisor, CancellationToken ct)
    {
        var vms = _dataCollector.GetVmGuests(hyperVisor, ct);
        return vms;
    }

    public Task<VirtualMachineDetails> GetVirtualMachineDetails(VirtualMachine hyperVisor, CancellationToken ct)
    {
        var info = _dataCollector.GetVmInfo(hyperVisor, ct);
        return info;
    }

    public Task SaveVirtualMachineDetails(VirtualMachine hyperVisor, VirtualMachineDetails info, CancellationToken ct)
    {
        // The upsert receives the stored agent id along with the hypervisor and its details.
        return _dataAPI.UpsertVirtualMachine(_agentId, hyperVisor, info, ct);
    }

    public Task SaveHyperVTopology(HyperVTopology topology, CancellationToken ct)
    {
        // Topology goes through a separate upsert under the same agent id as machine details.
        return _dataAPI.UpsertHyperVHierarchy(_agentId, topology, ct);
    }
}
