using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AssetItem
    {
        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
