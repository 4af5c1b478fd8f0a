using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSBNotification
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public WSBNotificationType NotificationType { get; set; }
    }
}
