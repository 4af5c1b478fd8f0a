/*
 * Stores one task that yields Hyper-V topology hosts, set by one caller and read by another; it
 * reads as null until SetPendingTopology is called.
 */
using RalleZa.Service.Integrations.Virtualization.HyperV.Synchronization.States;
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingTopologyHolder
{
    private Task<List<HyperVTopologyHost>> m_pendingTopology;

    public Task<List<HyperVTopologyHost>> GetPendingTopology()
    {
        return m_pendingTopology;
    }

    public void SetPendingTopology( Task<List<HyperVTopologyHost>> topology )
    {
        m_pendingTopology = topology;
    }
}
