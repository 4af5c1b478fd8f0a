/*
 * Holds a VMware machine and the task that fetches its details, as plain fields set and read
 * without locking. Both are null until set.
 */
using RalleZa.Types;
using System.Threading.Tasks;

internal sealed class VMwareMachineState
{
    private VMwareVirtualMachine vmwareMachine;
    private Task<VMwareVirtualMachineDetails> detailsTask;

    public VMwareVirtualMachine GetVMwareMachine()
    {
        return vmwareMachine;
    }

    public void SetVMwareMachine(VMwareVirtualMachine machine)
    {
        vmwareMachine = machine;
    }

    public Task<VMwareVirtualMachineDetails> GetDetailsTask()
    {
        return detailsTask;
    }

    public void SetDetailsTask(Task<VMwareVirtualMachineDetails> task)
    {
        detailsTask = task;
    }
}
