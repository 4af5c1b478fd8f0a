using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.FileTransfer
{
    [DataContract]
    public class FileTransferEvent
    {
        [DataMember]
        public FileTransferEventType EventType { get; set; }

        [DataMember]
        public FileTransferOperationType OperationType { get; set; }

        [DataMember]
        public FileTransferErrorType ErrorType { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public List<string> Paths { get; set; }

        [DataMember]
        public int TotalSize { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public string ClientIpAddress { get; set; }

        [DataMember]
        public string BrowserName { get; set; }
    }
}
