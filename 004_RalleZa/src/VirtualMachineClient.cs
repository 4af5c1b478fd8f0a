/*
 * Implements the same virtual machine service interface that it wraps, so it can stand in for the
 * inner service. Each member captures its arguments in a lambda and lets the base
 * ResilientOperation run it, using the timeout and device state setter passed to the constructor.
 * The lambdas use the token that ExecuteAsync hands them, which need not be the caller's token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Types;

internal sealed partial class VirtualMachineClient : ResilientOperation, IVirtualMachineService
{
  private readonly IVirtualMachineService _virtualMachineService;

  /// <summary>
  /// The timeout and device state setter are passed straight to the base class. Only the inner
  /// service is kept in this class.
  /// </summary>
  public VirtualMachineClient(long timeout, IVirtualMachineService virtualMachineService, IDeviceStateSetter deviceStateSetter)
    : base(timeout, deviceStateSetter)
  {
    this._virtualMachineService = virtualMachineService;
  }

  /// <summary>
  /// Method-group form of the forwarding that ListAllVirtualMachinesAsync passes to ExecuteAsync.
  /// It adds nothing beyond calling the inner service.
  /// </summary>
  private Task<List<VirtualMachine>> ListAllVirtualMachines(CancellationToken ct)
  {
    return this._virtualMachineService.ListAllVirtualMachinesAsync(ct);
  }

  /// <summary>
  /// Every call goes through ExecuteAsync, so that each success or failure sets the connector's
  /// device state.
  /// </summary>
  public Task<List<VirtualMachine>> ListAllVirtualMachinesAsync(CancellationToken ct) => ExecuteAsync(ListAllVirtualMachines, ct);

  public Task<List<VirtualMachine>> ListChildVirtualMachinesAsync(VirtualMachine parent, CancellationToken ct) => ExecuteAsync(t => this._virtualMachineService.ListChildVirtualMachinesAsync(parent, t), ct);

  public Task<VirtualMachineDetails> GetVirtualMachineDetailsAsync(VirtualMachine virtualMachine, CancellationToken ct) => ExecuteAsync(t => this._virtualMachineService.GetVirtualMachineDetailsAsync(virtualMachine, t), ct);

  public Task<VirtualServer> GetVirtualServerAsync(string serverId, CancellationToken ct) => ExecuteAsync(t => this._virtualMachineService.GetVirtualServerAsync(serverId, t), ct);

  public Task<VirtualMachineReplicationStatuses> GetReplicationStatusAsync(VirtualMachine virtualMachine, CancellationToken ct) => ExecuteAsync(t => this._virtualMachineService.GetReplicationStatusAsync(virtualMachine, t), ct);

  /// <summary>
  /// The inner service's bool result passes through unchanged, since ExecuteAsync only wraps the
  /// call.
  /// </summary>
  public Task<bool> ExecuteVirtualMachineCommandAsync(string virtualMachineId, VirtualMachineCommand command, CancellationToken ct) => ExecuteAsync(t => this._virtualMachineService.ExecuteVirtualMachineCommandAsync(virtualMachineId, command, t), ct);

  public Task<bool> ExecuteReplicationCommandAsync(string virtualMachineId, VirtualMachineReplicationCommand command, CancellationToken ct) => ExecuteAsync(t => this._virtualMachineService.ExecuteReplicationCommandAsync(virtualMachineId, command, t), ct);
}
