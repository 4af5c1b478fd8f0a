/*
 * Holds two in-flight loads, one for VMware sync states and one for cluster states, so they can be
 * started in one place and awaited in another. Each getter returns null until its setter runs, and
 * nothing locks access.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingLoads
{
    private Task<List<VMwareSyncState>> _pendingFeeds;
    private Task<List<ClusterState>> _pendingItems;

    public Task<List<VMwareSyncState>> GetPendingFeeds()
    {
        return _pendingFeeds;
    }

    public void SetPendingFeeds(Task<List<VMwareSyncState>> pendingFeeds)
    {
        _pendingFeeds = pendingFeeds;
    }

    public Task<List<ClusterState>> GetPendingItems()
    {
        return _pendingItems;
    }

    public void SetPendingItems(Task<List<ClusterState>> pendingItems)
    {
        _pendingItems = pendingItems;
    }
}
