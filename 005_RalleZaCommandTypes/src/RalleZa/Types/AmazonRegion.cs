using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AmazonRegion
    {
        [DataMember]
        public string Name { get; set; }
    }
}
