/*
 * Logger that discards every message and exception, used when debug logging is off.
 */
using System;

public sealed class NullLogger : Logger
{
    public NullLogger()
    {
    }

    public void Log(string source, string message)
    {
    }

    public void Log(string source, System.Exception exception)
    {
    }
}
