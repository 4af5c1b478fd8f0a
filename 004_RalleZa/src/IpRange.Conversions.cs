/// <summary>
/// The byte-order turns of GetIPAddressesRange: an address's bytes (network order) to a number
/// that counts up address by address, and that number back to the value IPAddress(long) reads.
/// </summary>
internal sealed partial class IpRange
{
    private static uint IPToUInt32(byte[] addressBytes)
    {
        return (uint)addressBytes[0] << 24 | (uint)addressBytes[1] << 16 | (uint)addressBytes[2] << 8 | addressBytes[3];
    }

    private static uint IPToUInt32(uint value)
    {
        return value >> 24 | (value >> 8 & 0xFF00u) | (value << 8 & 0xFF0000u) | value << 24;
    }
}
