using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    [DataContract]
    public class FileActionPreCheckStatus
    {
        [DataMember]
        public string OperationId { get; set; }

        [DataMember]
        public bool PreCheckSuccess { get; set; }

        [DataMember]
        public FileActionErrorType ErrorType { get; set; }
    }
}
