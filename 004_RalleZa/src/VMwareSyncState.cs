/*
 * Holds a datacenter and a task that yields its host list, exposed through plain get/set pairs
 * with no locking or checks, so every caller shares the same mutable values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

/// <summary>
/// Holds the state of a VMware synchronization.
/// </summary>
internal sealed class VMwareSyncState
{
    private VMwareDatacenter _datacenter;
    /// <summary>
    /// Stores the task rather than its result, so readers can await a host list that is still being
    /// fetched.
    /// </summary>
    private Task<List<VMwareHost>> _hostsTask;

    public VMwareDatacenter GetDatacenter()
    {
        return _datacenter;
    }

    public void SetDatacenter(VMwareDatacenter datacenter)
    {
        _datacenter = datacenter;
    }

    public Task<List<VMwareHost>> GetHostsTask()
    {
        return _hostsTask;
    }

    public void SetHostsTask(Task<List<VMwareHost>> hostsTask)
    {
        _hostsTask = hostsTask;
    }
}
