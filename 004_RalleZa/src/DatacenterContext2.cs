/*
 * Mutable holder that pairs a VMware datacenter with a task yielding its clusters, so the cluster
 * list can still be loading when it is read. Both getters return null until their setter has run,
 * and nothing locks access.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class DatacenterContext2
{
    private VMwareDatacenter _datacenter;
    private Task<List<VMwareCluster>> _clustersTask;

    public VMwareDatacenter GetDatacenter()
    {
        return _datacenter;
    }

    public void SetDatacenter(VMwareDatacenter datacenter)
    {
        _datacenter = datacenter;
    }

    public Task<List<VMwareCluster>> GetClustersTask()
    {
        return _clustersTask;
    }

    public void SetClustersTask(Task<List<VMwareCluster>> clustersTask)
    {
        _clustersTask = clustersTask;
    }
}
