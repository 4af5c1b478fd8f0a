using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClients
    {
        [DataMember]
        public int TotalCount { get; set; }

        [DataMember]
        public List<ERAClient> Clients { get; set; }
    }
}
