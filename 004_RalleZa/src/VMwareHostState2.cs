using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

/// <summary>
/// Pairs a host with the task loading its sync contexts; either may be null until set.
/// </summary>
internal sealed class VMwareHostState2
{
    private VMwareHost host;
    private Task<List<VMwareSyncContext>> loadTask;

    public VMwareHost GetHost()
    {
        return host;
    }

    public void SetHost(VMwareHost value)
    {
        host = value;
    }

    public Task<List<VMwareSyncContext>> GetLoadTask()
    {
        return loadTask;
    }

    public void SetLoadTask(Task<List<VMwareSyncContext>> value)
    {
        loadTask = value;
    }
}
