/*
 * Keeps the task that loads the topology; GetTopologyTask returns null until SetTopologyTask
 * stores one.
 */
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class TopologyState
{
    private Task<VMwareTopology>? _currentlyLoading;

    public TopologyState()
    {
    }

    public Task<VMwareTopology> GetTopologyTask()
    {
        return _currentlyLoading;
    }

    public void SetTopologyTask(Task<VMwareTopology> loading)
    {
        _currentlyLoading = loading;
    }
}
