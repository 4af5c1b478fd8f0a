using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class VirtualMachineHolder
{
	private RalleZa.Types.VirtualMachine virtualMachine;

	private Task<List<RalleZa.Types.VirtualMachine>> vmListTask;

	public RalleZa.Types.VirtualMachine GetVirtualMachine()
	{
		return virtualMachine;
	}

	public void SetVirtualMachine(RalleZa.Types.VirtualMachine e)
	{
		virtualMachine = e;
	}

	public Task<List<RalleZa.Types.VirtualMachine>> GetVmListTask()
	{
		return vmListTask;
	}

	public void SetVmListTask(Task<List<RalleZa.Types.VirtualMachine>> e)
	{
		vmListTask = e;
	}
}
