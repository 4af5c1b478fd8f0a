/*
 * Writes each log message to the trace log under one fixed category string.
 */
using global::System;

internal sealed class TraceWriter : global::ILogWriter
{
    public TraceWriter()
    { 
    }

    public void WriteMessage(string message)
    {
        global::RalleZa.Types.TraceLog.Trace(global::StringResolver.GetString(-3837096), message, false);
    }
}
