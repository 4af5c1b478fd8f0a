using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeDatabase
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public bool Mounted { get; set; }
    }
}
