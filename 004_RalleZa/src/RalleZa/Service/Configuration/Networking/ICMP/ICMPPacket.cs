using System;

namespace RalleZa.Service.Configuration.Networking.ICMP
{
    /// <summary>An ICMP message as a raw socket receives it (the IPv4 header first).</summary>
    public sealed class ICMPPacket
    {
        public byte Type { get; private set; }

        public byte Code { get; private set; }

        public ushort Identifier { get; private set; }

        public ushort SequenceNumber { get; private set; }

        /// <summary>The data after the 8-byte ICMP header.</summary>
        public byte[] Payload { get; private set; }

        /// <summary>
        /// Reads the message after the IPv4 header of a received datagram. Null when the datagram
        /// is too short to hold both headers.
        /// </summary>
        public static ICMPPacket Parse(byte[] datagram, int length)
        {
            if (datagram == null || length < 20)
            {
                return null;
            }

            // The low nibble of the first byte is the IPv4 header length in 32-bit words.
            int offset = (datagram[0] & 0x0F) * 4;
            if (length < offset + 8)
            {
                return null;
            }

            var payload = new byte[length - offset - 8];
            Array.Copy(datagram, offset + 8, payload, 0, payload.Length);
            return new ICMPPacket
            {
                Type = datagram[offset],
                Code = datagram[offset + 1],
                Identifier = (ushort)((datagram[offset + 4] << 8) | datagram[offset + 5]),
                SequenceNumber = (ushort)((datagram[offset + 6] << 8) | datagram[offset + 7]),
                Payload = payload
            };
        }
    }
}
