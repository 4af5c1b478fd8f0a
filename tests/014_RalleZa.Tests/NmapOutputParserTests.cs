using System;
using System.IO;
using System.Linq;
using RalleZa.Discovery.Parsers;
using RalleZa.Discovery.Types;
using Xunit;

namespace RalleZa.Discovery.Tests
{
    public class NmapOutputParserTests
    {
        private static string DataFile(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(NmapOutputParserTests).Assembly.Location), "Data", name);
        }

        private static string TempXml(string hosts)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\"?><!DOCTYPE nmaprun><nmaprun>" + hosts + "</nmaprun>");
            return file;
        }

        [Fact]
        public void ReadsARealScanOfLoopback()
        {
            var devices = new NmapOutputParser().Read(DataFile("nmap-127.0.0.1.xml"));

            var device = Assert.Single(devices);
            Assert.Equal("127.0.0.1", device.IpAddress);
            Assert.Equal("localhost", device.HostName);
            // The first osmatch and osclass win; osclass accuracy is kept below 100.
            Assert.Equal("Linux 5.0 - 5.2", device.OsName);
            Assert.Equal("Linux", device.OsFamily);
            Assert.Equal("5.X", device.OsGen);
            Assert.Equal(96, device.OsAccuracy);
            Assert.Equal(DeviceType.Computer_Linux, device.DeviceType);
            Assert.Equal(new[] { 22, 80, 18181 }, device.DeviceIpServices.Select(s => s.Port));
            var http = device.DeviceIpServices.Single(s => s.State == "open");
            Assert.Equal("http", http.Name);
            Assert.Equal("SimpleHTTPServer", http.Detail);
            Assert.Equal("0.6", http.Version);
            Assert.Equal(10, http.Accuracy);
            Assert.Equal(new DateTime(2026, 12, 13, 10, 58, 49), device.LastReboot);
        }

        [Fact]
        public void KeepsOnlyUpHostsWithAnIPv4Address()
        {
            string file = TempXml(
                "<host><status state=\"up\"/><address addr=\"127.0.0.1\" addrtype=\"ipv4\"/></host>" +
                "<host><status state=\"down\"/><address addr=\"127.0.0.2\" addrtype=\"ipv4\"/></host>" +
                "<host><status state=\"up\"/><address addr=\"::1\" addrtype=\"ipv6\"/></host>");

            var device = Assert.Single(new NmapOutputParser().Read(file));

            Assert.Equal("127.0.0.1", device.IpAddress);
            Assert.StartsWith("UNKNOWN-", device.HostName);
        }

        [Fact]
        public void HostScriptsGiveWindowsGenerationNameAndMac()
        {
            string file = TempXml(
                "<host><status state=\"up\"/><address addr=\"127.0.0.1\" addrtype=\"ipv4\"/>" +
                "<os><osmatch name=\"Microsoft Windows 7\" accuracy=\"90\"><osclass type=\"general purpose\" vendor=\"Microsoft\" osfamily=\"Windows\" osgen=\"7\" accuracy=\"90\"/></osmatch></os>" +
                "<hostscript><script id=\"smb-os-discovery\"><elem key=\"os\">Windows Server 2008 R2 Standard 7601 Service Pack 1</elem><elem key=\"workgroup\">WORKGROUP\\x00</elem></script>" +
                "<script id=\"nbstat\"><elem key=\"server_name\">HOST1</elem><table key=\"mac\"><elem key=\"address\">00:1a:2b:3c:4d:5e</elem><elem key=\"manuf\">&lt;unknown&gt;</elem></table></script></hostscript></host>");

            var device = Assert.Single(new NmapOutputParser().Read(file));

            Assert.Equal("Windows Server 2008 R2 Standard 7601 Service Pack 1", device.OsName);
            Assert.Equal("7", device.OsGen);
            Assert.Equal(100, device.OsAccuracy);
            Assert.Equal("WORKGROUP", device.DomainWorkgroup);
            Assert.Equal("HOST1", device.HostName);
            Assert.Equal("00:1A:2B:3C:4D:5E", device.MacAddress);
            Assert.Null(device.NicVendor);
            Assert.Equal(DeviceType.Computer_Windows, device.DeviceType);
        }

        [Fact]
        public void ATraceWithOneHopGivesOneHop()
        {
            string file = TempXml(
                "<host><status state=\"up\"/><address addr=\"127.0.0.1\" addrtype=\"ipv4\"/>" +
                "<trace port=\"80\" proto=\"tcp\"><hop ttl=\"1\" ipaddr=\"127.0.0.1\" rtt=\"0.05\" host=\"localhost\"/></trace></host>");

            var device = Assert.Single(new NmapOutputParser().Read(file));

            var hop = Assert.Single(device.DeviceTraceRoutes);
            Assert.Equal("127.0.0.1", hop.HopIpAddress);
            Assert.Equal("80", hop.TracePort);
        }

        [Fact]
        public void ABrokenFileFailsAsAWhole()
        {
            string file = TempXml("<host><status state=\"up\"/><address addr=\"127.0.0.1\"/></host>");

            var ex = Assert.Throws<Exception>(() => new NmapOutputParser().Read(file));

            Assert.Equal("Failed to parse Nmap output.", ex.Message);
            Assert.IsType<NullReferenceException>(ex.InnerException);
        }
    }
}
