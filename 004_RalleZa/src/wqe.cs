/*
 * Two holders each pair a virtual machine with a task for more of its data: events in one, details
 * in the other. They only store references and never start or await the tasks themselves. Whoever
 * reads a task gets it in whatever state it has reached.
 */
using RalleZa.Types;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

internal sealed class VMwareSyncContext
{
    RalleZa.Types.VMwareVirtualMachine _virtualMachine;
    /// <summary>
    /// The task may still be running or may have failed by the time it is read, and awaiting it
    /// raises any failure.
    /// </summary>
    Task<RalleZa.Types.VMwareEvents> _eventsTask;

    public RalleZa.Types.VMwareVirtualMachine GetVirtualMachine()
    {
        return _virtualMachine;
    }

    public void SetVirtualMachine(RalleZa.Types.VMwareVirtualMachine virtualMachine)
    {
        _virtualMachine = virtualMachine;
    }

    public Task<RalleZa.Types.VMwareEvents> GetEventsTask()
    {
        return _eventsTask;
    }

    public void SetEventsTask(Task<RalleZa.Types.VMwareEvents> eventsTask)
    {
        _eventsTask = eventsTask;
    }
}

internal sealed class VirtualMachineSyncContext
{
    RalleZa.Types.VirtualMachine _virtualMachine;
    /// <summary>
    /// Same as the events task above: it is stored as given, and its result or failure appears only
    /// when awaited.
    /// </summary>
    Task<RalleZa.Types.VirtualMachineDetails> _detailsTask;

    public RalleZa.Types.VirtualMachine GetVirtualMachine()
    {
        return _virtualMachine;
    }

    public void SetVirtualMachine(RalleZa.Types.VirtualMachine virtualMachine)
    {
        _virtualMachine = virtualMachine;
    }

    public Task<RalleZa.Types.VirtualMachineDetails> GetDetailsTask()
    {
        return _detailsTask;
    }

    public void SetDetailsTask(Task<RalleZa.Types.VirtualMachineDetails> detailsTask)
    {
        _detailsTask = detailsTask;
    }
}
