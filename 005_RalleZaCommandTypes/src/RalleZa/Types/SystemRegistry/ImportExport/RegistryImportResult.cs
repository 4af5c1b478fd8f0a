using System.Runtime.Serialization;

namespace RalleZa.Types.SystemRegistry.ImportExport
{
    [DataContract]
    public class RegistryImportResult
    {
        [DataMember]
        public RegistryError ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string RequestJson { get; set; }
    }
}
