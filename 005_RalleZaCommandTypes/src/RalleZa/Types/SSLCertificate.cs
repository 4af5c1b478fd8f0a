using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SSLCertificate
    {
        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string ServerName { get; set; }
    }
}
