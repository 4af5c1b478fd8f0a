using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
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
        public bool TrustRemoteCertificate { get; set; }
    }
}
