using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PingResponseResult
    {
        [DataMember]
        public string LastResultText { get; set; }
    }
}
