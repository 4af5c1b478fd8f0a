/*
 * Forwards every logging call to whichever ILogger the async context service currently holds, so
 * one shared instance can route messages to the logger bound to the running async flow. Each
 * method fetches the context object again on every call, and when none is set, the message is
 * dropped without error.
 */
using System;

using RalleZa.Common.Logging;
using RalleZa.Common.Threading;

internal sealed class AsyncContextLogger : IRegistrationService, ILogger
{
    private readonly IAsyncContextService<ILogger> contextService;

    public AsyncContextLogger(IAsyncContextService<ILogger> contextService)
    {
        // A null service is rejected here at construction, so the methods below only have to guard
        // against the context object itself being null.
        this.contextService = contextService ?? throw new ArgumentNullException(StringResolver.GetString(-3809235));
    }

    public void LogDebug(string message)
    {
        contextService.GetContextObject()?.LogDebug(message);
    }

    public void LogDebug(string message, Exception exception)
    {
        contextService.GetContextObject()?.LogDebug(message, exception);
    }

    public void LogTrace(string message)
    {
        contextService.GetContextObject()?.LogTrace(message);
    }

    public void LogTrace(string message, Exception exception)
    {
        contextService.GetContextObject()?.LogTrace(message, exception);
    }

    public void LogError(string message)
    {
        contextService.GetContextObject()?.LogError(message);
    }

    public void LogError(string message, Exception exception)
    {
        contextService.GetContextObject()?.LogError(message, exception);
    }

    public void LogInfo(string message)
    {
        contextService.GetContextObject()?.LogInfo(message);
    }

    public void LogInfo(string message, Exception exception)
    {
        contextService.GetContextObject()?.LogInfo(message, exception);
    }

    public void LogWarning(string message)
    {
        contextService.GetContextObject()?.LogWarning(message);
    }

    public void LogWarning(string message, Exception exception)
    {
        contextService.GetContextObject()?.LogWarning(message, exception);
    }

    public bool IsEnabled(LogLevels level)
    {
        // With no context logger set, every level reports as disabled, which matches the logging
        // methods dropping their messages in that case.
        return contextService.GetContextObject()?.IsEnabled(level) ?? false;
    }
}
