using RalleZa.Types;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Holds the pending task that loads VMware hosts.
/// </summary>
public sealed class HostsTaskHolder
{
    /// <summary>
    /// This stays null until SetHosts is called, so callers must handle a null task.
    /// </summary>
    private Task<List<VMwareHost>> _hosts;

    public Task<List<VMwareHost>> GetHosts()
    {
        return _hosts;
    }

    public void SetHosts(Task<List<VMwareHost>> hosts)
    {
        _hosts = hosts;
    }
}
