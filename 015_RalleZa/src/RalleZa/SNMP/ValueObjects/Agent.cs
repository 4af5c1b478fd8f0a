using RalleZa.Types;

namespace RalleZa.SNMP.ValueObjects
{
    /// <summary>
    /// An SNMP agent as the client reaches it: where it listens, the protocol version and the
    /// community that v1 and v2c requests carry. Built from a configured agent by
    /// <see cref="Helper.ConvertFromInternalType"/>.
    /// </summary>
    public class Agent
    {
        public string Identifier { get; set; }

        public string Name { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public SNMPConfigAgentVersion Version { get; set; }

        public string Community { get; set; }
    }
}
