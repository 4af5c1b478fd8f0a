/*
 * Answers ping history queries from the ping monitors held by the failure collector. Each query
 * fetches the monitors afresh, so results follow whatever the collector holds at that moment. The
 * "last" results use the final monitor in the returned array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalleZa.Types;

sealed partial class PingMonitor : IPingHistoryProvider
{
	IFailureCollector _failureCollector;

	public PingMonitor(IFailureCollector failureCollector)
	{
		_failureCollector = failureCollector;
	}

	public void ClearHistory()
	{
		foreach (PingMonitor2 monitor in GetPingMonitors())
		{
			monitor.ClearReplies();
		}
	}

	public PingHistory[] GetAllHistory()
	{
		return GetPingMonitors()
			.Select(monitor => new PingHistory { Address = monitor.GetAddress(), LastPingRoundtripTime = monitor.GetReplies() })
			.ToArray();
	}

	/// <summary>
	/// With no monitors, returns a history with a null address and an empty round-trip list rather
	/// than null.
	/// </summary>
	public PingHistory GetLastHistory()
	{
		PingMonitor2 last = GetPingMonitors().LastOrDefault();
		return new PingHistory
		{
			Address = last?.GetAddress(),
			LastPingRoundtripTime = last?.GetReplies() ?? new List<long>()
		};
	}

	public Tuple<string, long> GetLastRoundTrip()
	{
		PingMonitor2 last = GetPingMonitors().LastOrDefault();
		if (last != null)
		{
			return Tuple.Create(last.GetAddress(), last.GetLastReply());
		}

		// With no monitors, returns a null address paired with a zero round trip.
		return Tuple.Create((string)null, 0L);
	}

	/// <summary>
	/// The ping monitors the collector holds for the profiles' ping servers.
	/// </summary>
	private PingMonitor2[] GetPingMonitors()
	{
		return _failureCollector.CollectFailures<PingMonitor2>(ErrorContext.PingMonitor);
	}

	public List<PingLastRoundTripTimeResult> GetRoundTripResults()
	{
		return GetPingMonitors()
			.Select(monitor => new PingLastRoundTripTimeResult { Address = monitor.GetAddress(), LastRoundTripTime = monitor.GetLastReply() })
			.ToList();
	}
}
