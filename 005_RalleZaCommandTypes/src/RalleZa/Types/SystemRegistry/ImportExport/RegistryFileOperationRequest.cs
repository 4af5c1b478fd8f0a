using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.ImportExport
{
    [DataContract]
    public class RegistryFileOperationRequest
    {
        [DataMember]
        public string KeyPath { get; set; }

        [DataMember]
        public RegistryFileType FileType { get; set; }

        [DataMember]
        public string RelayAddress { get; set; }

        [DataMember]
        public string EncodedAgentParameter { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public string ClientIpAddress { get; set; }

        [DataMember]
        public string BrowserName { get; set; }
    }
}
