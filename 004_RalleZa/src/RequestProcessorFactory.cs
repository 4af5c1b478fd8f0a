/*
 * Each GetPolicy call builds a fresh sink: a new IRequestManager from the creator delegate,
 * wrapped in a RequestManagerForwarder and then a LoggingDispatcher.
 */
using System;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Common.Logging;

internal sealed class RequestProcessorFactory : IPolicyProvider2
{
    private readonly Func<IRequestManager> _requestManagerCreator;
    private readonly ILogger _logger;

    public RequestProcessorFactory(Func<IRequestManager> requestManagerCreator, ILogger logger)
    {
        // Not checked for null; a null creator fails only on the first GetPolicy.
        _requestManagerCreator = requestManagerCreator;
        _logger = logger;
    }

    public IVMwareDataSink GetPolicy()
    {
        return new LoggingDispatcher(new RequestManagerForwarder(_requestManagerCreator()), _logger);
    }
}
