/*
 * Tracks a deadline: Start sets it to the current UTC time plus the fixed duration, GetNow returns
 * it, and Reset marks the timer as not running.
 */
using System;

sealed class ExpiryTimer : ITimeTracker
{
	readonly TimeSpan _duration;
	bool _isReset;
	DateTime _expiresAt = DateTime.MinValue;

	public ExpiryTimer(TimeSpan duration)
	{
		_duration = duration;
	}

	public bool IsRunning() => !_isReset;

	public DateTime GetNow() => _expiresAt;

	public void Reset()
	{
		_isReset = true;
	}

	public void Start()
	{
		_expiresAt = DateTime.UtcNow.Add(_duration);
	}
}
