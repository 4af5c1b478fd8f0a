using System;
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
        /// The end of the certificate's validity as last read; the agent fills it and Status for
        /// the server.
        /// </summary>
        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public SSLCertificateStatus Status { get; set; }

        /// <summary>
        /// Key of the certificate check in the notification keys: server and port.
        /// </summary>
        public string GetHaskKey()
        {
            return ServerName + ":" + Port;
        }
    }
}
