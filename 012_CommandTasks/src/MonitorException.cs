/*
 * Exception that carries only a message, which it passes to the base class.
 */
using System;

public sealed class MonitorException : Exception
{
    public MonitorException(string message)
        : base(message)
    {

    }
}
