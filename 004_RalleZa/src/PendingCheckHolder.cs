/*
 * Holds a single pending task that yields a HostState list; SetTask replaces it and GetTask
 * returns it, which is null until it is set.
 */
using System.Collections.Generic;

internal sealed class PendingCheckHolder {

	private System.Threading.Tasks.Task<List<HostState>> pendingTask;

	public System.Threading.Tasks.Task<List<HostState>> GetTask() {
		return this.pendingTask;
	}

	public void SetTask(System.Threading.Tasks.Task<List<HostState>> task) {
		this.pendingTask = task;
	}
}
