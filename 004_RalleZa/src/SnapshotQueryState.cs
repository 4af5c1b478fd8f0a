/*
 * Holds a snapshot-loading task together with the machine it belongs to. The getters return null
 * until the matching setter is called, and nothing synchronizes access.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class SnapshotQueryState
{
	private Task<List<VirtualMachineSyncContext>> snapshotsTask;
	private VirtualMachine virtualMachine;

	public Task<List<VirtualMachineSyncContext>> GetSnapshotsTask()
	{
		return snapshotsTask;
	}

	public void SetSnapshotsTask(Task<List<VirtualMachineSyncContext>> task)
	{
		snapshotsTask = task;
	}

	public VirtualMachine GetVirtualMachine()
	{
		return virtualMachine;
	}

	public void SetVirtualMachine(VirtualMachine machine)
	{
		virtualMachine = machine;
	}
}
