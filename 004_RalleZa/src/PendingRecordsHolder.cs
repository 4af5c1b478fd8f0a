using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingRecordsHolder
{
    /// <summary>
    /// Stores the task itself, not its result, so callers can await the same pending work. It is
    /// null until it is set.
    /// </summary>
    private Task<List<HostHolder>> pendingRecords;

    public Task<List<HostHolder>> GetPendingRecords()
    {
        return this.pendingRecords;
    }

    public void SetPendingRecords(Task<List<HostHolder>> value)
    {
        this.pendingRecords = value;
    }
}
