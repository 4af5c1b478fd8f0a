/*
 * Holds the cached state for one cluster: the cluster object and a pending task that loads its
 * host list. Both start null and are only replaced through the setters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class ClusterState
{
    private VMwareCluster? _cluster;
    private Task<List<VMwareHost>> _hostCache;

    public ClusterState()
    {
        _cluster = null;
        _hostCache = null;

    }

    public VMwareCluster? GetCluster()
    {
        return _cluster;
    }

    public void SetCluster(VMwareCluster request)
    {
        _cluster = request;
    }

    public Task<List<VMwareHost>> GetHostsTask()
    {
        return _hostCache;
    }

    public void SetHostsTask(Task<List<VMwareHost>> cache)
    {
        _hostCache = cache;
    }
}
