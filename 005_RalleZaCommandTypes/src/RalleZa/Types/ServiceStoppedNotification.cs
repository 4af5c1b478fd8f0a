using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ServiceStoppedNotification : NotificationParameters
    {
        public ServiceStoppedNotification()
        {
        }

        public ServiceStoppedNotification(string serviceName, string displayName)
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
