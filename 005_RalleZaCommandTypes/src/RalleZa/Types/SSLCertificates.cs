using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The watched certificates with the state of their last check.
    /// </summary>
    [DataContract]
    public class SSLCertificates
    {
        [DataMember]
        public List<SSLCertificate> Certificates { get; set; }
    }
}
