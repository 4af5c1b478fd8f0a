using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class DbTableColumn
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DataType { get; set; }

        [DataMember]
        public bool Nullable { get; set; }
    }
}
