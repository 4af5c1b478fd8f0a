using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The server's answer to an agent's update check: where the new agent package is and its MD5.
    /// </summary>
    [DataContract]
    public class ServiceUpdateInfo
    {
        [DataMember]
        public string UpdateUrl { get; set; }

        [DataMember]
        public string UpdateMD5 { get; set; }

        [DataMember]
        public long? UpdateVersion { get; set; }
    }
}
