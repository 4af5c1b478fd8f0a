/*
 * Answers the EXECUTE_HYPERV_VM_REPLICATION_COMMAND action. It fetches the virtual machine service
 * for the connector named in the request, runs the replication command on it, and turns the
 * boolean outcome into a CommandExecutionResult tagged with the request's UniqueId. A false
 * outcome becomes a CouldNotExecuteCommand error with no details. Any exception from the fetch or
 * the command is logged and becomes an InternalError carrying the exception message, so the method
 * returns a reply instead of throwing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Common.Logging;
using RalleZa.Types;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Errors;


/// <summary>
///   Handler used as the callback for the message coming from the cloud.
/// </summary>
[ActionHandlerRegistration("EXECUTE_HYPERV_VM_REPLICATION_COMMAND")]
internal sealed class HyperVReplicationCommandHandler :
  ActionDispatchHandler<UniqueData<ItemBasedData<VirtualMachineReplicationCommand>>, UniqueData<CommandExecutionResult>>
{
  #region Fields

  /// <summary>
  /// Maps a connector id to the IVirtualMachineService that runs the command; it is queried once
  /// per request.
  /// </summary>
  private readonly IAsyncResultSource<IVirtualMachineService> connectorsStorage;

  private readonly ILogger logger;

  #endregion


  #region Constructors and Destructors

  public HyperVReplicationCommandHandler(
    ILogger logger,
    IAsyncResultSource<IVirtualMachineService> connectorsStorage,
    IMessageTransport messageTransport,
    HandlerContext handlerContext)
    : base(messageTransport, handlerContext)
  {
    this.logger = logger;
    this.connectorsStorage = connectorsStorage;
  }

  #endregion

  #region Methods

  /// <summary>
  ///   Executes the specified control.
  /// </summary>
  /// <param name="control">
  ///   The control.
  /// </param>
  /// <param name="cancellationToken">
  ///   The cancellation token.
  /// </param>
  /// <returns>
  ///   The result of command execution: Result has value.
  /// </returns>
  protected sealed override async Task<UniqueData<CommandExecutionResult>> LoadResultAsync(
    UniqueData<ItemBasedData<VirtualMachineReplicationCommand>> control,
    CancellationToken cancellationToken)
  {
    try
    {
      // control.Data carries the ConnectorId, the target Identifier and the command itself in
      // Data; the connector must be fetched first because the command is run through it.
      var connector = await this.connectorsStorage.FetchAsync(control.Data.ConnectorId, cancellationToken);

      var result =
        await
        connector.ExecuteReplicationCommandAsync(control.Data.Identifier, control.Data.Data, cancellationToken);

      // UniqueId is copied from the request so the reply can be matched to it; a true result
      // leaves Error null, a false one gives CouldNotExecuteCommand with null data.
      var processedData = new UniqueData<CommandExecutionResult>()
                            {
                              UniqueId = control.UniqueId,
                              Data = new CommandExecutionResult()
                                            {
                                              Error = result ? null : new ErrorDetails(ErrorReasons.CouldNotExecuteCommand, null)
                                            }
                            };

      return processedData;
    }
    catch (Exception e)
    {
      // This catch also receives cancellation exceptions raised through the token, so a cancelled
      // request is answered with InternalError and the exception message rather than rethrown.
      this.logger.LogError("Exception while preparing delta/full snapshot.", e);
      var processedData = new UniqueData<CommandExecutionResult>()
                            {
                              UniqueId = control.UniqueId,
                              Data = new CommandExecutionResult() { Error = new ErrorDetails(ErrorReasons.InternalError, e.Message) }
                            };

      return processedData;
    }
  }

  #endregion
}
