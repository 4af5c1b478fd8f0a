using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AmazonAlarm
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
