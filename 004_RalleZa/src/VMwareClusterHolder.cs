/*
 * Shares one VMware cluster and one pending task for its details between callers. Each getter
 * returns null until its matching setter has run.
 */
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class VMwareClusterHolder
{
  private VMwareCluster _cluster;
  private Task<VMwareClusterDetails> _clusterDetailsTask;

  public VMwareClusterHolder()
  {
  }

  public VMwareCluster GetCluster()
  {
    return this._cluster;
  }

  public void SetCluster(VMwareCluster cluster)
  {
    this._cluster = cluster;
  }

  public Task<VMwareClusterDetails> GetClusterDetailsTask()
  {
    return this._clusterDetailsTask;
  }

  public void SetClusterDetailsTask(Task<VMwareClusterDetails> clusterDetailsTask)
  {
    this._clusterDetailsTask = clusterDetailsTask;
  }
}
