/*
 * Stores a single pending connector-item task; SetPending replaces it, and GetPending returns it,
 * or null before any set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingItemsHolder
{
    private Task<List<ConnectorItem>> _pending;

    public Task<List<ConnectorItem>> GetPending()
    {
        return _pending;
    }

    public void SetPending(Task<List<ConnectorItem>> pending)
    {
        _pending = pending;
    }
}
