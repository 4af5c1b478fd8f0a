using System;
using System.Collections.Generic;
using System.Net;

/// <summary>
/// Helpers for walking a range of IP addresses.
/// </summary>
internal sealed partial class IpAddressRanges
{
	#region IP Range Helpers
	/// <summary>
	/// Return each IP address in the given range, from 'first' up to and including 'last'.
	/// </summary>
	/// <param name="first">Start of the range.</param>
	/// <param name="last">End of the range.</param>
	/// <returns>An enumeration of IP address strings.</returns>
	public static IEnumerable<string> IPsInRange(System.Net.IPAddress first, System.Net.IPAddress last)
	{
		// Both ends become plain numbers so the range can be walked by counting up.
		uint firstAddress = afe(first.GetAddressBytes());
		uint lastAddress = afe(last.GetAddressBytes());

		// Both ends are included; equal ends give one address, and an end below the start gives
		// none.
		for (uint i = firstAddress; i <= lastAddress; i++) {
			// Each address is produced only when the caller asks for the next item.
			yield return new System.Net.IPAddress((long)afe(i)).ToString();
		}
	}
	#endregion
}
