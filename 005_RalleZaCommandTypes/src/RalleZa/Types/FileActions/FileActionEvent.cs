using System.Runtime.Serialization;

namespace RalleZa.Types.FileActions
{
    /// <summary>
    /// What the agent reports about a file action after its pre-check, with the request it ran and
    /// the client that asked for it.
    /// </summary>
    [DataContract]
    public class FileActionEvent
    {
        [DataMember]
        public FileActionEventType EventType { get; set; }

        [DataMember]
        public string OperationId { get; set; }

        [DataMember]
        public FileActionErrorType ErrorType { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string RequestJson { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public string ClientIpAddress { get; set; }

        [DataMember]
        public string BrowserName { get; set; }
    }
}
