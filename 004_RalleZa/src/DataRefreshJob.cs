/*
 * Runs a one-off background refresh during async initialization, but only when a restart is
 * required and no other refresh holds the shared gate. The gate is claimed with a
 * compare-and-swap. Data is then read from a lazily created provider, passed to the agent checker
 * and then to the acknowledgement sink, and any exception is logged. A continuation reopens the
 * gate however the work ends. The Lazy wrappers mean each dependency is created only when a
 * refresh actually runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.Common.Logging;
using RalleZa.Types.Common.Interfaces;

internal sealed class DataRefreshJob : IAsyncInitializer
{
    public DataRefreshJob(
        IRestartRequirement restartRequirement,
        UpdateGate updateGate,
        Lazy<IDataProvider<ObveniaEdrState>> dataProvider,
        Lazy<IAcknowledgementSink> acknowledgementSink,
        Lazy<IObveniaEdrAgentChecker> edrAgentChecker,
        ILogger logger)
    {
        _restartRequirement = restartRequirement
                              ?? throw new ArgumentNullException(nameof(restartRequirement));
        _updateGate = updateGate
                      ?? throw new ArgumentNullException(nameof(updateGate));
        _dataProvider = dataProvider
                        ?? throw new ArgumentNullException(nameof(dataProvider));
        _acknowledgementSink = acknowledgementSink
                               ?? throw new ArgumentNullException(nameof(acknowledgementSink));
        _logger = logger
                  ?? throw new ArgumentNullException(nameof(logger));
        _edrAgentChecker = edrAgentChecker
                           ?? throw new ArgumentNullException(nameof(edrAgentChecker));
    }

    private IDataProvider<ObveniaEdrState> DataProvider() =>
        _dataProvider.Value;

    private IAcknowledgementSink AcknowledgementSink() =>
        _acknowledgementSink.Value;

    private IObveniaEdrAgentChecker EdrAgentChecker() =>
        _edrAgentChecker.Value;

    public async Task InitializeAsync(
        CancellationToken cancellationToken)
    {
        if (!_restartRequirement.IsRestartRequired())
            return;

        // CompareExchange moves the gate from 0 to 1 only when it is 0, and returns the old value.
        // A nonzero result means a refresh is already running, so this call skips its own refresh.
        if (Interlocked.CompareExchange(ref _updateGate.currentState, 1, 0) != 0)
            return;

        await RefreshAsync(cancellationToken);
    }

    private Task RefreshAsync(
        CancellationToken cancellationToken)
    {
        // The caller awaits the continuation, so awaiting finishes only after the gate is reset.
        // By default ContinueWith runs on success, fault and cancellation alike, so a token
        // cancelled before the work starts still reopens the gate.
        return Task.Factory.StartNew
        (
            () =>
            {
                // Catching inside the action keeps failures of the provider, checker or sink from
                // faulting the task; they are logged instead.
                try
                {
                    var state = DataProvider().GetData();

                    EdrAgentChecker().IsAgentActive(state);
                    AcknowledgementSink().HandleAcknowledgement(state);
                }
                catch (Exception ex)
                {
                    _logger.LogError(StringResolver.GetString(-3850553), ex);
                }
            },
            cancellationToken
        ).ContinueWith
        (
            ResetGate,
            TaskContinuationOptions.ExecuteSynchronously
        );
    }

    private void ResetGate(Task task)
    {
        // Setting the gate back to 0 lets a later InitializeAsync claim it again.
        _updateGate.currentState = 0;
    }

    private readonly IRestartRequirement _restartRequirement;
    private readonly UpdateGate _updateGate;
    private readonly Lazy<IDataProvider<ObveniaEdrState>> _dataProvider;
    private readonly Lazy<IAcknowledgementSink> _acknowledgementSink;
    private readonly Lazy<IObveniaEdrAgentChecker> _edrAgentChecker;
    private readonly ILogger _logger;
}
