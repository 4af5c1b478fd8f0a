using System;
using System.Collections.Generic;
using RalleZa.Discovery.Services;
using RalleZa.Discovery.Types;
using Xunit;

namespace RalleZa.Discovery.Tests
{
    public class MacAddressDiscoveryServiceTests
    {
        [Fact]
        public void LooksUpOnlyDevicesWithoutAMacAndNeedsWindowsForIt()
        {
            var known = new Device { IpAddress = "127.0.0.1", MacAddress = "001A2B3C4D5E" };
            MacAddressDiscoveryService.TryToDiscoverMissingMacAddresses(new List<Device> { known });
            Assert.Equal("001A2B3C4D5E", known.MacAddress);

            // The ARP lookup goes through iphlpapi (SendARP), which Linux does not have.
            var unknown = new Device { IpAddress = "127.0.0.1" };
            Assert.Throws<DllNotFoundException>(() => MacAddressDiscoveryService.TryToDiscoverMissingMacAddresses(new List<Device> { known, unknown }));
            Assert.Equal(string.Empty, unknown.MacAddress);
        }
    }
}
