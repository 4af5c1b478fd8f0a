/*
 * Exception whose message comes from StringResolver, optionally wrapping the underlying cause.
 */
using System;

public sealed class MonitorConfigurationException : Exception
{
    public MonitorConfigurationException(Exception innerException = null) : base(StringResolver.GetString(-3879509), innerException)
    {
    }
}
