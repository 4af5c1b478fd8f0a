using System;
using System.Linq;
using System.Net;
using System.Text;

namespace RalleZa.Service.Configuration.Networking.ICMP
{
    /// <summary>
    /// The payload of the discovery's ICMP echo messages. A probe sends the request to the systems
    /// of its networks; an agent that receives it pings the sender back with the response, which
    /// carries the agent's computer identifier and the address the request came to. Layout: the
    /// marker, one kind byte (1 request, 2 response), then for a response the UTF-8 text
    /// "identifier\naddress".
    /// </summary>
    public sealed class JalnelinICMPMessage
    {
        private const byte RequestKind = 1;
        private const byte ResponseKind = 2;
        private static readonly byte[] Marker = Encoding.ASCII.GetBytes("JLNDSC");

        private readonly byte kind;

        public JalnelinICMPMessage(byte[] payload)
        {
            if (payload == null || payload.Length <= Marker.Length || !payload.Take(Marker.Length).SequenceEqual(Marker))
            {
                return;
            }

            kind = payload[Marker.Length];
            if (kind != ResponseKind)
            {
                return;
            }

            var parts = Encoding.UTF8.GetString(payload, Marker.Length + 1, payload.Length - Marker.Length - 1).Split('\n');
            if (parts.Length == 2 && parts[0].Length > 0 && IPAddress.TryParse(parts[1], out var address))
            {
                ComputerIdentifier = parts[0];
                ResponderAddress = address;
            }
        }

        /// <summary>The answering agent's computer identifier (responses only).</summary>
        public string ComputerIdentifier { get; }

        /// <summary>The address the request reached the answering agent at (responses only).</summary>
        public IPAddress ResponderAddress { get; }

        public bool IsValidRequest()
        {
            return kind == RequestKind;
        }

        public bool IsValidResponse()
        {
            return kind == ResponseKind && ComputerIdentifier != null;
        }

        public static byte[] BuildRequest()
        {
            return Marker.Concat(new[] { RequestKind }).ToArray();
        }

        public static byte[] BuildResponse(string computerIdentifier, IPAddress localAddress)
        {
            if (string.IsNullOrEmpty(computerIdentifier) || localAddress == null)
            {
                throw new ArgumentException("A response needs the computer identifier and the local address.");
            }

            return Marker.Concat(new[] { ResponseKind }).Concat(Encoding.UTF8.GetBytes(computerIdentifier + "\n" + localAddress)).ToArray();
        }
    }
}
