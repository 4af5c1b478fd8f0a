/*
 * Mutable holder for one task that produces DatacenterContext2 items. GetPendingItemsTask returns
 * null until SetPendingItemsTask runs, and each set replaces the earlier task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingItemsHolder
{
    private Task<List<DatacenterContext2>> _pendingItemsTask;

    public PendingItemsHolder()
    {
    }

    public Task<List<DatacenterContext2>> GetPendingItemsTask()
    {
        return _pendingItemsTask;
    }

    public void SetPendingItemsTask(Task<List<DatacenterContext2>> pendingItemsTask)
    {
        _pendingItemsTask = pendingItemsTask;
    }
}
