using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ComputerDetails
    {
        [DataMember]
        public string CPUUsage { get; set; }

        [DataMember]
        public string FreeMemory { get; set; }

        [DataMember]
        public int LastPingRoundtripTime { get; set; }

        [DataMember]
        public string PingAddress { get; set; }

        [DataMember]
        public string TotalMemory { get; set; }

        [DataMember]
        public string UpTime { get; set; }
    }
}
