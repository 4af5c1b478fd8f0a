using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DbDatabase
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsSystemObject { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public double Size { get; set; }

        [DataMember]
        public double SpaceAvailable { get; set; }
    }
}
