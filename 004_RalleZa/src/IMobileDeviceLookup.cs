using RalleZa.Types;

internal interface IMobileDeviceLookup
{
    MobileDevice FindMobileDevice(string identifier);
}
