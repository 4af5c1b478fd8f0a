using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClientScans
    {
        [DataMember]
        public string ClientId { get; set; }

        [DataMember]
        public List<ERAClientScan> Scans { get; set; }
    }
}
