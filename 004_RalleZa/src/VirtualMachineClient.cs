using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed partial class VirtualMachineClient : ResilientOperation, IVirtualMachineService
{
  private readonly IVirtualMachineService _virtualMachineService;

  /// <summary>
  /// The timeout and device state setter go to the resilient base operation.
  /// </summary>
  public VirtualMachineClient(long timeout, IVirtualMachineService virtualMachineService, IDeviceStateSetter deviceStateSetter)
    : base(timeout, deviceStateSetter)
  {
    this._virtualMachineService = virtualMachineService;
  }

  /// <summary>
  /// Forwards straight to the wrapped service with the caller's cancellation token.
  /// </summary>
  private Task<List<VirtualMachine>> ListAllVirtualMachines(CancellationToken ct)
  {
    return this._virtualMachineService.ListAllVirtualMachinesAsync(ct);
  }
}
