/*
 * Lazily yields each address from start to end, inclusive, as text, by counting a uint between the
 * two agw-converted values.
 */
using System.Collections.Generic;
using System.Net;

internal sealed partial class IpRangeHelper
{
    internal static IEnumerable<string> GetAddressRange(IPAddress startAddress, IPAddress endAddress)
    {
        uint position = agw(startAddress.GetAddressBytes());
        uint endValue = agw(endAddress.GetAddressBytes());
        // Start above end yields nothing.
        while (position <= endValue)
        {
            yield return new IPAddress(agw(position)).ToString();
            position++;
        }
    }
}
