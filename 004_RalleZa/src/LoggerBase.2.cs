/*
 * Base for loggers that send formatted lines to TraceLog under a name each subclass supplies.
 * Every level funnels into FormatLogMessage, which prefixes the level tag, optionally adds a line
 * naming what the message relates to, and appends the exception text. Debug messages are dropped,
 * and trace messages pass true as the last TraceLog argument where every other level passes false.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using System;

internal abstract class LoggerBase : ILogger
{
    private readonly INameProvider _nameProvider;

    protected abstract string GetLoggerName();

    protected LoggerBase(INameProvider nameProvider)
    {
        _nameProvider = nameProvider;
    }

    public virtual bool IsEnabled(LogLevels level)
    {
        return true;
    }

    public void LogInfo(string message)
    {
        LogInfo(message, null);
    }

    public void LogInfo(string message, Exception ex)
    {
        TraceLog.Trace(GetLoggerName(), FormatLogMessage(LogLevels.Info, message, FormatException(ex)), false);
    }

    public void LogDebug(string message)
    {
        LogDebug(message, null);
    }

    public void LogDebug(string message, Exception ex)
    {
    }

    public void LogTrace(string message)
    {
        LogTrace(message, null);
    }

    public void LogTrace(string message, Exception ex)
    {
        TraceLog.Trace(GetLoggerName(), FormatLogMessage(LogLevels.Trace, message, FormatException(ex)), true);
    }

    public void LogWarning(string message)
    {
        LogWarning(message, null);
    }

    public void LogWarning(string message, Exception exception)
    {
        TraceLog.Trace(GetLoggerName(), FormatLogMessage(LogLevels.Warning, message, FormatException(exception)), false);
    }

    public void LogError(string message)
    {
        LogError(message, null);
    }

    public void LogError(string message, Exception exception)
    {
        TraceLog.Trace(GetLoggerName(), FormatLogMessage(LogLevels.Error, message, FormatException(exception)), false);
    }

    /// <summary>
    /// The exception text goes in as the message with no separate exception, so it appears once,
    /// right after the level tag.
    /// </summary>
    public void LogException(Exception exception)
    {
        TraceLog.Trace(GetLoggerName(), FormatLogMessage(LogLevels.Error, FormatException(exception), null), false);
    }

    private string FormatLogMessage(LogLevels level, string message, string exception)
    {
        var augmentedInformation = _nameProvider?.GetName();

        // Exception text stands in for a missing message. For example, a null message with
        // exception text X gives "[Error] X".
        var formattedMessage = $"[{level}] {message ?? exception ?? string.Empty}";

        if (augmentedInformation != null)
        {
            formattedMessage = $"Related to {augmentedInformation}.{Environment.NewLine}{formattedMessage}";
        }

        // Appended only when both are present, because otherwise the exception text is already the
        // body.
        if (exception != null && message != null)
        {
            formattedMessage += $"{Environment.NewLine}{exception}";
        }

        return formattedMessage;
    }

    /// <summary>
    /// Returns null for a null exception, and also when ToString itself throws, so formatting a
    /// faulty exception never breaks the log call.
    /// </summary>
    private static string FormatException(Exception exception)
    {
        try
        {
            return exception?.ToString();
        }
        catch
        {
            return null;
        }
    }
}
