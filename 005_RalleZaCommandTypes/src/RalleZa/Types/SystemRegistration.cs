using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SystemRegistration
    {
        [DataMember]
        public string AgentRequestIdentifier { get; set; }

        [DataMember]
        public byte[] NetworkDeviceRegistrations { get; set; }

        [DataMember]
        public ComputerInformation System { get; set; }

        [DataMember]
        public string SystemIdentifier { get; set; }
    }
}
