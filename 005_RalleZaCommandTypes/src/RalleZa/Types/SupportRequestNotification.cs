using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A user's request for support from the tray helper; the agent turns it into a
    /// USER_SUPPORT_REQUEST notification with these values.
    /// </summary>
    [DataContract]
    public class SupportRequestNotification : NotificationParameters
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string RequestMessage { get; set; }

        [DataMember]
        public NotificationPriority RequestPriority { get; set; }
    }
}
