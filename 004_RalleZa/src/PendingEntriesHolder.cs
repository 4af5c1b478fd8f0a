/*
 * Stores one pending-entries task so one caller can set it and another read it; it is null until
 * set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingEntriesHolder
{
    private Task<List<PendingEntry>> m_pendingEntries;

    public Task<List<PendingEntry>> GetPendingEntries()
    {
        return m_pendingEntries;
    }

    public void SetPendingEntries( Task<List<PendingEntry>> entries )
    {
        m_pendingEntries = entries;
    }
}
