using System.Collections.Generic;
using System.Net;

internal sealed partial class IpRange
{
    /// <summary>
    /// Gets the IP addresses range.
    /// </summary>
    /// <param name="startAddress">The first IP address of the range.</param>
    /// <param name="endAddress">The last IP address of the range.</param>
    /// <returns></returns>
    public static IEnumerable<string> GetIPAddressesRange(IPAddress startAddress,
         IPAddress endAddress)
    {
        // As an iterator, this body runs only when the result is enumerated, so a null address
        // throws then, not at the call.
        var currentValue = IPToUInt32(startAddress.GetAddressBytes());
        var lastValue = IPToUInt32(endAddress.GetAddressBytes());

        // Both ends are included; a first value above the last yields nothing.
        for (; currentValue <= lastValue; currentValue++)
        {
            yield return new IPAddress((long)IPToUInt32(currentValue)).ToString();
        }
    }
}
