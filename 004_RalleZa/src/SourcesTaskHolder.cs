/*
 * Holds one task for a list of VMwareDatacenterState values, so code sharing the holder can store
 * it and read it back; it is null until set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class SourcesTaskHolder
{
    private Task<List<VMwareDatacenterState>> _sourcesTask;
    public Task<List<VMwareDatacenterState>> GetSourcesTask()
    {
        return _sourcesTask;
    }
    public void SetSourcesTask(Task<List<VMwareDatacenterState>> value)
    {
        _sourcesTask = value;
    }
}
