using System;
using System.Collections.Generic;
using RalleZa.Discovery.Services;
using RalleZa.Discovery.Types;
using Xunit;

namespace RalleZa.Discovery.Tests
{
    /// <summary>Scans of this machine with the nmap installed here.</summary>
    public class NetworkScannerTests : IPathProvider, ILogger
    {
        private readonly List<string> log = new List<string>();

        public string ProbePath { get; private set; } = "nmap";

        public void Log(string message, bool debugOnly = false)
        {
            log.Add(message);
        }

        [Fact]
        public void DeepScanOfLoopbackFindsTheComputer()
        {
            var device = Assert.Single(new NetworkScanner(this, this).Scan(new DiscoveryOptions { Networks = new List<string> { "127.0.0.1" } }, ScanType.Deep));

            Assert.Equal("127.0.0.1", device.IpAddress);
            Assert.Equal("up", device.Status);
            Assert.Contains("Scanning 127.0.0.1 (Deep)", log);
        }

        [Fact]
        public void OptionsWithoutNetworksAndAFailingProbeThrow()
        {
            var scanner = new NetworkScanner(this, this);
            Assert.Throws<Exception>(() => scanner.Scan(new DiscoveryOptions { Networks = new List<string>() }, ScanType.Quick));

            ProbePath = "false";
            var error = Assert.Throws<Exception>(() => scanner.Scan(new DiscoveryOptions { Networks = new List<string> { "127.0.0.1" } }, ScanType.Quick));
            Assert.StartsWith("The probe exited with code 1", error.Message);
        }
    }
}
