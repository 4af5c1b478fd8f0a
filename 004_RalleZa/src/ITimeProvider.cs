/*
 * Supplies an interval TimeSpan and a DateTimeOffset through GetNowOffset.
 */
using System;

internal interface ITimeProvider
{
    TimeSpan GetInterval();

    DateTimeOffset GetNowOffset();
}
