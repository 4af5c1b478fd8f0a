/*
 * Holds one pending task for a list of snapshot query states; it is null until set, and reads and
 * writes take no lock.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingResultHolder
{
    private Task<List<SnapshotQueryState>> _alarmsTask;

    public Task<List<SnapshotQueryState>> GetAlarmsTask()
    {
        return _alarmsTask;
    }

    public void SetAlarmsTask(Task<List<SnapshotQueryState>> alarmsTask)
    {
        _alarmsTask = alarmsTask;
    }
}
