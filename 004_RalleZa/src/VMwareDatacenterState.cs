using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

/// <summary>
/// Pairs a datacenter with the task loading its cluster holders; either may be null until set.
/// </summary>
internal sealed class VMwareDatacenterState
{
    private VMwareDatacenter datacenter;
    private Task<List<VMwareClusterHolder>> loadTask;

    public VMwareDatacenter GetDatacenter()
    {
        return datacenter;
    }

    public void SetDatacenter(VMwareDatacenter value)
    {
        datacenter = value;
    }

    public Task<List<VMwareClusterHolder>> GetLoadTask()
    {
        return loadTask;
    }

    public void SetLoadTask(Task<List<VMwareClusterHolder>> value)
    {
        loadTask = value;
    }
}
