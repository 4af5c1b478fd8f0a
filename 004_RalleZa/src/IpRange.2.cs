/*
 * Lazily yields, as strings, each address from first through last inclusive, by counting over
 * numeric forms that SwapOrder makes from the address bytes.
 */
using System.Collections.Generic;
using System.Net;

public sealed partial class IpRange {
    public static IEnumerable<string> GetAddresses( IPAddress first, IPAddress last ) {
        var a = IpRange.SwapOrder( first.GetAddressBytes() );
        var b = IpRange.SwapOrder( last.GetAddressBytes() );
        // Yields nothing when last sorts below first.
        for( var i = a; i <= b; i++ ) {
            yield return new IPAddress( (long) IpRange.SwapOrder( i ) ).ToString();
        }
    }
}
