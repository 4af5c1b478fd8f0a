using System;
using RalleZa.Types;

/// <summary>
/// Finds a mobile device by its identifier through the given lookup.
/// </summary>
internal sealed class MobileDeviceResolver : IMobileDeviceLookup
{
    private readonly Func<string, MobileDevice> lookup;

    public MobileDeviceResolver(Func<string, MobileDevice> lookup)
    {
        this.lookup = lookup;
    }

    public MobileDevice FindMobileDevice(string identifier)
    {
        return lookup(identifier);
    }
}
