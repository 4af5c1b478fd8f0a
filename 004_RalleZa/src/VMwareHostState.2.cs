/*
 * Pairs one VMware host with the pending task that produces its details requests, with no locking
 * or validation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class VMwareHostState
{
	private VMwareHost host;

	private Task<List<DetailsRequest>> pendingTask;

	public VMwareHost GetHost() => host;

	public void SetHost(VMwareHost value) => host = value;

	public Task<List<DetailsRequest>> GetPendingTask() => pendingTask;

	public void SetPendingTask(Task<List<DetailsRequest>> value) => pendingTask = value;
}
