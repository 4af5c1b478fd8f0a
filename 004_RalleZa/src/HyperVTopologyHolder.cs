using RalleZa.Service.Integrations.Virtualization.HyperV.Synchronization.States;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Holds the latest topology task; setting null clears it. Reads and writes are plain field
/// accesses with no locking.
/// </summary>
internal sealed class HyperVTopologyHolder
{
    private Task<List<HyperVTopologyHost>>? _topologyResultTask;

    public Task<List<HyperVTopologyHost>>? GetTopologyTask()
    {
        return _topologyResultTask;
    }

    public void SetTopologyTask(Task<List<HyperVTopologyHost>>? task)
    {
        _topologyResultTask = task;
    }
}
