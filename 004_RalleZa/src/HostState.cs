/*
 * Holds one host object and a task that loads its details; the task is null until SetDetailsTask
 * stores one, and each getter returns whatever was last set.
 */
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class HostState
{
    private VMwareHost _vmwareObject;
    private Task<VMwareHostDetails>? _loadingObj;

    public HostState()
    {
        _loadingObj = null;
    }

    public VMwareHost GetHost()
    {
        return _vmwareObject;
    }

    public void SetHost(VMwareHost vmwareObject)
    {
        _vmwareObject = vmwareObject;
    }

    public Task<VMwareHostDetails> GetDetailsTask()
    {
        return _loadingObj;
    }

    public void SetDetailsTask(Task<VMwareHostDetails> loading)
    {
        _loadingObj = loading;
    }
}
