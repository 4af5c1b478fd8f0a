using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAOverview
    {
        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string ServerVersion { get; set; }

        [DataMember]
        public int ClientCount { get; set; }

        [DataMember]
        public int ClientsWithThreats { get; set; }
    }
}
