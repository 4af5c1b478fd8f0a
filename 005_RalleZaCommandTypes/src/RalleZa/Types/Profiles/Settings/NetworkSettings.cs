using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles.Settings
{
    [DataContract]
    public class NetworkSettings
    {
        [DataMember]
        public bool? MonitorPing { get; set; }

        [DataMember]
        public string PingServer { get; set; }
    }
}
