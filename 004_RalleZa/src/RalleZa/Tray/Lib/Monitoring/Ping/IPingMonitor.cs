/*
 * Runs pings and exposes their history and latest results.
 */
namespace RalleZa.Tray.Lib.Monitoring.Ping
{
    using RalleZa.Types;

    internal interface IPingMonitor
    {
        /// <summary>
        /// The other calls read what earlier ping runs recorded.
        /// </summary>
        void RunPing();
        PingHistory[] GetHistory();

        PingHistory GetLastEntry();

        System.Tuple<string, long> GetLastResult();

        System.Collections.Generic.List<PingLastRoundTripTimeResult> GetLastRoundTripTimes();
    }
}
