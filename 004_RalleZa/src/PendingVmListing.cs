/*
 * Holds a single settable reference to a task that produces a list of virtual machines. It is null
 * until SetPendingVirtualMachines is called, and each call replaces the previous task without
 * awaiting or cancelling it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed class PendingVmListing
{
  private Task<List<VirtualMachine>> pendingVirtualMachines;

  public PendingVmListing()
  {
  }

  public Task<List<VirtualMachine>> GetPendingVirtualMachines()
  {
    return this.pendingVirtualMachines;
  }

  public void SetPendingVirtualMachines(Task<List<VirtualMachine>> pendingVirtualMachines)
  {
    this.pendingVirtualMachines = pendingVirtualMachines;
  }
}
