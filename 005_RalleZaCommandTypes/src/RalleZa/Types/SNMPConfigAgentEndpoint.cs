using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SNMPConfigAgentEndpoint
    {
        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int Port { get; set; }

        public SNMPConfigAgentEndpoint()
        {
        }

        public SNMPConfigAgentEndpoint(string host, int port)
        {
            Host = host;
            Port = port;
        }

        /// <summary>host:port, as the agent browser shows it beside the agent's name.</summary>
        public override string ToString()
        {
            return Host + ":" + Port;
        }
    }
}
