using RalleZa.Discovery.Services;
using RalleZa.Discovery.Types;
using Xunit;

namespace RalleZa.Discovery.Tests
{
    public class DeviceClassifierTests
    {
        [Theory]
        [InlineData("Microsoft Windows 10", "Windows", "10", "general purpose", "Microsoft", DeviceType.Computer_Windows)]
        [InlineData("Microsoft Windows Mobile 6", "Windows", "Mobile", "phone", "Microsoft", DeviceType.Mobile_Windows)]
        [InlineData("ASUS RT-N56U WAP (Linux 3.4)", "embedded", null, "WAP", "Asus", DeviceType.Network_Router)]
        [InlineData("Apple Mac OS X 10.7", "Mac OS X", "10.7.X", "general purpose", "Apple", DeviceType.Computer_Mac)]
        [InlineData("Apple iOS 12", "iOS", "12.X", "phone", "Apple", DeviceType.Mobile_iOS)]
        [InlineData("HP LaserJet printer", "embedded", null, "printer", "HP", DeviceType.Printer)]
        [InlineData("Cisco switch", "IOS", null, "switch", "Cisco", DeviceType.Network_Switch)]
        [InlineData("FreeBSD 12", "FreeBSD", "12.X", "general purpose", "FreeBSD", DeviceType.Computer_UNIX)]
        [InlineData(null, null, null, null, "VMware", DeviceType.VirtualServer_VMWare)]
        [InlineData(null, null, null, null, null, DeviceType.Unclassified)]
        public void ClassifiesByOsFields(string name, string family, string gen, string type, string vendor, DeviceType expected)
        {
            var info = new DeviceInfo { OSName = name, OSFamily = family, OSGeneration = gen, OSType = type, OSVendor = vendor };

            Assert.Equal(expected, new DeviceClassifier(info).Classify());
        }
    }
}
