using System;
using System.Collections.Generic;
using System.Net;
using RalleZa.Discovery.Types;
using Xunit;

namespace RalleZa.Discovery.Tests
{
    public class NetworkAddressTests
    {
        [Fact]
        public void SplitsNetworksIntoNmapAndProbeRanges()
        {
            var options = new DiscoveryOptions { Networks = new List<string> { "192.168.1.0/23", " 10.0.0.5 " } };
            options.Validate();

            Assert.Equal("192.168.0.1-254, 192.168.1.1-254 10.0.0.5", options.GetNetworksInNmapFormat(false));
            Assert.Equal("192.168.0.0/23 10.0.0.5/32", options.GetNetworksInNmapFormat(true));
            Assert.Equal("192.168.0.1-192.168.0.254, 192.168.1.1-192.168.1.254, 10.0.0.5", options.GetNetworksInProbeFormat());
        }

        [Fact]
        public void WritesIPv6ChunksInAFormNmapTakes()
        {
            var options = new DiscoveryOptions { Networks = new List<string> { "fe80::1/111", "fe80::1" } };

            Assert.Equal("fe80::/112, fe80::1:0/112 fe80::1", options.GetNetworksInNmapFormat(false));
        }

        [Fact]
        public void RejectsMissingOrMalformedNetworks()
        {
            Assert.Throws<Exception>(() => new DiscoveryOptions().Validate());
            Assert.Throws<Exception>(() => new DiscoveryOptions { Networks = new List<string>() }.Validate());
            Assert.Throws<ArgumentException>(() => new DiscoveryOptions { Networks = new List<string> { "300.1.1.1/24" } }.GetNetworksInNmapFormat(false));
        }

        [Fact]
        public void GuessesClassfulAndClasslessPrefixes()
        {
            byte cidr;
            Assert.True(CidrGuess.ClassFull.TryGuessCidr("10.1.2.3", out cidr));
            Assert.Equal(8, cidr);
            Assert.True(CidrGuess.ClassFull.TryGuessCidr("172.16.0.1", out cidr));
            Assert.Equal(16, cidr);
            Assert.True(CidrGuess.ClassFull.TryGuessCidr("192.168.1.1", out cidr));
            Assert.Equal(24, cidr);
            Assert.True(CidrGuess.ClassLess.TryGuessCidr("192.168.1.1", out cidr));
            Assert.Equal(32, cidr);
            Assert.False(CidrGuess.ClassFull.TryGuessCidr("not an address", out cidr));
        }
    }
}
