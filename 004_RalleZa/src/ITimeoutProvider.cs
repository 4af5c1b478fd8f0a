/*
 * Supplies a name plus timeout and interval durations.
 */
using System;

internal interface ITimeoutProvider
{
    string GetName();

    TimeSpan GetTimeout();

    TimeSpan GetInterval();
}
