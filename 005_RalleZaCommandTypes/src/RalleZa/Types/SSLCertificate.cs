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

        /// <summary>
        /// Key of the certificate check in the notification keys: server and port.
        /// </summary>
        public string GetHaskKey()
        {
            return ServerName + ":" + Port;
        }
    }
}
