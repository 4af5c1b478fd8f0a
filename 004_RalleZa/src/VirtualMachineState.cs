/*
 * Holds a virtual machine and a pending task for its details, with plain get and set methods and
 * no locking.
 */
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class VirtualMachineState
{
	private VirtualMachine _virtualMachine;
	private Task<VirtualMachineDetails> _detailsTask;

	public VirtualMachine GetVirtualMachine()
	{
		return this._virtualMachine;
	}

	public void SetVirtualMachine(VirtualMachine virtualMachine)
	{
		this._virtualMachine = virtualMachine;
	}

	public Task<VirtualMachineDetails> GetDetailsTask()
	{
		return this._detailsTask;
	}

	public void SetDetailsTask(Task<VirtualMachineDetails> detailsTask)
	{
		this._detailsTask = detailsTask;
	}
}
