/*
 * Holds one trace-route hop toward a device, keyed by the device's IP address; every field,
 * including TTL, RTT and port, is a string.
 */
namespace RalleZa.Discovery.Types
{
    public class DeviceTraceRoute
    {
        public string DeviceIpAddress { get; set; }
        public string TraceProtocol { get; set; }
        public string TracePort { get; set; }
        public string HopTtl { get; set; }
        public string HopRtt { get; set; }
        public string HopIpAddress { get; set; }
        public string HopHost { get; set; }
    }
}
