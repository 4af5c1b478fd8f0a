/*
 * Retry settings: a timeout, a retry count, and a should-retry decision.
 */
using System;

internal interface IRetryPolicy
{
    TimeSpan GetTimeout();

    int GetRetryCount();

    bool ShouldRetry();
}
