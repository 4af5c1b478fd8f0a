/*
 * Holds a VMware host and a pending task for its item list in two independent mutable slots; each
 * getter returns whatever was last set, or null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class VmwareHostState
{
    private VMwareHost _host;
    private Task<List<VmwareHostItem>> _hostTask;

    public VMwareHost GetHost()
    {
        return _host;
    }

    public void SetHost(VMwareHost host)
    {
        _host = host;
    }

    public Task<List<VmwareHostItem>> GetHostTask()
    {
        return _hostTask;
    }

    public void SetHostTask(Task<List<VmwareHostItem>> hostTask)
    {
        _hostTask = hostTask;
    }
}
