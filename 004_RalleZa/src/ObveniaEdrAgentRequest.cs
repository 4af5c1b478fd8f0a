using System;
using RalleZa.Types.Integrations.Obvenia.Edr;

/// <summary>
/// Routes EDR agent data through the retry action (the cache writer, which passes on only data
/// that changed) to the sink that sends it to the server, with the configured expiration mode.
/// </summary>
internal sealed class ObveniaEdrAgentRequest : IObveniaEdrAgentSink
{
    private readonly IRetryAction<ObveniaEdrAgentDataDto> _retryAction;
    private readonly IObveniaEdrAgentSink _sink;
    private readonly ExpirationMode _expirationMode;

    public ObveniaEdrAgentRequest(IRetryAction<ObveniaEdrAgentDataDto> retryAction, IObveniaEdrAgentSink sink, ExpirationMode expirationMode)
    {
        _retryAction = retryAction ?? throw new ArgumentNullException(nameof(retryAction));
        _sink = sink ?? throw new ArgumentNullException(nameof(sink));
        _expirationMode = expirationMode;
    }

    public void OnAgentData(ObveniaEdrAgentDataDto data)
    {
        _retryAction.Run(data, _sink.OnAgentData, _expirationMode);
    }
}
