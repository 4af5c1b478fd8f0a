using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClientScan
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public int Scanned { get; set; }

        [DataMember]
        public int Infected { get; set; }

        [DataMember]
        public int Cleaned { get; set; }
    }
}
