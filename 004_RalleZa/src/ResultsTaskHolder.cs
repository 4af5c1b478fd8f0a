/*
 * Mutable holder for one task that produces a datacenter state list. The getter returns null until
 * a task is set, and each set replaces the earlier one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class ResultsTaskHolder
{
    private Task<List<VMwareDatacenterState>> _resultsTask;

    public ResultsTaskHolder()
    {
    }

    public Task<List<VMwareDatacenterState>> GetResultsTask()
    {
        return _resultsTask;
    }

    public void SetResultsTask(Task<List<VMwareDatacenterState>> resultsTask)
    {
        _resultsTask = resultsTask;
    }
}
