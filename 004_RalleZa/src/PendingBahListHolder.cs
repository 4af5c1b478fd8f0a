/*
 * Keeps one shared task that yields a list of host nodes. GetPendingList returns null until
 * SetPendingList stores a task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class PendingBahListHolder
{
  private Task<List<HostNode>> _task;

  public PendingBahListHolder()
  {
  }

  public Task<List<HostNode>> GetPendingList()
  {
    return this._task;
  }

  public void SetPendingList(Task<List<HostNode>> task)
  {
    this._task = task;
  }
}
