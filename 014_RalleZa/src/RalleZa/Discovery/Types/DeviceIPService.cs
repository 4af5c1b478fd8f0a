/*
 * Carries the details recorded for one service on a device: protocol and numeric port, state,
 * name, version and detection info. All fields are strings except Port and Accuracy. It has no
 * behavior; Device holds these in its DeviceIpServices array.
 */
using System;

namespace RalleZa.Discovery.Types
{
    public class DeviceIPService
    {
        public string Protocol { get; set; }
        public int Port { get; set; }
        public string State { get; set; }
        public string Name { get; set; }
        public int Accuracy { get; set; }
        public string Version { get; set; }
        public string OsType { get; set; }
        public string Detail { get; set; }
        public string DetectionMethod { get; set; }
        public string ExtraInfo { get; set; }
        public string Tunnel { get; set; }
        public string Proto { get; set; }
        public string RPCNnum { get; set; }
        public string Lowver { get; set; }
        public string Highver { get; set; }
        public string HostName { get; set; }
        public string DeviceType { get; set; }
        public string ServiceFp { get; set; }
    }
}
