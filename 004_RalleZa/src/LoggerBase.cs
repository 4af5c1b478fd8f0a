/*
 * Base ILogger that sends each level to TraceLog.Trace under a source supplied by the subclass.
 * The text is built as an optional "<label> " prefix, then "[Level] message", then " - exception
 * text". IsEnabled answers true for every level, but debug calls write nothing. Trace level passes
 * true as the last TraceLog argument, and every other level passes false.
 */
using RalleZa.Common.Logging;
using RalleZa.Types;
using System;

internal abstract class LoggerBase : ILogger
{
    /// <summary>
    /// May be null, in which case messages carry no label prefix.
    /// </summary>
    private ILabeled _labeled;

    /// <summary>
    /// Called again for every message, so the source is not cached.
    /// </summary>
    protected abstract string GetLogSource();

    protected LoggerBase(ILabeled labeled)
    {
        _labeled = labeled;
    }

    public virtual bool IsEnabled(LogLevels level)
    {
        return true;
    }

    #region Logging Implementation

    public void LogInfo(string message)
    {
        LogInfo(message, null);
    }

    public void LogInfo(string message, Exception exception)
    {
        TraceLog.Trace(GetLogSource(), CreateMessage(LogLevels.Info, message, ExceptionAsString(exception)), false);
    }

    public void LogDebug(string message)
    {
        LogDebug(message, null);
    }

    /// <summary>
    /// Left empty, so both LogDebug overloads discard their input.
    /// </summary>
    public void LogDebug(string message, Exception exception)
    {
    }

    public void LogTrace(string message)
    {
        LogTrace(message, null);
    }

    public void LogTrace(string message, Exception exception)
    {
        TraceLog.Trace(GetLogSource(), CreateMessage(LogLevels.Trace, message, ExceptionAsString(exception)), true);
    }

    public void LogWarning(string message)
    {
        LogWarning(message, null);
    }

    public void LogWarning(string message, Exception exception)
    {
        TraceLog.Trace(GetLogSource(), CreateMessage(LogLevels.Warning, message, ExceptionAsString(exception)), false);
    }

    public void LogError(string message)
    {
        LogError(message, null);
    }

    public void LogError(string message, Exception exception)
    {
        TraceLog.Trace(GetLogSource(), CreateMessage(LogLevels.Error, message, ExceptionAsString(exception)), false);
    }

    public void LogException(Exception exception)
    {
        // The exception text goes in as the message with null exceptionText, so it is written once
        // and not appended a second time.
        TraceLog.Trace(GetLogSource(), CreateMessage(LogLevels.Error, ExceptionAsString(exception), null), false);
    }

    #endregion

    private string CreateMessage(LogLevels level, string message, string exceptionText)
    {
        // The label is read on each message, so a label that changes shows up in later lines.
        string label = _labeled?.GetLabel();
        // If the message is null, the exception text becomes the body. For example,
        // LogException(e) gives "[Error] <e text>", and two nulls give "[Error] ".
        string text = string.Format("[{0}] {1}", level, message ?? exceptionText ?? string.Empty);
        if (label != null)
        {
            text = "<" + label + "> " + text;
        }
        // Appended only when both are present. For example, LogError("x", e) with label "L" gives
        // "<L> [Error] x - <e text>".
        if (exceptionText != null && message != null)
        {
            text = text + " - " + exceptionText;
        }
        return text;
    }

    private static string ExceptionAsString(Exception exception)
    {
        // A ToString override that throws is swallowed here, so building the message does not make
        // the log call fail.
        try
        {
            return exception != null ? exception.ToString() : null;
        }
        catch
        {
            return null;
        }
    }
}
