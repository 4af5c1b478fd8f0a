/*
 * Holds one task yielding host states, so one caller can store it and another read it later. It is
 * null until set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class ResultTaskHolder
{
  private Task<List<VMwareHostState2>> resultTask;

  public Task<List<VMwareHostState2>> GetResultTask()
  {
    return this.resultTask;
  }

  public void SetResultTask(Task<List<VMwareHostState2>> task)
  {
    this.resultTask = task;
  }
}
