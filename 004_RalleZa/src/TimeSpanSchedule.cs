/*
 * Supplies a fixed interval, and as its "now" the current UTC time shifted forward by that
 * interval.
 */
using System;

internal sealed class TimeSpanSchedule : ITimeProvider
{
  private readonly TimeSpan _waitTime;

  public TimeSpanSchedule(TimeSpan waitTime)
  {
    this._waitTime = waitTime;
  }

  public TimeSpan GetInterval()
  {
    return this._waitTime;
  }

  public DateTimeOffset GetNowOffset()
  {
    return (DateTimeOffset) (DateTime.UtcNow + this._waitTime);
  }
}
