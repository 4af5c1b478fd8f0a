using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Holds the latest hosts task; setting null clears it. Reads and writes are plain field access.
/// </summary>
internal sealed class HyperVHostsHolder
{
    private Task<List<DatacenterContext>>? _hostsResultTask;

    public Task<List<DatacenterContext>>? GetHostsTask()
    {
        return _hostsResultTask;
    }

    public void SetHostsTask(Task<List<DatacenterContext>>? task)
    {
        _hostsResultTask = task;
    }
}
