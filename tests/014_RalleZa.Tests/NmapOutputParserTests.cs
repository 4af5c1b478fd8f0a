using System.IO;
using RalleZa.Discovery.Parsers;
using RalleZa.Discovery.Services;
using RalleZa.Discovery.Types;
using Xunit;

namespace RalleZa.Discovery.Tests
{
    public class NmapOutputParserTests
    {
        [Fact]
        public void ReadsUpHostsAndClassifiesThem()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<?xml version=\"1.0\"?><!DOCTYPE nmaprun><nmaprun>" +
                "<host><status state=\"up\"/><address addr=\"127.0.0.1\" addrtype=\"ipv4\"/>" +
                "<os><osmatch name=\"Linux 5.0 - 5.2\" accuracy=\"100\"><osclass type=\"general purpose\" vendor=\"Linux\" osfamily=\"Linux\" osgen=\"5.X\" accuracy=\"100\"/></osmatch></os></host>" +
                "<host><status state=\"down\"/><address addr=\"127.0.0.2\" addrtype=\"ipv4\"/></host>" +
                "</nmaprun>");

            var devices = new NmapOutputParser().Read(file);

            Assert.Single(devices);
            Assert.Equal("127.0.0.1", devices[0].IpAddress);
            Assert.Equal("Linux", devices[0].OsFamily);
        }
    }
}
