/*
 * Handles the connection-test action: it runs the injected connection tester and returns the
 * tester's result wrapped with the same unique id as the request.
 */
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Integrations.Virtualization.Handlers;
using RalleZa.Types.Integrations.Virtualization;
using RalleZa.Types.Integrations.Virtualization.HyperV;

[ActionHandlerRegistration("TEST_HYPERV_CONNECTION")]
internal sealed class HyperVConnectionTestHandler : ActionDispatchHandler<UniqueData<ConnectionSettings>, UniqueData<TestConnectionResult>>
{
    private readonly ITestConnectionRunner _virtualizationProvider;

    public HyperVConnectionTestHandler(
        ITestConnectionRunner virtualizationProvider,
        IMessageTransport messageTransport,
        HandlerContext handlerContext)
        : base(messageTransport, handlerContext)
    {
        this._virtualizationProvider = virtualizationProvider;
    }

    /// <summary>
    /// Only the cancellation token goes to the runner. The request supplies only its UniqueId,
    /// which is copied so the caller can match this reply to its request.
    /// </summary>
    protected sealed override async Task<UniqueData<TestConnectionResult>> LoadResultAsync(
        UniqueData<ConnectionSettings> request, CancellationToken cancellationToken) =>
            new UniqueData<TestConnectionResult>
            {
                UniqueId = request.UniqueId,
                Data = await _virtualizationProvider
                    .TestConnectionAsync(cancellationToken)
            };
}
