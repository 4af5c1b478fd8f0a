/*
 * Looks up a mobile device by its device id.
 */
namespace RalleZa.Service.Configuration.Integration.Airwatch
{
    using RalleZa.Types;

    internal interface IMobileDeviceLookup
    {
        MobileDevice FindMobileDevice(
            string deviceId);
    }
}
