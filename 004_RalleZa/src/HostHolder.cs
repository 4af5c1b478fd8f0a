/*
 * Holds a VMwareHost and a task yielding that host's machine states as plain mutable fields
 * without locking, read and replaced through its get and set methods.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RalleZa.Types;

internal sealed class HostHolder
{
    private VMwareHost host;

    private Task<List<VMwareMachineState>> hostTask;

    public VMwareHost GetHost()
    {
        return host;
    }

    public void SetHost(VMwareHost value)
    {
        host = value;
    }

    public Task<List<VMwareMachineState>> GetHostTask()
    {
        return hostTask;
    }

    public void SetHostTask(Task<List<VMwareMachineState>> value)
    {
        hostTask = value;
    }
}
