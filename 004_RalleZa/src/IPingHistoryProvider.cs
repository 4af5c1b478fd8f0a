/*
 * Ping history store: clears entries, returns all entries or the latest one, and reports
 * round-trip results.
 */
using System;
using System.Collections.Generic;
using RalleZa.Types;

internal interface IPingHistoryProvider
{
    void ClearHistory();

    PingHistory[] GetAllHistory();

    PingHistory GetLastHistory();

    Tuple<string, long> GetLastRoundTrip();

    List<PingLastRoundTripTimeResult> GetRoundTripResults();
}
