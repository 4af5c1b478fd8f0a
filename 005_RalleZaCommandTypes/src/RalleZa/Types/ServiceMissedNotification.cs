using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ServiceMissedNotification : NotificationParameters
    {
        public ServiceMissedNotification()
        {
        }

        public ServiceMissedNotification(string serviceName, string displayName)
        {
            ServiceName = serviceName;
            DisplayName = displayName;
        }

        [DataMember]
        public string ServiceName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
