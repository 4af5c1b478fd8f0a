/*
 * Holds one shared task that yields a list of virtual machine holders. GetTaskList returns null
 * until SetTaskList stores a task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class AvjTaskListHolder
{
  private Task<List<VirtualMachineHolder>> _task;

  public AvjTaskListHolder()
  {
  }

  public Task<List<VirtualMachineHolder>> GetTaskList()
  {
    return this._task;
  }

  public void SetTaskList(Task<List<VirtualMachineHolder>> task)
  {
    this._task = task;
  }
}
