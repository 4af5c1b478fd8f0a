using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClientScanDetails
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int ClientId { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public List<ERAClientScanLogLine> Log { get; set; }
    }
}
