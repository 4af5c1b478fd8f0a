/*
 * Answers the TEST_VMWARE_CONNECTION action. It passes the received connection settings to the
 * VMware connection tester and wraps the returned TestConnectionResult with the request's UniqueId
 * so the reply can be correlated. Exceptions thrown by the tester are not caught here.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.VMware;


[ActionHandlerRegistration("TEST_VMWARE_CONNECTION")]
internal sealed class VMwareConnectionTestHandler :
  ActionDispatchHandler<UniqueData<ConnectionSettings>, UniqueData<TestConnectionResult>>
{
  #region Fields

  private readonly IVmwareConnectionTester _connectionTestingService;

  #endregion


  #region Public Constructors

  public VMwareConnectionTestHandler(
    IVmwareConnectionTester connectionTestingService,
    IMessageTransport messageTransport,
    HandlerContext handlerContext)
    : base(messageTransport, handlerContext)
  {
    _connectionTestingService = connectionTestingService;
  }

  #endregion


  #region Methods

  protected sealed async override Task<UniqueData<TestConnectionResult>> LoadResultAsync(
    UniqueData<ConnectionSettings> commandInputData,
    CancellationToken cancellationToken)
  {
    // The id is set before the await, so the reply carries the request's UniqueId whatever result
    // the tester produces.
    var processedData = new UniqueData<TestConnectionResult>() { UniqueId = commandInputData.UniqueId };

    processedData.Data =
      await
      this._connectionTestingService.TestVmwareConnectionAsync(commandInputData.Data, cancellationToken);

    return processedData;
  }

  #endregion
}
