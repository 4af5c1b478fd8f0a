/*
 * Mutable holder pairing a virtual machine object with a task that yields its alarms; both fields
 * are null until set, and the getters return whatever was last stored.
 */
using RalleZa.Types;
using System.Threading.Tasks;

internal sealed class VMwareState
{
    private VMwareVirtualMachine virtualMachine;
    private Task<VMwareAlarms> alarmsTask;

    public VMwareVirtualMachine GetVirtualMachine()
    {
        return virtualMachine;
    }

    public void SetVirtualMachine(VMwareVirtualMachine value)
    {
        virtualMachine = value;
    }

    public Task<VMwareAlarms> GetAlarmsTask()
    {
        return alarmsTask;
    }

    public void SetAlarmsTask(Task<VMwareAlarms> value)
    {
        alarmsTask = value;
    }
}
