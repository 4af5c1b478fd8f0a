using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ServerInfo
    {
        [DataMember]
        public int BuildNumber { get; set; }

        [DataMember]
        public string Features { get; set; }

        [DataMember]
        public string IconHash { get; set; }

        [DataMember]
        public string LogoHash { get; set; }

        [DataMember]
        public int MaxRefreshInterval { get; set; }

        [DataMember]
        public int MaxStepBackInterval { get; set; }

        [DataMember]
        public int MinRefreshInterval { get; set; }

        [DataMember]
        public string SupportInfoHash { get; set; }
    }
}
