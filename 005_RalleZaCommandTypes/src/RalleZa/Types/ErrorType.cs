using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ErrorType
    {
        [DataMember]
        public string ComputerIdentifier { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int EventId { get; set; }

        [DataMember]
        public string OSDetails { get; set; }

        [DataMember]
        public string Username { get; set; }
    }
}
