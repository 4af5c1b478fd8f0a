using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization.Xen
{
    [DataContract]
    public class ConnectionSettings
    {
        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public int Port { get; set; }
    }
}
