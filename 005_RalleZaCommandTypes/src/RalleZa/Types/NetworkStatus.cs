using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class NetworkStatus
    {
        [DataMember]
        public string DownloadPerSecond { get; set; }

        [DataMember]
        public double DownloadPerSecondValue { get; set; }

        [DataMember]
        public string IPAddresses { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string UploadPerSecond { get; set; }

        [DataMember]
        public double UploadPerSecondValue { get; set; }
    }
}
