/*
 * Lazily yields address strings from start to end inclusive, mapping both ends to unsigned
 * integers and stepping by one.
 */
using System.Collections.Generic;
using System.Net;

internal sealed partial class IpAddressRangeEnumerable
{
    public static IEnumerable<string> Enumerate(IPAddress start, IPAddress end)
    {
        uint first = ReverseBytes(start.GetAddressBytes());
        uint last = ReverseBytes(end.GetAddressBytes());
        // If first exceeds last, nothing is yielded.
        for (uint current = first; current <= last; ++current)
        {
            string address = new IPAddress(ReverseBytes(current)).ToString();
            yield return address;
        }
    }
}
