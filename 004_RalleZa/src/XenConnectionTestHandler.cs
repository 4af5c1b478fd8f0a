/*
 * Answers the TEST_XEN_CONNECTION action by handing the Xen connection settings to
 * ITestXenConnection and returning its result under the request's UniqueId. The handler adds no
 * error handling of its own, so any exception from the tester is left to the caller.
 */
using System.Threading;
using System.Threading.Tasks;

using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.Xen;


[ActionHandlerRegistration("TEST_XEN_CONNECTION")]
internal sealed class XenConnectionTestHandler :
  ActionDispatchHandler<UniqueData<ConnectionSettings>, UniqueData<TestConnectionResult>>
{
  #region Fields

  private readonly ITestXenConnection _xenConnectionTester;

  #endregion


  #region Public Constructors

  public XenConnectionTestHandler(
    ITestXenConnection xenConnectionTester,
    IMessageTransport messageTransport,
    HandlerContext handlerContext)
    : base(messageTransport, handlerContext)
  {
    _xenConnectionTester = xenConnectionTester;
  }

  #endregion


  #region Methods

  protected sealed async override Task<UniqueData<TestConnectionResult>> LoadResultAsync(
    UniqueData<ConnectionSettings> commandInputData,
    CancellationToken cancellationToken)
  {
    // Copying UniqueId from the input lets the sender match this reply to its request.
    var processedData = new UniqueData<TestConnectionResult>() { UniqueId = commandInputData.UniqueId };

    processedData.Data =
      await
      this._xenConnectionTester.TestConnectionAsync(commandInputData.Data, cancellationToken);

    return processedData;
  }

  #endregion
}
