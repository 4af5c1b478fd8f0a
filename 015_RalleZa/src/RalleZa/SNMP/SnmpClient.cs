using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using RalleZa.SNMP.ValueObjects;
using RalleZa.Types;

namespace RalleZa.SNMP
{
    /// <summary>
    /// SNMP v1 and v2c GET and GETNEXT over UDP, one variable per request, BER-encoded by hand. A
    /// request that gets no answer is sent once more; then it fails with a TimeoutException. v3,
    /// whose user-based security this client does not implement, is refused.
    /// </summary>
    internal static class SnmpClient
    {
        private const int TimeoutMilliseconds = 2000;
        private const int Attempts = 2;
        private const byte GetRequest = 0xA0;
        private const byte GetNextRequest = 0xA1;
        private const byte Response = 0xA2;
        private const int NoSuchName = 2;
        private static readonly Random RequestIds = new Random();

        /// <summary>The variable, or null when the agent has no such object.</summary>
        public static AgentVariableValue Get(Agent agent, string oid)
        {
            return Request(agent, GetRequest, oid);
        }

        /// <summary>The variable after oid, or null at the end of the agent's view.</summary>
        public static AgentVariableValue GetNext(Agent agent, string oid)
        {
            return Request(agent, GetNextRequest, oid);
        }

        private static AgentVariableValue Request(Agent agent, byte pduType, string oid)
        {
            if (agent.Version == SNMPConfigAgentVersion.V3)
            {
                throw new NotSupportedException("SNMP v3 is not supported; use v1 or v2c.");
            }

            int requestId;
            lock (RequestIds)
            {
                requestId = RequestIds.Next(1, int.MaxValue);
            }

            byte[] message = Sequence(0x30,
                Integer(agent.Version == SNMPConfigAgentVersion.V1 ? 0 : 1),
                Tlv(0x04, Encoding.UTF8.GetBytes(agent.Community ?? string.Empty)),
                Sequence(pduType,
                    Integer(requestId),
                    Integer(0),
                    Integer(0),
                    Sequence(0x30, Sequence(0x30, EncodeOid(oid), Tlv(0x05, new byte[0])))));

            using (var udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = TimeoutMilliseconds;
                udp.Connect(agent.Host, agent.Port);
                for (int attempt = 0; attempt < Attempts; attempt++)
                {
                    udp.Send(message, message.Length);
                    DateTime until = DateTime.UtcNow.AddMilliseconds(TimeoutMilliseconds);
                    while (DateTime.UtcNow < until)
                    {
                        byte[] datagram;
                        try
                        {
                            var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                            datagram = udp.Receive(ref from);
                        }
                        catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut)
                        {
                            break;
                        }

                        AgentVariableValue value;
                        if (TryParseResponse(datagram, requestId, out value))
                        {
                            return value;
                        }
                    }
                }
            }

            throw new TimeoutException(string.Format("No response from the SNMP agent at {0}:{1}.", agent.Host, agent.Port));
        }

        /// <summary>
        /// False for a datagram that answers another request; throws for an error other than
        /// noSuchName, which, like v2c's noSuchObject, noSuchInstance and endOfMibView, gives a
        /// null value.
        /// </summary>
        private static bool TryParseResponse(byte[] datagram, int requestId, out AgentVariableValue value)
        {
            value = null;
            var message = new BerReader(datagram).Read(0x30).Content();
            message.Read(0x02);
            message.Read(0x04);
            var pdu = message.Read(Response).Content();
            if (ToLong(pdu.Read(0x02).Value) != requestId)
            {
                return false;
            }

            long errorStatus = ToLong(pdu.Read(0x02).Value);
            long errorIndex = ToLong(pdu.Read(0x02).Value);
            if (errorStatus == NoSuchName)
            {
                return true;
            }
            if (errorStatus != 0)
            {
                throw new InvalidOperationException(string.Format("The SNMP agent answered with error {0} (variable {1}).", errorStatus, errorIndex));
            }

            var binding = pdu.Read(0x30).Content().Read(0x30).Content();
            string oid = DecodeOid(binding.Read(0x06).Value);
            BerReader.Element element = binding.Read(null);
            if (element.Tag >= 0x80 && element.Tag <= 0x82)
            {
                return true;
            }

            value = new AgentVariableValue { Oid = oid, Name = oid, Type = (VariableType)element.Tag, Value = FormatValue(element.Tag, element.Value) };
            return true;
        }

        private static string FormatValue(byte tag, byte[] content)
        {
            switch ((VariableType)tag)
            {
                case VariableType.Integer:
                    return ToLong(content).ToString();
                case VariableType.Counter32:
                case VariableType.Gauge32:
                case VariableType.TimeTicks:
                case VariableType.Counter64:
                    return content.Aggregate(0UL, (total, b) => (total << 8) | b).ToString();
                case VariableType.OctetString:
                    return content.All(b => (b >= 0x20 && b < 0x7F) || b == '\r' || b == '\n' || b == '\t')
                        ? Encoding.ASCII.GetString(content)
                        : BitConverter.ToString(content).Replace('-', ' ');
                case VariableType.ObjectIdentifier:
                    return DecodeOid(content);
                case VariableType.IpAddress:
                    return string.Join(".", content);
                case VariableType.Null:
                    return null;
                default:
                    return BitConverter.ToString(content).Replace('-', ' ');
            }
        }

        private static long ToLong(byte[] content)
        {
            long value = content.Length > 0 && (content[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in content)
            {
                value = (value << 8) | b;
            }
            return value;
        }

        private static byte[] Integer(long value)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)value);
                value >>= 8;
            }
            while (!(value == 0 && (bytes[0] & 0x80) == 0) && !(value == -1 && (bytes[0] & 0x80) != 0));
            return Tlv(0x02, bytes.ToArray());
        }

        private static byte[] EncodeOid(string oid)
        {
            uint[] arcs = oid.Trim().TrimStart('.').Split('.').Select(uint.Parse).ToArray();
            var bytes = new List<byte> { (byte)(arcs[0] * 40 + (arcs.Length > 1 ? arcs[1] : 0)) };
            foreach (uint arc in arcs.Skip(2))
            {
                var encoded = new List<byte> { (byte)(arc & 0x7F) };
                for (uint rest = arc >> 7; rest > 0; rest >>= 7)
                {
                    encoded.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                }
                bytes.AddRange(encoded);
            }
            return Tlv(0x06, bytes.ToArray());
        }

        private static string DecodeOid(byte[] content)
        {
            var arcs = new List<ulong>();
            if (content.Length > 0)
            {
                arcs.Add((ulong)Math.Min(content[0] / 40, 2));
                arcs.Add((ulong)(content[0] - arcs[0] * 40));
            }
            ulong arc = 0;
            foreach (byte b in content.Skip(1))
            {
                arc = (arc << 7) | (ulong)(b & 0x7F);
                if ((b & 0x80) == 0)
                {
                    arcs.Add(arc);
                    arc = 0;
                }
            }
            return string.Join(".", arcs);
        }

        private static byte[] Sequence(byte tag, params byte[][] parts)
        {
            return Tlv(tag, parts.SelectMany(part => part).ToArray());
        }

        private static byte[] Tlv(byte tag, byte[] content)
        {
            var stream = new MemoryStream();
            stream.WriteByte(tag);
            if (content.Length < 0x80)
            {
                stream.WriteByte((byte)content.Length);
            }
            else
            {
                byte[] length = Enumerable.Reverse(BitConverter.GetBytes(content.Length)).SkipWhile(b => b == 0).ToArray();
                stream.WriteByte((byte)(0x80 | length.Length));
                stream.Write(length, 0, length.Length);
            }
            stream.Write(content, 0, content.Length);
            return stream.ToArray();
        }

        /// <summary>Reads the BER elements of a buffer one after another.</summary>
        private sealed class BerReader
        {
            private readonly byte[] buffer;
            private int position;
            private readonly int end;

            public BerReader(byte[] buffer) : this(buffer, 0, buffer.Length)
            {
            }

            private BerReader(byte[] buffer, int start, int end)
            {
                this.buffer = buffer;
                position = start;
                this.end = end;
            }

            /// <summary>The next element, which must carry the tag given (any tag for null).</summary>
            public Element Read(byte? tag)
            {
                if (position + 2 > end)
                {
                    throw new InvalidDataException("The SNMP message ends too early.");
                }
                byte actual = buffer[position++];
                if (tag != null && actual != tag)
                {
                    throw new InvalidDataException(string.Format("The SNMP message has tag 0x{0:X2} where 0x{1:X2} belongs.", actual, tag));
                }
                int length = buffer[position++];
                if (length >= 0x80)
                {
                    int count = length & 0x7F;
                    length = 0;
                    for (int i = 0; i < count; i++)
                    {
                        length = (length << 8) | buffer[position++];
                    }
                }
                if (length < 0 || position + length > end)
                {
                    throw new InvalidDataException("The SNMP message ends too early.");
                }
                var element = new Element(actual, buffer, position, length);
                position += length;
                return element;
            }

            public sealed class Element
            {
                private readonly byte[] buffer;
                private readonly int start;
                private readonly int length;

                public Element(byte tag, byte[] buffer, int start, int length)
                {
                    Tag = tag;
                    this.buffer = buffer;
                    this.start = start;
                    this.length = length;
                }

                public byte Tag { get; }

                public byte[] Value => buffer.Skip(start).Take(length).ToArray();

                public BerReader Content()
                {
                    return new BerReader(buffer, start, start + length);
                }
            }
        }
    }
}
