/*
 * Pairs a VMware datacenter with the task that produces its cluster list; the accessors only read
 * and write the two fields, and none of them starts or awaits the task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class VMwareDatacenterContext
{
  private VMwareDatacenter datacenter;

  private Task<List<VMwareCluster>> clustersTask;

  public VMwareDatacenter GetDatacenter()
  {
    return this.datacenter;
  }

  public void SetDatacenter(VMwareDatacenter datacenter)
  {
    this.datacenter = datacenter;
  }

  public Task<List<VMwareCluster>> GetClustersTask()
  {
    return this.clustersTask;
  }

  public void SetClustersTask(Task<List<VMwareCluster>> clusterTask)
  {
    this.clustersTask = clusterTask;
  }
}
