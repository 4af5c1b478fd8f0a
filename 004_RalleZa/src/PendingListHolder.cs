/*
 * Stores one task of a list so it can be set and read later; null until SetPendingItems.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

sealed class PendingListHolder
{
    Task<List<jf>> pendingItems;
    public Task<List<jf>> GetPendingItems()
    {
        return pendingItems;
    }
    public void SetPendingItems(Task<List<jf>> value)
    {
        pendingItems = value;
    }
}
