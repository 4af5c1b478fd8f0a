/*
 * Mutable value type of five public string fields describing an operating system.
 */
namespace RalleZa.Discovery.Types
{
    public struct DeviceInfo
    {
        public string OSName;
        public string OSFamily;
        public string OSGeneration;
        public string OSType;
        public string OSVendor;
    }
}
